#!/usr/bin/env bash
# Starts the server with its stand-ins: MariaDB (loads sql/SydaRix.sql the first time), slapd (stubs/start-ldap.sh),
# then SydaRix.exe in the foreground (Enter stops it). Build first: dotnet build OTC.slnx
set -euo pipefail
cd "$(dirname "$0")/.."
mariadb -e 'SELECT 1' >/dev/null 2>&1 || service mariadb start
mariadb -e 'USE MILEZO_OTC' 2>/dev/null || mariadb < 001_SydaRix/sql/SydaRix.sql
bash stubs/start-ldap.sh
cd 001_SydaRix/bin/Debug/net48
exec mono SydaRix.exe
