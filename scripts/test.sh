#!/bin/bash
# Builds everything and starts the program (scripts/start.sh), runs the xunit tests of
# tests/EltaLin.Tests against it under Mono, stops it, and prints 'N passed, N failed'.
set -uo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
cd "$ROOT"
trap 'scripts/stop.sh >/dev/null' EXIT
if ! scripts/start.sh; then tail -n 20 .data/run/*.log; echo "0 passed, 1 failed"; exit 1; fi
PACKAGES=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
mono "$PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/EltaLin.Tests/bin/Debug/net48/EltaLin.Tests.dll -noshadow 2>&1 | tee .data/run/tests.log
rc=${PIPESTATUS[0]}
scripts/stop.sh
trap - EXIT
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' .data/run/tests.log | tail -1)
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
[ "$rc" -eq 0 ] && [ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]
