#!/usr/bin/env bash
# Starts the main program with the stand-ins it needs: the SQL Server stand-in on 127.0.0.1:1433
# (login sa / Patrol123, databases under $PATROL_SQL_DATA) and, when run as root, the patrol reader
# stand-in on /dev/ttyUSB0 (cards are presented by writing "card N" into $PATROL_READER_FIFO).
# Both stand-ins stop when the program ends. Builds first if needed.
set -euo pipefail
cd "$(dirname "$0")"
export LANG=C.UTF-8 MONO_IOMAP=all
bin=001_PatrolManageSystem/bin/Debug/net48
[ -f "$bin/PatrolManageSystem.exe" ] || dotnet build PatrolManageSystem.sln -nologo -v q
data=${PATROL_SQL_DATA:-$HOME/.patrol-sql}
fifo=${PATROL_READER_FIFO:-/tmp/patrol-reader}
mkdir -p "$data"
mono stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe --port 1433 --data "$data" --user sa --password Patrol123 &
pids=$!
if [ "$(id -u)" = 0 ]; then
  rm -f "$fifo"
  mono stubs/PatrolDevice/bin/Debug/net48/PatrolDeviceStandIn.exe --link /dev/ttyUSB0 --number 1 --control "$fifo" < /dev/null &
  pids="$pids $!"
fi
trap 'kill $pids 2>/dev/null' EXIT
sleep 2
cd "$bin"
LD_PRELOAD="$OLDPWD/stubs/PatrolDevice/bin/Debug/net48/libptyshim.so" mono PatrolManageSystem.exe
