#!/usr/bin/env bash
# Builds the program and runs its tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
source ./env.sh
xvfb-run -a dotnet test tests/RALLAREN.Tests "$@"
