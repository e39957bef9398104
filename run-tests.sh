#!/bin/bash
# Builds the whole solution, then runs every test project with Mono's xunit console runner under
# Xvfb, in a registry of its own (Mono's registry is file based: MONO_REGISTRY_PATH).
set -e
cd "$(dirname "$0")"
dotnet build Zalvovia.slnx -nologo -v quiet
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
export MONO_REGISTRY_PATH=$(mktemp -d)
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" */*Tests/bin/Debug/net48/*Tests.dll
