#!/usr/bin/env bash
# Builds everything and runs the tests (xunit under Mono, on a virtual display).
set -euo pipefail
cd "$(dirname "$0")"
export ENTERPRISE_BUILD="$PWD"
dotnet build Enterprise.sln -nologo -v q -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export ENTERPRISE_DATA="$(mktemp -d)"
log="$(mktemp)"
set +e
run() { xvfb-run -a -s "-screen 0 1280x1024x24" timeout -k 30 600 mono "$runner" bin/Tests.dll -noshadow 2>&1 | tee "$log"; rc=${PIPESTATUS[0]}; }
run
# a run that ended with no summary died in native code (libgdiplus under Mono, seldom; mono may then hang in its
# crash report, ignoring TERM, until the timeout kills it 30 s later): run it once more
grep -q "Total: [0-9]" "$log" || { echo "The test run ended without a summary; running it once more."; run; }
set -e
# the plain closing line: N passed, N failed
awk '/Total: [0-9]+/ { gsub(/,/, ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Errors:") e = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Skipped:") s = $(i+1) } }
  END { if (t == "") exit 1; printf "%d passed, %d failed, %d skipped\n", t - f - e - s, f + e, s }' "$log"
exit "$rc"
