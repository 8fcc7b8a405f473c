#!/bin/bash
# Stand-in for the SQL Server that holds ADUserGroupIntegration: a MariaDB server of its own,
# run without systemd, with the ADUserGroup table (ADUserGroup.sql, beside its DataContext) and a user that logs
# in over TCP from 127.0.0.1.
# Usage: mariadb.sh start|stop
set -e

HERE="$(cd "$(dirname "$0")" && pwd)"
REPO="$(cd "$HERE/../.." && pwd)"
. "$REPO/settings.env"

MARIADB_USER=${MARIADB_USER:-adusergroup}
MARIADB_PASSWORD=${MARIADB_PASSWORD:-adusergroup}
DIR="$RUN_DIR/mariadb"
DATADIR="$DIR/data"
SOCKET="$DIR/mariadb.sock"
PIDFILE="$DIR/mariadb.pid"
SCHEMA="$REPO/AcceleratorADGroupMembershipAdapterBusinessObjects/src/ADUserGroup.sql"

client()
{
    mariadb --no-defaults --user=root --socket="$SOCKET" "$@"
}

start()
{
    if [ -f "$PIDFILE" ] && kill -0 "$(cat "$PIDFILE")" 2>/dev/null
    then
        echo "mariadb already running (pid $(cat "$PIDFILE"))"
        return 0
    fi

    mkdir -p "$DIR"
    chown mysql:mysql "$DIR"
    if [ ! -d "$DATADIR/mysql" ]
    then
        mariadb-install-db --no-defaults --user=mysql --datadir="$DATADIR" \
            --auth-root-authentication-method=socket --skip-test-db > "$DIR/install.log" 2>&1
    fi

    mariadbd --no-defaults --user=mysql --datadir="$DATADIR" --socket="$SOCKET" \
        --pid-file="$PIDFILE" --bind-address=127.0.0.1 --port="$MARIADB_PORT" \
        > "$DIR/mariadb.log" 2>&1 &

    for i in $(seq 1 60)
    do
        if mariadb-admin --no-defaults --user=root --socket="$SOCKET" ping > /dev/null 2>&1
        then
            break
        fi
        if [ "$i" = 60 ]
        then
            echo "mariadb did not answer; see $DIR/mariadb.log" >&2
            return 1
        fi
        sleep 1
    done

    client < "$SCHEMA"
    client <<SQL
CREATE USER IF NOT EXISTS '$MARIADB_USER'@'127.0.0.1' IDENTIFIED BY '$MARIADB_PASSWORD';
ALTER USER '$MARIADB_USER'@'127.0.0.1' IDENTIFIED BY '$MARIADB_PASSWORD';
GRANT SELECT, INSERT, UPDATE, DELETE ON dbo.* TO '$MARIADB_USER'@'127.0.0.1';
SQL
    echo "mariadb listening on 127.0.0.1:$MARIADB_PORT (pid $(cat "$PIDFILE"))"
}

stop()
{
    if [ ! -f "$PIDFILE" ]
    then
        return 0
    fi
    PID="$(cat "$PIDFILE")"
    kill "$PID" 2>/dev/null || true
    while kill -0 "$PID" 2>/dev/null
    do
        sleep 1
    done
    rm -f "$PIDFILE"
}

case "$1" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
