#!/usr/bin/env bash
# Builds every project (ProcessOrganizer.slnx) and runs the xunit tests under Mono, one test folder
# (namespace) at a time, each in its own process with a time limit. Arguments, when given, go to
# the xunit console instead (e.g. -namespace RenneTro.ProcessOrganizer.Tests.Login).
# Windows Forms needs an X display: without DISPLAY the tests run under xvfb-run.
set -uo pipefail
cd "$(dirname "$0")"
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a bash "$0" "$@"
fi
dotnet build ProcessOrganizer.slnx -nologo -v q || exit 1
# The build puts the xunit runner beside the tests with their configuration (see the tests' csproj).
out=tests/bin/Debug/net48
[ -n "${PO_BUILD_DIR:-}" ] && out=$PO_BUILD_DIR/bin/RenneTro.ProcessOrganizer.Tests/Debug/net48
runner=$out/xunit.console.exe
tests=$out/RenneTro.ProcessOrganizer.Tests.dll
export MONO_IOMAP=all
# As start.sh: a C/POSIX locale gives the invariant culture ("¤80.00"); the program is made for US companies.
case "${LANG:-C}" in C | C.* | POSIX) export LANG=en_US.UTF-8 ;; esac
if [ $# -gt 0 ]; then
    exec mono "$runner" "$tests" -noappdomain "$@"
fi

passed=0 failed=0 status=0
for folder in $(cd tests && ls -d */ | tr -d / | grep -v -x -E 'bin|obj|Support'); do
    log=$(mktemp)
    # A process that ends without a summary (seen once: libgdiplus aborting in a font's finalizer, and
    # Mono's crash reporter then hanging) runs its folder once more; -k kills what ignores the stop.
    for try in 1 2; do
        timeout -k 30 900 mono "$runner" "$tests" -noappdomain -namespace "RenneTro.ProcessOrganizer.Tests.$folder" 2>&1 | tee "$log"
        code=${PIPESTATUS[0]}
        [ "$code" = 124 ] || [ "$code" = 137 ] && echo "$folder: stopped after 900 s"
        summary=$(grep -E 'Total: [0-9]+' "$log" | tail -1)
        [ -n "$summary" ] && break
        [ "$try" = 1 ] && echo "$folder: ended without a summary (exit $code); running it again"
    done
    total=1 bad=1
    if [ -n "$summary" ]; then
        total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
        bad=$(( $(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary") + $(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary") ))
    fi
    passed=$((passed + total - bad)); failed=$((failed + bad))
    [ "$code" != 0 ] && status=1
    rm -f "$log"
done
echo "Tests: $passed passed, $failed failed"
exit $status
