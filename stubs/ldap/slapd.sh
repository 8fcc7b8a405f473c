#!/bin/bash
# Stand-in for the Active Directory domain controller: starts or stops OpenLDAP's slapd on
# 127.0.0.1:$LDAP_PORT with its own configuration and a fresh mdb database under $RUN_DIR/ldap,
# loaded with directory.ldif. Needs Debian's slapd and ldap-utils; runs as root.
#   bash stubs/ldap/slapd.sh start | stop
set -e
export PATH="$PATH:/usr/sbin:/sbin"
here=$(cd "$(dirname "$0")" && pwd)
. "$here/../../settings.env"

dir=$RUN_DIR/ldap
url=ldap://127.0.0.1:$LDAP_PORT/
suffix="dc=melravik,dc=test"
rootdn="cn=admin,$suffix"
rootpw=Admin-Pass-1

stop()
{
    if [ -f "$dir/slapd.pid" ]; then
        pid=$(cat "$dir/slapd.pid")
        # Only the slapd that this script started (the pid file may be left from an old run).
        if [ "$(cat /proc/"$pid"/comm 2>/dev/null)" = slapd ]; then
            kill "$pid"
        fi
        for i in $(seq 1 50); do
            kill -0 "$pid" 2>/dev/null || break
            sleep 0.2
        done
        rm -f "$dir/slapd.pid"
    fi
}

case "$1" in
start)
    stop
    rm -rf "$dir"
    mkdir -p "$dir/data"
    sed -e "s|@SCHEMA@|$here/ad-account.schema|" -e "s|@DIR@|$dir|g" -e "s|@SUFFIX@|$suffix|" \
        -e "s|@ROOTDN@|$rootdn|" -e "s|@ROOTPW@|$rootpw|" "$here/slapd.conf.in" > "$dir/slapd.conf"
    # Without -d slapd goes to the background itself and writes its pid file (slapd.conf's pidfile).
    slapd -h "$url" -f "$dir/slapd.conf" ||
        { echo "slapd did not start; 'slapd -d 1 -h $url -f $dir/slapd.conf' shows why" >&2; exit 1; }
    for i in $(seq 1 50); do
        ldapsearch -x -H "$url" -b "" -s base >/dev/null 2>&1 && break
        sleep 0.2
    done
    # Fails (and so ends the script) when slapd does not answer.
    ldapadd -x -H "$url" -D "$rootdn" -w "$rootpw" -f "$here/directory.ldif" >/dev/null
    echo "slapd: listening on $url, pid $(cat "$dir/slapd.pid")"
    ;;
stop)
    stop
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
