#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb), builds the program and its tests, and runs the tests under
# Xvfb. Ends with "N passed, N failed" and fails when a test fails or none ran.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null || ! command -v mcs >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth
fi

dotnet build tests -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner=$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

# Mono's input method support crashes when two threads open windows at once.
export MONO_WINFORMS_XIM_STYLE=disabled
log=$(mktemp)
status=0
xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" tests/bin/Debug/net48/AntiMalwareToolkit.Tests.dll 2>&1 | tee "$log" || status=$?

summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -n 1)
read -r total errors failed skipped <<<"$(echo "$summary" | grep -oE '[0-9]+' | tr '\n' ' ')"
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
[ "$status" = 0 ] && [ "${total:-0}" -gt 0 ]
