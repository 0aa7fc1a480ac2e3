#!/bin/bash
# Stands in for SQL Server: starts a private PostgreSQL server on 127.0.0.1:5433 for the program and its tests.
# usage: stubs/start-db.sh          start (initialises the cluster, roles and sample databases the first time;
#                                   returns 0 at once when the server is already running)
#        stubs/start-db.sh stop     stop it (fast shutdown)
# environment: PROPAGATE_PGDATA     data folder (default /tmp/propagate-pg; the server's unix socket is there too)
#              PROPAGATE_OSUSER     operating-system user of the program (default: the caller); its role is a
#                                   superuser trusted on 127.0.0.1 (Windows authentication in the program)
# Roles: postgres and the OS user (trusted, no password); propagate / password propagate (CREATEDB).
# Databases: sales and inventory, owned by propagate. Any other login needs its password (scram-sha-256).
set -e
DIR=${PROPAGATE_PGDATA:-/tmp/propagate-pg}
OSUSER=${PROPAGATE_OSUSER:-$(id -un)}
PORT=5433
cd /

# Runs a PostgreSQL tool as the owner of the cluster (postgres when started as root).
as_pg() {
    if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

if ! ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
BIN=$(dirname "$(ls -d /usr/lib/postgresql/*/bin/initdb | sort -V | tail -n 1)")

if [ "$1" = stop ]; then
    if [ -f "$DIR/postmaster.pid" ]; then as_pg "$BIN/pg_ctl" -D "$DIR" -m fast stop; fi
    exit 0
fi

if [ -f "$DIR/PG_VERSION" ] && as_pg "$BIN/pg_ctl" -D "$DIR" status >/dev/null 2>&1; then
    exit 0
fi

if [ ! -f "$DIR/PG_VERSION" ]; then
    mkdir -p "$DIR"
    if [ "$(id -u)" = 0 ]; then chown postgres:postgres "$DIR"; fi
    chmod 700 "$DIR"
    as_pg "$BIN/initdb" -D "$DIR" -U postgres -E UTF8 --auth-local=trust >/dev/null
fi

as_pg tee "$DIR/pg_hba.conf" >/dev/null <<EOF
local all all                trust
host  all "$OSUSER" 127.0.0.1/32 trust
host  all all       127.0.0.1/32 scram-sha-256
EOF

as_pg "$BIN/pg_ctl" -D "$DIR" -l "$DIR/server.log" -w \
    -o "-k $DIR -p $PORT -c listen_addresses=127.0.0.1 -c password_encryption=scram-sha-256" start >/dev/null

as_pg "$BIN/psql" -h "$DIR" -p $PORT -U postgres -d postgres -q -v ON_ERROR_STOP=1 -v osuser="$OSUSER" <<'EOF'
SELECT format('CREATE ROLE %I SUPERUSER LOGIN', :'osuser')
    WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = :'osuser') \gexec
SELECT 'CREATE ROLE propagate LOGIN CREATEDB PASSWORD ''propagate'''
    WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'propagate') \gexec
SELECT format('CREATE DATABASE %I OWNER propagate', name) FROM (VALUES ('sales'), ('inventory')) AS d(name)
    WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = name) \gexec
EOF
echo "PostgreSQL is running on 127.0.0.1,$PORT (data in $DIR)"
