#!/usr/bin/env bash
# Builds every project in the build (ProcessOrganizer.slnx) and runs the xunit tests under Mono.
# Windows Forms needs an X display: without DISPLAY the tests run under xvfb-run.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ProcessOrganizer.slnx -nologo -v q
# The build puts the xunit runner beside the tests with their configuration (see the tests' csproj).
out=tests/bin/Debug/net48
[ -n "${PO_BUILD_DIR:-}" ] && out=$PO_BUILD_DIR/bin/RenneTro.ProcessOrganizer.Tests/Debug/net48
runner=$out/xunit.console.exe
tests=$out/RenneTro.ProcessOrganizer.Tests.dll
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a mono "$runner" "$tests" -noappdomain "$@"
fi
exec mono "$runner" "$tests" -noappdomain "$@"
