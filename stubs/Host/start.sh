#!/usr/bin/env bash
# Starts the program with one command: the ordering server's stand-in (stubs/Server) in the
# background and the host (stubs/Host), which plays Android's part for the Android head (TalteNor.Droid), in
# the foreground, reading commands from this terminal; the server stops when the host ends.
# Settings: TALTENOR_SERVER_PORT (the server's port, default 5080), TALTENOR_DATA_URL (the address
# the app calls, default http://127.0.0.1:<port>/), TALTENOR_LOCATION (where the device stands,
# "lat,lon", default 41.8781,-87.6298, in Chicago, near the server's stores), TALTENOR_TIME_ZONE (the
# device's time zone, default America/Chicago), TALTENOR_DEVICE_FOLDER (where the device keeps the
# app's preferences and files from one start to the next, default taltenor-host/<package> under the
# temporary folder).
set -euo pipefail

root="$(cd "$(dirname "${BASH_SOURCE[0]}")/../.." && pwd)"
port="${TALTENOR_SERVER_PORT:-5080}"
export TALTENOR_SERVER_PORT="$port"
export TALTENOR_DATA_URL="${TALTENOR_DATA_URL:-http://127.0.0.1:$port/}"
log="${TMPDIR:-/tmp}/taltenor-server.log"

build() {
	if ! dotnet build "$1" -nologo -v q > "$log" 2>&1; then
		cat "$log" >&2
		echo "start.sh: building $1 failed" >&2
		exit 1
	fi
}

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }

echo "building the ordering server's stand-in and the host..." >&2
build "$root/stubs/Server/TalteNor.Server.csproj"
build "$root/stubs/Host/TalteNor.Host.csproj"
if [ ! -f "$root/stubs/Host/bin/Debug/net10.0/TalteNor.Host.runtimeconfig.json" ]; then
	echo "start.sh: the host was built without its start (Program.cs), which needs the Android head:" >&2
	echo "  HostWithDroid is false in stubs/Host/TalteNor.Host.csproj" >&2
	exit 1
fi

if listening; then
	echo "start.sh: something already listens on 127.0.0.1:$port; stop it or set TALTENOR_SERVER_PORT" >&2
	exit 1
fi

dotnet "$root/stubs/Server/bin/Debug/net10.0/TalteNor.Server.dll" > "$log" 2>&1 &
server=$!
trap 'kill "$server" 2>/dev/null || true; wait "$server" 2>/dev/null || true' EXIT

for _ in $(seq 1 120); do
	listening && break
	if ! kill -0 "$server" 2>/dev/null; then
		cat "$log" >&2
		echo "start.sh: the ordering server stopped; its log is above" >&2
		exit 1
	fi
	sleep 0.5
done
listening || { echo "start.sh: the ordering server did not start listening on port $port; see $log" >&2; exit 1; }
echo "ordering server on 127.0.0.1:$port (log: $log)" >&2

dotnet "$root/stubs/Host/bin/Debug/net10.0/TalteNor.Host.dll"
