#!/usr/bin/env bash
# Installs what is missing, starts the stand-ins, builds and runs the program on the current
# display; the stand-ins stop when the program closes.
cd "$(dirname "$0")" || exit 1
. stubs/up.sh
dotnet build src -c Release -nologo -v quiet -nodeReuse:false -p:UseSharedCompilation=false || exit 1
mono src/bin/Release/net48/InspectorNetworkChecker.exe
