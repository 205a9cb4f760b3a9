#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/RentaLia.Tests -nologo -v quiet -clp:ErrorsOnly
# Mono's own collation gives the string table's names no weight, so that they would all compare
# equal where WinForms compares keys and texts by culture; this makes those comparisons ordinal.
export MONO_DISABLE_MANAGED_COLLATION=yes
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
timeout 900 xvfb-run -a -s "-screen 0 1400x900x24" mono "$runner" tests/RentaLia.Tests/bin/Debug/net48/RentaLia.Tests.dll "$@"
