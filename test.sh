#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, makes sure a default printer exists, then runs
# the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/JiGuang.PersonalEdition.Tests -c Release -nologo -v q
./printer.sh
PACKAGES="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
OUT=tests/JiGuang.PersonalEdition.Tests/bin/Release/net48
# The runner runs from the tests' own folder in the tests' AppDomain: nothing is unloaded at the
# end (an unload could spin on a thread still busy), and the base directory stays the tests' own.
cp "$PACKAGES"/xunit.runner.console/2.9.3/tools/net472/{xunit.console.exe,xunit.runner.*.dll} "$OUT/"
LOG="$(mktemp)"
status=0
MONO_IOMAP=all timeout 900 xvfb-run -a -s "-screen 0 1280x800x24" \
  mono "$OUT/xunit.console.exe" "$OUT/JiGuang.PersonalEdition.Tests.dll" -noshadow -noappdomain -parallel none \
  2>&1 | tee "$LOG" || status=$?
# The runner's summary as the plain closing line: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$LOG" |
  awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
rm -f "$LOG"
exit $status
