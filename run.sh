#!/usr/bin/env bash
# Starts the price checker under Mono ("bash run.sh"; each line typed is a scanned barcode), or
# builds it and runs its tests ("bash run.sh test"). Installs the Debian packages that are
# missing, starts Firebird with SYSDBA/masterkey and, for the tests or without a DISPLAY, Xvfb, and
# creates the shop's stand-in databases from stubs/: db/ where they are missing, tests/db/ anew for the tests.
set -euo pipefail
cd "$(dirname "$0")"

missing=""
for p in mono-devel xvfb matchbox-window-manager firebird3.0-server firebird3.0-utils; do
  dpkg-query -W -f '${Status}' "$p" 2>/dev/null | grep -q "ok installed" || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

pgrep -x fbguard >/dev/null || /usr/sbin/fbguard -daemon -forever
until (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; do sleep 1; done
# The package sets a random SYSDBA password; the program connects with masterkey.
. /etc/firebird/3.0/SYSDBA.password
echo "create database 'localhost:/tmp/sysdba-$$.fdb'; alter user sysdba password 'masterkey'; drop database;" \
  | isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" >/dev/null 2>&1 || true

# A window manager, as on the device, makes the forms' Activated events come. The tests, and a
# start without a DISPLAY, get an X server of their own on a free display, ended with the script.
if [ -z "${DISPLAY:-}" ] || [ "${1:-}" = test ]; then
  exec 3< <(exec Xvfb -displayfd 1 -screen 0 1024x768x24 2>/dev/null)
  xvfb=$!
  read -r n <&3
  export DISPLAY=:$n
  echo "Xvfb on $DISPLAY" >&2
  matchbox-window-manager -use_titlebar no >/dev/null 2>&1 &
  trap "kill $! $xvfb 2>/dev/null" EXIT
  sleep 1
fi

db=$PWD/db
[ "${1:-}" != test ] || { db=$PWD/tests/db; rm -rf "$db"; }
mkdir -p "$db"
createdb() {
  [ -f "$db/$1" ] || { echo "create database 'localhost:$db/$1' default character set WIN1251;"; cat "stubs/$2"; } \
    | isql-fb -q -b -ch UTF8 -user SYSDBA -password masterkey
}
createdb Shop.fdb shop.sql
createdb Login.gdb login.sql

if [ "${1:-}" = test ]; then
  dotnet test tests/valdaNia.Tests.csproj -nologo
  exit
fi
dotnet build valdaNia.csproj -nologo -v q
mono bin/Debug/net48/valdaNia.exe
