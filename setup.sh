#!/usr/bin/env bash
# Shared by test.sh and start.sh (sourced): installs what is missing, starts a private PostgreSQL
# cluster on 127.0.0.1 and loads a database. Stops on exit only what it started itself.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
PGBIN=/usr/lib/postgresql/15/bin
PGPORT=54329
PGDATA="$ROOT/.pgdata"
STARTED_DB=0
WEBAPI_PID=
export MONO_IOMAP=all

ensure_packages() {
    local missing=()
    command -v mono >/dev/null && command -v mcs >/dev/null || missing+=(mono-devel)
    [ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || missing+=(libgdiplus)
    command -v xvfb-run >/dev/null || missing+=(xvfb)
    command -v xauth >/dev/null || missing+=(xauth)
    [ -x "$PGBIN/pg_ctl" ] || missing+=(postgresql)
    if [ ${#missing[@]} -gt 0 ]; then
        echo "Installing ${missing[*]}"
        apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}" || return 1
    fi
}

as_postgres() {
    if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

db_start() {
    if [ ! -f "$PGDATA/PG_VERSION" ]; then
        mkdir -p "$PGDATA" && [ "$(id -u)" = 0 ] && chown postgres "$PGDATA"
        as_postgres "$PGBIN/initdb" -D "$PGDATA" -A trust -U postgres -E UTF8 >/dev/null || return 1
    fi
    if ! as_postgres "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
        as_postgres "$PGBIN/pg_ctl" -D "$PGDATA" -w -l "$PGDATA/server.log" \
            -o "-p $PGPORT -c listen_addresses=127.0.0.1 -k $PGDATA" start >/dev/null || return 1
        STARTED_DB=1
    fi
}

# db_load NAME [fresh]: creates database NAME with the stand-in's script and db/schema.sql;
# with "fresh" an existing one is dropped first, else an existing one is kept as it is.
db_load() {
    local psql=("$PGBIN/psql" -h 127.0.0.1 -p "$PGPORT" -U postgres -v ON_ERROR_STOP=1 -q)
    if [ "$2" = fresh ]; then "${psql[@]}" -d postgres -c "DROP DATABASE IF EXISTS $1" || return 1; fi
    if [ -z "$("${psql[@]}" -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='$1'")" ]; then
        "${psql[@]}" -d postgres -c "CREATE DATABASE $1" || return 1
        for f in "$ROOT"/stubs/SqlServer/*.sql "$ROOT/db/schema.sql"; do
            "${psql[@]}" -d "$1" -f "$f" || return 1
        done
    fi
}

# webapi_start PORT DATABASE: the web API stand-in on 127.0.0.1:PORT reading DATABASE, unless one
# already listens there (stubs/WebApi must be built).
webapi_start() {
    (echo >"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
    mono "$ROOT/stubs/WebApi/bin/Debug/net48/WebApi.exe" "http://127.0.0.1:$1/" \
        "Host=127.0.0.1;Port=$PGPORT;Username=postgres;Database=$2" >/dev/null &
    WEBAPI_PID=$!
    for _ in $(seq 50); do (echo >"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0; sleep 0.2; done
    echo "The web API stand-in did not start" >&2; return 1
}

cleanup() {
    if [ -n "$WEBAPI_PID" ]; then kill "$WEBAPI_PID" 2>/dev/null; fi
    if [ "$STARTED_DB" = 1 ]; then as_postgres "$PGBIN/pg_ctl" -D "$PGDATA" -m fast stop >/dev/null; fi
}
trap cleanup EXIT
