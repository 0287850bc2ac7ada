#!/usr/bin/env bash
# Builds, starts the server stand-in on 127.0.0.1:8731 (its data in ./data, made from the seed the
# first time) and runs the program against it under Mono. The server stops when the program ends.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ProcessOrganizer.slnx -nologo -v q
export MONO_IOMAP=all
mono stubs/ProcessOrganizerServer/bin/Debug/net48/ProcessOrganizerServer.exe --port 8731 --data data &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for _ in $(seq 50); do
    curl -s -o /dev/null http://127.0.0.1:8731/ && break
    sleep 0.2
done
mono 002_RenneTroProcessOrganizer/bin/Debug/net48/ProcessOrganizer.exe
