#!/usr/bin/env bash
# Installs what is missing, builds HIFIS, starts PostgreSQL and the stand-in servers (NHIS, bed availability) and
# runs the host until Ctrl+C.
set -euo pipefail
cd "$(dirname "$0")"
source scripts/setup.sh
dotnet build 007_HIFISHOST/HIFIS.HOST.csproj -nologo -v q
dotnet build stubs/HIFIS.StandInServers/HIFIS.StandInServers.csproj -nologo -v q
STANDINS_DATA=artifacts/standins
source scripts/standins.sh
mono artifacts/bin/HIFIS.HOST/debug/HIFIS.HOST.exe
