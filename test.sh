#!/bin/bash
# Builds and starts the site, calls each job, then stops what it started.
cd "$(dirname "$0")"
dotnet build || exit 1
./start.sh
passed=0 failed=0
check() { # the line expected, then curl's arguments
    if curl -sf --retry 30 --retry-delay 1 --retry-connrefused "${@:2}" | grep -qxF "$1"
    then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: ${*:2}"; fi
}
service=127.0.0.1:8080/TooltipDataService.asmx/GetTooltipData
check '<h1>Home</h1>' 127.0.0.1:8080/
check '<h1>Marketing</h1>' 127.0.0.1:8080/Marketing
check '{"controlName":"txtName","tooltipData":"Enter your full name"}' -d controlName=txtName $service
check '{"controlName":null,"tooltipData":null}' -d controlName=none $service
nginx -c "$PWD/nginx.conf" -s stop
pkill -f fastcgi-mono-server4; pkill -u postgres -f python3; pg_ctlcluster 15 main stop
echo "$passed passed, $failed failed"
[ $failed = 0 ]
