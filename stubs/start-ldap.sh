#!/usr/bin/env bash
# Starts the stand-in LDAP directory of workstations: slapd with stubs/ldap/slapd.conf (not the system
# service) on ldap://127.0.0.1:PORT/, base c=ua, seeded afresh from the test PKI (stubs/ldap/make-ldif.sh).
# Stops the one it started before, if running. Bind user cn=admin,c=ua, password ldapsecret; anonymous read.
# Usage: bash stubs/start-ldap.sh [PORT]   (default 3890); data, log and slapd.pid in stubs/pki/ldap.
# Stop: kill $(cat stubs/pki/ldap/slapd.pid)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${1:-3890}"; data="$here/pki/ldap"
bash "$here/make-test-pki.sh"
pid="$(cat "$data/slapd.pid" 2>/dev/null || true)"
if [ -n "$pid" ] && grep -qs slapd "/proc/$pid/comm" && kill "$pid"; then
  for _ in $(seq 50); do grep -qs slapd "/proc/$pid/comm" && [ "$(cut -d' ' -f3 "/proc/$pid/stat")" != Z ] || break; sleep 0.1; done
fi
rm -rf "$data"; mkdir -p "$data/db"
sed "s|@DATA@|$data|g" "$here/ldap/slapd.conf" >"$data/slapd.conf"
bash "$here/ldap/make-ldif.sh" "$here/pki" >"$data/seed.ldif"
slapadd -q -f "$data/slapd.conf" -l "$data/seed.ldif"
slapd -f "$data/slapd.conf" -h "ldap://127.0.0.1:$port/" -d none >"$data/slapd.log" 2>&1 </dev/null &
for _ in $(seq 50); do
  kill -0 $! 2>/dev/null || break
  if [ "$(cat "$data/slapd.pid" 2>/dev/null)" = $! ] && timeout 5 ldapsearch -x -LLL -H "ldap://127.0.0.1:$port/" -b c=ua -s base dn >/dev/null 2>&1; then
    echo "slapd listening on ldap://127.0.0.1:$port/, pid $!"; exit 0
  fi
  sleep 0.2
done
cat "$data/slapd.log" >&2; echo "slapd did not come up on port $port" >&2; exit 1
