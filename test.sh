#!/usr/bin/env bash
# Installs what is missing, starts the stand-ins, builds, runs the tests under Xvfb and stops the
# stand-ins; exits non-zero when the build or a test fails.
cd "$(dirname "$0")" || exit 1
. stubs/up.sh
dotnet build tests -c Release -nologo -v quiet -nodeReuse:false -p:UseSharedCompilation=false || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Release/net48/InspectorNetworkChecker.Tests.dll -noshadow
