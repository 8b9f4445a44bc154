#!/usr/bin/env bash
# Installs what HIFIS needs from Debian (Mono, PostgreSQL, libgdiplus) when missing,
# starts PostgreSQL and makes sure its role for HIFIS exists. Sourced by test.sh and start.sh.
set -euo pipefail

missing=()
for package in mono-complete postgresql libgdiplus; do
  dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
until pg_isready -h 127.0.0.1 -q; do sleep 1; done
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'hifis'\"" | grep -q 1 ||
  su postgres -c "psql -qc \"CREATE ROLE hifis LOGIN SUPERUSER PASSWORD 'hifis'\""
