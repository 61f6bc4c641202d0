#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under a virtual display and prints
# "N passed, N failed". Exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/PerfectWorldDF.Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
log=$(mktemp)
set +e
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/PerfectWorldDF.Tests.dll -noshadow -parallel none | tee "$log"
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -E "^=== TEST EXECUTION SUMMARY ===" -A 2 "$log" | grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" || true)
total=$(echo "$summary" | sed -E 's/Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+)/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
echo "$((${total:-0} - ${failed:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
exit $rc
