#!/bin/sh
# Serves the site on http://127.0.0.1:8080/.
cd "$(dirname "$0")"
pg_ctlcluster 15 main start
runuser -u postgres -- psql -q < schema.sql
runuser -u postgres -- /usr/bin/python3 - < stubs/tds.py > /dev/null 2>&1 &
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 > /dev/null 2>&1 &
nginx -c "$PWD/nginx.conf"
