#!/bin/bash
# Build the library, the stand-in for Windows, the tests and the example, then run the tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build tests/WeatherLink.Tests -c Release -v quiet -nologo
dotnet build examples/WeatherLink.Example -c Release -v quiet -nologo
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472" -name xunit.console.exe | head -1)
cd tests/WeatherLink.Tests/bin/Release/net48
log=$(mktemp)
status=0
mono "$runner" WeatherLink.Tests.dll -noshadow "$@" > "$log" 2>&1 || status=$?
cat "$log"
echo
awk '/Total:/ { gsub(",", ""); print $3 - $7 - $9 " passed, " $7 + $5 " failed, " $9 " skipped" }' "$log"
rm -f "$log"
exit $status
