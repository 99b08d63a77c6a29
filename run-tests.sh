#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb; exits non-zero when the build or a test fails,
# or when the tests hang (a message box, say) for ten minutes.
set -eu
cd "$(dirname "$0")"
dotnet build -nologo
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
timeout 600 xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/DINO_AddIn.Tests/bin/Debug/net48/DINO_AddIn.Tests.dll
