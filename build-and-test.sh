#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono and Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build tests/DALNETEC.Tests -v q -nologo
export LANG=en_US.UTF-8 MONO_IOMAP=all
out=tests/DALNETEC.Tests/bin/Debug/net48
xvfb-run -a mono "$out/runner/xunit.console.exe" "$out/DALNETEC.Tests.dll" -noshadow -parallel none "$@"
