#!/usr/bin/env bash
# Builds the program and the SMS stand-in, makes sure a default printer exists (printer.sh), starts
# the stand-in on 127.0.0.1:8733 (the address the program's config names) and the program under
# Xvfb (DISPLAY is used when one is set).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -c Release -nologo -v q
dotnet build stubs/ExtraService -c Release -nologo -v q
./printer.sh
mono stubs/ExtraService/bin/Release/net48/ExtraService.exe 8733 "$PWD/sms-data" &
SMS=$!
trap 'kill $SMS' EXIT
cd src/bin/Release/net48
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  mono JiGuang.PersonalEdition.exe "$@"
else
  xvfb-run -a -s "-screen 0 1280x800x24" mono JiGuang.PersonalEdition.exe "$@"
fi
