#!/usr/bin/env bash
# The start: builds everything, then starts on 127.0.0.1 (ports in settings.env) the directory
# (slapd), the database (MariaDB), the FrontOffice stand-in with its sample data, and the host
# (nginx in front of fastcgi-mono-server4 serving web/). Prints the hook URLs. ./stop.sh stops them.
set -euo pipefail
cd "$(dirname "$0")"
. ./settings.env
DATA=${1:-stubs/FrontOfficeStandIn/sample-data.xml}
mkdir -p "$RUN_DIR/nginx"
export MONO_IOMAP=all

dotnet build Melravik.slnx -nologo -v q
bash stubs/ldap/slapd.sh start
bash stubs/mariadb/mariadb.sh start

wait_for() { # url [curl options]
    for i in $(seq 1 60); do
        curl -s -o /dev/null -m 30 "${@:2}" "$1" && return 0
        sleep 1
    done
    echo "no answer from $1" >&2
    return 1
}

mono stubs/FrontOfficeStandIn/bin/Debug/net48/FrontOfficeStandIn.exe "$DATA" "http://127.0.0.1:$DAPI_PORT/dapi.svc" "$RUN_DIR/frontoffice.log" > "$RUN_DIR/frontoffice.out" 2>&1 &
echo $! > "$RUN_DIR/frontoffice.pid"
wait_for "http://127.0.0.1:$DAPI_PORT/dapi.svc"

fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:$FASTCGI_PORT > "$RUN_DIR/fastcgi.log" 2>&1 &
echo $! > "$RUN_DIR/fastcgi.pid"
sed "s|@RUN_DIR@|$RUN_DIR|g; s|@WEB_PORT@|$WEB_PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|; s|@WEB_ROOT@|$PWD/web|" web/nginx.conf.template > "$RUN_DIR/nginx/nginx.conf"
nginx -c "$RUN_DIR/nginx/nginx.conf"
wait_for "http://127.0.0.1:$WEB_PORT/ScheduledTaskProcessUsers.svc" -f

echo "FrontOffice stand-in (DAPI): http://127.0.0.1:$DAPI_PORT/dapi.svc  (log: $RUN_DIR/frontoffice.log)"
echo "Hooks:"
for svc in web/*.svc web/*/*.svc; do
    [ -e "$svc" ] && echo "  http://127.0.0.1:$WEB_PORT/${svc#web/}"
done
exit 0
