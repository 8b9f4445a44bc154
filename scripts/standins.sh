#!/usr/bin/env bash
# Starts the stand-in servers of stubs/HIFIS.StandInServers (NHIS on 127.0.0.1:8733, bed availability on
# 127.0.0.1:8734) in the background and stops them when the sourcing script exits. Sourced by start.sh and test.sh
# after the build; STANDINS_DATA names the folder they keep what they are sent in.
standins_exe=artifacts/bin/HIFIS.StandInServers/debug/HIFIS.StandInServers.exe

standins_listening() {
  (exec 3<>/dev/tcp/127.0.0.1/8733 && exec 4<>/dev/tcp/127.0.0.1/8734) 2>/dev/null
}

mono "$standins_exe" --data "$STANDINS_DATA" &
standins_pid=$!
trap 'kill "$standins_pid" 2>/dev/null || true' EXIT
for _ in $(seq 1 60); do
  if ! kill -0 "$standins_pid" 2>/dev/null; then
    # it could not open its ports: stand-ins started elsewhere (another start.sh) serve them
    standins_listening && break
    echo "The stand-in servers did not start." >&2
    exit 1
  fi
  standins_listening && break
  sleep 0.5
done
