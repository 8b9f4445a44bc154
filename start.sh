#!/usr/bin/env bash
# Installs what is missing, builds HIFIS, starts PostgreSQL and runs the host until Ctrl+C.
set -euo pipefail
cd "$(dirname "$0")"
source scripts/setup.sh
dotnet build 007_HIFISHOST/HIFIS.HOST.csproj -nologo -v q
exec mono artifacts/bin/HIFIS.HOST/debug/HIFIS.HOST.exe
