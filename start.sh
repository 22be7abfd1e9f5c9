#!/usr/bin/env bash
# Builds and starts DALNETEC under Mono (under Xvfb where no display is set).
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
export LANG=en_US.UTF-8 MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then exec mono src/bin/Debug/net48/DALNETEC.exe
else exec xvfb-run -a mono src/bin/Debug/net48/DALNETEC.exe; fi
