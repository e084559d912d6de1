#!/usr/bin/env bash
# BelsaTra: build, start and test the site.
#   bash scripts/site.sh start   install what is missing, build, start MariaDB (schema and seed loaded),
#                                fastcgi-mono-server4 and nginx; prints the URL
#   bash scripts/site.sh test    start as above, run the tests against the site, stop what it started
#   bash scripts/site.sh stop    stop what start started
# Settings: BELSATRA_PORT (default 8080), BELSATRA_RUN (default /tmp/belsatra-$BELSATRA_PORT)
set -euo pipefail

TOP=$(cd "$(dirname "$0")/.." && pwd)
export BELSATRA_PORT=${BELSATRA_PORT:-8080}
export BELSATRA_RUN=${BELSATRA_RUN:-/tmp/belsatra-$BELSATRA_PORT}
export BELSATRA_ROOT=$TOP/src
export BELSATRA_USER=$(id -un)
export BELSATRA_URL=http://127.0.0.1:$BELSATRA_PORT
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo

install_missing() {
    local need=""
    command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
    command -v nginx >/dev/null || need="$need nginx-light"
    command -v mariadbd >/dev/null || need="$need mariadb-server"
    command -v curl >/dev/null || need="$need curl"
    command -v envsubst >/dev/null || need="$need gettext-base"
    if [ -n "$need" ]; then
        $SUDO apt-get update -qq
        DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq $need >/dev/null
    fi
}

build() {
    dotnet build "$TOP/src/BelsaTra.csproj" -nologo -v q
}

start_db() {
    # a MariaDB server of the site's own, with SQL Server's case-insensitive names
    local sock="$BELSATRA_RUN/mariadb.sock"
    if [ ! -d "$BELSATRA_RUN/mariadb/mysql" ]; then
        mariadb-install-db --datadir="$BELSATRA_RUN/mariadb" --user="$BELSATRA_USER" --skip-test-db >/dev/null
    fi
    nohup mariadbd --no-defaults --datadir="$BELSATRA_RUN/mariadb" --socket="$sock" --pid-file="$BELSATRA_RUN/mariadb.pid" \
        --bind-address=127.0.0.1 --port=3306 --lower-case-table-names=1 \
        --user="$BELSATRA_USER" --log-error="$BELSATRA_RUN/mariadb.log" --expire-logs-days=0 >/dev/null 2>&1 &
    for _ in $(seq 1 60); do mariadb-admin --socket="$sock" ping >/dev/null 2>&1 && break; sleep 1; done
    mariadb --socket="$sock" < "$TOP/db/schema.sql"
    mariadb --socket="$sock" belsatra < "$TOP/db/seed.sql"
}

start_site() {
    envsubst '${BELSATRA_PORT} ${BELSATRA_ROOT} ${BELSATRA_RUN} ${BELSATRA_USER}' \
        < "$TOP/deploy/nginx.conf" > "$BELSATRA_RUN/nginx.conf"
    rm -f "$BELSATRA_RUN/fastcgi.sock"
    nohup fastcgi-mono-server4 --applications=/:"$BELSATRA_ROOT" --socket=unix:"$BELSATRA_RUN/fastcgi.sock" \
        --printlog --loglevels=Standard > "$BELSATRA_RUN/fastcgi.log" 2>&1 &
    echo $! > "$BELSATRA_RUN/fastcgi.pid"
    nginx -c "$BELSATRA_RUN/nginx.conf" -p "$BELSATRA_RUN" 2>/dev/null
    for _ in $(seq 1 120); do
        curl -s -o /dev/null -X POST -H 'Content-Type: application/json' -d '{"psSessionID":"AppDefLanguage"}' \
            "$BELSATRA_URL/WebServices/WSHelper.asmx/getSession" -w '%{http_code}' | grep -q 200 && return 0
        sleep 1
    done
    echo "the site did not answer; see $BELSATRA_RUN/fastcgi.log" >&2
    return 1
}

start() {
    install_missing
    build
    stop
    mkdir -p "$BELSATRA_RUN"
    start_db
    start_site
    echo "BelsaTra is at $BELSATRA_URL/Default.aspx"
}

stop_site() {
    [ -f "$BELSATRA_RUN/nginx.pid" ] && nginx -c "$BELSATRA_RUN/nginx.conf" -p "$BELSATRA_RUN" -s stop 2>/dev/null || true
    [ -f "$BELSATRA_RUN/fastcgi.pid" ] && kill "$(cat "$BELSATRA_RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$BELSATRA_RUN/fastcgi.pid" "$BELSATRA_RUN/nginx.pid"
}

stop() {
    stop_site
    mariadb-admin --socket="$BELSATRA_RUN/mariadb.sock" shutdown 2>/dev/null || true
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    test)
        start
        status=0
        dotnet test "$TOP/tests/BelsaTra.Tests" -nologo || status=$?
        stop
        exit $status ;;
    *) echo "usage: $0 start|test|stop" >&2; exit 2 ;;
esac
