#!/usr/bin/env bash
# Builds both programs and the tests, starts the radio stand-in, runs every test under Xvfb.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -c Release -v q
eval "$(bash UV_Radio_Software/stubs/start-radio.sh | grep '^PORT=')"
trap 'bash UV_Radio_Software/stubs/start-radio.sh stop' EXIT
log=$(mktemp)
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
RADIO_PORT=$PORT xvfb-run -a env LD_PRELOAD="$PWD/UV_Radio_Software/stubs/serial/ptyshim.so" \
    mono "$runner" tests/bin/Release/net48/Tests.dll -parallel none | tee "$log"
awk '/Total:/ { gsub(",", ""); print $3 - $7 - $9 " passed, " $7 " failed" }' "$log"
