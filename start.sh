#!/usr/bin/env bash
# Starts the program: builds it, starts the replacement web service on a local port (PORT, 8080 by
# default), runs the host example with http_proxy pointing at that port, so that the add-in's
# built-in service URLs reach it, and stops the service when the host exits. The arguments go to
# the host example; without a display it runs under Xvfb.
set -u
cd "$(dirname "$0")"
port=${PORT:-8080}
dotnet build -nologo -v q > /dev/null || exit 1
log=$(mktemp)
mono stubs/GeoModelService/bin/Debug/net48/GeoModelService.exe "$port" > "$log" 2>&1 &
service=$!
trap 'kill $service; rm -f "$log"' EXIT
until grep -q Listening "$log"; do
  kill -0 $service 2> /dev/null || { cat "$log"; exit 1; }
  sleep 0.2
done
run=""
[ -n "${DISPLAY:-}" ] || run="xvfb-run -a"
http_proxy=http://127.0.0.1:$port $run mono examples/ExcelHost/bin/Debug/net48/ExcelHost.exe "$@"
