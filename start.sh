#!/usr/bin/env bash
# Builds the program and starts it under Xvfb (DISPLAY is used when one is set).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -c Release -nologo -v q
cd src/bin/Release/net48
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  exec mono JiGuang.PersonalEdition.exe "$@"
else
  exec xvfb-run -a -s "-screen 0 1280x800x24" mono JiGuang.PersonalEdition.exe "$@"
fi
