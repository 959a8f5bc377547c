#!/usr/bin/env bash
# Installs what is missing, builds, and runs the tests in the 32-bit Mono.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/setup.sh"
export PATH="$root/.mono32/bin:$PATH"
dotnet test "$root/tests/VisualTimeSpent.Tests" "$@"
