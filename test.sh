#!/usr/bin/env bash
# Installs what is missing, builds HIFIS and runs its tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
source scripts/setup.sh
dotnet build HIFIS.sln -nologo -v q
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  artifacts/bin/HIFIS.Tests/debug/HIFIS.Tests.dll -noshadow
