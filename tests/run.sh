#!/usr/bin/env bash
# Builds both programs, their stand-ins and the tests, then runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export LANG=C.UTF-8 MONO_IOMAP=all
dotnet build PatrolManageSystem.sln -c Debug -nologo -v q
out=tests/PatrolTests/bin/Debug/net48
log=$(mktemp)
set +e
# The reader stand-in's pseudo-terminal opens in the test process through this shim.
LD_PRELOAD="$PWD/stubs/PatrolDevice/bin/Debug/net48/libptyshim.so" \
  xvfb-run -a mono "$out/xunit.console.exe" "$out/PatrolTests.dll" -parallel none -noappdomain -verbose 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
# xunit's summary line, restated as "N passed, N failed".
awk -F'[:,] *' '/Total: [0-9]+, Errors/ { print $2 - $4 - $6 - $8 " passed, " $4 + $6 " failed" }' "$log"
rm -f "$log"
exit "$rc"
