#!/usr/bin/env bash
# Starts the stand-ins for the outside servers, the OCSP responder and the time-stamp authority
# (stubs/Responders), in the background under mono on 127.0.0.1, and waits until both ports answer.
# Makes the test PKI first if it is missing; builds Responders.exe if it is not built.
# Usage: bash stubs/start-responders.sh [PKI_DIR] [OCSP_PORT] [TSA_PORT]   (defaults stubs/pki 43222 43221)
# The process id is written to PKI_DIR/responders.pid, its output to PKI_DIR/responders.log.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
pki="$(mkdir -p "${1:-$here/pki}" && cd "${1:-$here/pki}" && pwd)"
ocsp="${2:-43222}"; tsa="${3:-43221}"
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
if up "$ocsp" && up "$tsa"; then echo "responders already listening on $ocsp and $tsa"; exit 0; fi
bash "$here/make-test-pki.sh" "$pki"
exe="$(ls -t "$here"/Responders/bin/*/net48/Responders.exe 2>/dev/null | head -1 || true)"
if [ -z "$exe" ]; then
  dotnet build "$here/Responders/Responders.csproj" -nologo -v q >/dev/null
  exe="$here/Responders/bin/Debug/net48/Responders.exe"
fi
nohup mono "$exe" "$pki" "$ocsp" "$tsa" >"$pki/responders.log" 2>&1 </dev/null &
echo $! >"$pki/responders.pid"
for _ in $(seq 100); do
  if up "$ocsp" && up "$tsa"; then echo "responders listening on 127.0.0.1:$ocsp (OCSP) and :$tsa (TSA), pid $(cat "$pki/responders.pid")"; exit 0; fi
  kill -0 "$(cat "$pki/responders.pid")" 2>/dev/null || { cat "$pki/responders.log" >&2; exit 1; }
  sleep 0.2
done
echo "responders did not answer on $ocsp/$tsa" >&2; exit 1
