#!/usr/bin/env bash
# Builds, starts the server stand-in on 127.0.0.1:8731 (its data in ./data, made from the seed the
# first time) and runs the program against it under Mono. The server stops when the program ends.
# The program writes its log to logs/ProcessOrganizer.log (App.config, log4net).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ProcessOrganizer.slnx -nologo -v q
export MONO_IOMAP=all
# With PO_BUILD_DIR set, the build's output is under that folder (see Directory.Build.props).
server_dir=stubs/ProcessOrganizerServer/bin/Debug/net48
program_dir=002_RenneTroProcessOrganizer/bin/Debug/net48
if [ -n "${PO_BUILD_DIR:-}" ]; then
    server_dir=$PO_BUILD_DIR/bin/ProcessOrganizerServer/Debug/net48
    program_dir=$PO_BUILD_DIR/bin/ProcessOrganizer/Debug/net48
fi
# The screens name US time zones by their Windows ids ("Pacific Standard Time"); Mono on Linux finds a zone by
# its file under TZDIR, so data/zoneinfo holds the IANA zone files under those names.
mkdir -p data/zoneinfo
for zone in "Pacific Standard Time=America/Los_Angeles" "Mountain Standard Time=America/Denver" \
    "Central Standard Time=America/Chicago" "Eastern Standard Time=America/New_York" \
    "Hawaiian Standard Time=Pacific/Honolulu" "Alaskan Standard Time=America/Anchorage" "UTC=UTC"; do
    [ -f "data/zoneinfo/${zone%%=*}" ] || cp "/usr/share/zoneinfo/${zone#*=}" "data/zoneinfo/${zone%%=*}" 2>/dev/null || true
done
export TZDIR=$PWD/data/zoneinfo
# The program is made for US companies; under a C/POSIX locale Mono's culture is the invariant one and amounts
# read "¤80.00". Mono knows en-US without the system's locale data.
case "${LANG:-C}" in C | C.* | POSIX) export LANG=en_US.UTF-8 ;; esac
mono "$server_dir/ProcessOrganizerServer.exe" --port 8731 --data data &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for _ in $(seq 50); do
    curl -s -o /dev/null http://127.0.0.1:8731/ && break
    sleep 0.2
done
mono "$program_dir/ProcessOrganizer.exe"
