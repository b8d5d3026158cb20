#!/usr/bin/env bash
# Installs what is missing, starts the stand-ins, builds, runs the tests under Xvfb and stops the
# stand-ins; exits non-zero when the build or a test fails.
cd "$(dirname "$0")" || exit 1
. stubs/up.sh
dotnet build tests -c Release -nologo -v quiet -nodeReuse:false -p:UseSharedCompilation=false || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')

# Xvfb writes its display number once it takes connections; xvfb-run at times starts the tests
# before that. It stops with the stand-ins.
rm -f "$data/display"
Xvfb -displayfd 3 -screen 0 1024x768x24 3> "$data/display" > /dev/null 2>&1 &
stand_ins="$stand_ins $!"
for i in $(seq 100); do
    [ -s "$data/display" ] && break
    sleep 0.1
done
DISPLAY=:$(cat "$data/display") mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Release/net48/InspectorNetworkChecker.Tests.dll -noshadow
