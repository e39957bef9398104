#!/bin/bash
# Builds the whole solution, then runs every test project with Mono's xunit console runner under
# Xvfb, in a registry of its own (Mono keeps HKEY_CURRENT_USER in files under $HOME/.mono), in one
# AppDomain: unloading a domain whose registry flush timer is pending can hang Mono.
set -e
cd "$(dirname "$0")"
dotnet build Zalvovia.slnx -nologo -v quiet
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
HOME=$(mktemp -d) xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" */*Tests/bin/Debug/net48/*Tests.dll -noappdomain
