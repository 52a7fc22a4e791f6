#!/usr/bin/env bash
# Starts the mail relay (stubs/MailRelay, the stand-in for the eTradeMail agent) in the background under
# mono. Makes the desks' folders first: ROOT/B001 and ROOT/B002, each with In/ and Out/ and the test
# broker's certificate (stubs/pki/broker1.cer, broker2.cer). Point a desk's settings MailINFolderPath and
# MailOUTFolderPath at ROOT/<desk>/In and ROOT/<desk>/Out.
# Usage: bash stubs/start-mailrelay.sh [ROOT]   (default stubs/mail); pid in ROOT/relay.pid, log ROOT/relay.log
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(mkdir -p "${1:-$here/mail}" && cd "${1:-$here/mail}" && pwd)"
[ -f "$here/pki/broker1.cer" ] || bash "$here/make-test-pki.sh" "$here/pki"
for n in 1 2; do
  mkdir -p "$root/B00$n/In" "$root/B00$n/Out"
  cp "$here/pki/broker$n.cer" "$root/B00$n/certificate.cer"
done
if [ -f "$root/relay.pid" ] && kill -0 "$(cat "$root/relay.pid")" 2>/dev/null; then echo "relay already running, pid $(cat "$root/relay.pid")"; exit 0; fi
exe="$(ls -t "$here"/MailRelay/bin/*/net48/MailRelay.exe 2>/dev/null | head -1 || true)"
if [ -z "$exe" ]; then
  dotnet build "$here/MailRelay/MailRelay.csproj" -nologo -v q >/dev/null
  exe="$here/MailRelay/bin/Debug/net48/MailRelay.exe"
fi
nohup mono "$exe" "$root" >"$root/relay.log" 2>&1 </dev/null &
echo $! >"$root/relay.pid"
echo "mail relay on $root, pid $(cat "$root/relay.pid")"
