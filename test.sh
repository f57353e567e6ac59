#!/usr/bin/env bash
# Builds SelbeVia, DataConversion and the tests, and runs the tests with xunit's console runner
# under Mono inside Xvfb; prints "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build src/DataConversion/DataConversion.csproj -nologo -v q || exit 1
dotnet build tests/SelbeVia.Tests.csproj -nologo -v q || exit 1
export MONO_IOMAP=all
out=$(mktemp)
xvfb-run -a -s "-screen 0 1024x768x24" mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/SelbeVia.Tests.dll -noshadow -xml "$out.xml" "$@" 2>&1 | tee "$out"
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
passed=$((total - failed - skipped))
echo "$passed passed, $((failed + errors)) failed"
[ "$failed" = 0 ] && [ "$errors" = 0 ] && [ "$total" -gt 0 ]
