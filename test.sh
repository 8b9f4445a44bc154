#!/usr/bin/env bash
# Installs what is missing, builds HIFIS, starts the stand-in servers (NHIS, bed availability: the registration,
# export and admissions tests call them) and runs its tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
source scripts/setup.sh
dotnet build HIFIS.sln -nologo -v q
# exported: the report tests put report files in the NHIS stand-in's library (<data>/reports)
export STANDINS_DATA=$(mktemp -d)
source scripts/standins.sh
trap 'kill "$standins_pid" 2>/dev/null || true; rm -rf "$STANDINS_DATA"' EXIT
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  artifacts/bin/HIFIS.Tests/debug/HIFIS.Tests.dll -noshadow
