#!/usr/bin/env bash
# Stops what start.sh started, by the pids it wrote.
cd "$(dirname "$0")"
. ./settings.env
[ -f "$RUN_DIR/nginx/nginx.pid" ] && kill "$(cat "$RUN_DIR/nginx/nginx.pid")" 2>/dev/null
for name in fastcgi frontoffice; do
    [ -f "$RUN_DIR/$name.pid" ] && kill "$(cat "$RUN_DIR/$name.pid")" 2>/dev/null
    rm -f "$RUN_DIR/$name.pid"
done
bash stubs/mariadb/mariadb.sh stop
bash stubs/ldap/slapd.sh stop
exit 0
