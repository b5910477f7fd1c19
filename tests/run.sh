#!/usr/bin/env bash
# Builds the library, its stand-ins, the example and the tests, then runs the tests on Mono under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build examples/DmsExample -nologo -v q
dotnet build tests/DrawingManagementCommon.Tests -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# The printer for the print tests: a CUPS queue named PDF that cups-pdf writes to ~/PDF.
pgrep -x cupsd >/dev/null || cupsd
for _ in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
out=$(mktemp)
set +e
timeout 1500 xvfb-run -a mono --debug "$runner" tests/DrawingManagementCommon.Tests/bin/Debug/net48/DrawingManagementCommon.Tests.dll -noshadow "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$out" | tail -1 |
  { read -r total errors failed skipped; echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; }
rm -f "$out"
exit "$rc"
