#!/usr/bin/env bash
# Builds and starts DALNETEC under Mono (under Xvfb where no display is set), from the program's folder
# as Windows starts it, so the paths it names relative to its folder land beside it.
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
export LANG=en_US.UTF-8 MONO_IOMAP=all
cd src/bin/Debug/net48
if [ -n "$DISPLAY" ]; then exec mono DALNETEC.exe
else exec xvfb-run -a mono DALNETEC.exe; fi
