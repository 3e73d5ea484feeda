#!/usr/bin/env bash
# bash run.sh test: builds and runs the tests. bash run.sh start: starts the program on $DISPLAY.
# Each first installs what is missing (Debian packages), then starts what the program needs on
# 127.0.0.1 and stops it at the end: MariaDB on port 13306 (a data folder of its own, with
# src/schema.sql and the stand-ins stubs/getdate.sql and stubs/customer.sql) in place of SQL Server,
# and stubs/WebServices on port 18080 in place of the address-search and pricing services.
set -euo pipefail
cd "$(dirname "$0")"
mode=${1:-}
case "$mode" in
    test) ;;
    start) [ -n "${DISPLAY:-}" ] || { echo "run.sh start: no DISPLAY to open the window on" >&2; exit 1; } ;;
    *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac

need=()
for package in mono-devel xvfb xauth mariadb-server fonts-nanum; do
    dpkg -s "$package" >/dev/null 2>&1 || need+=("$package")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi

work=$(mktemp -d)
stop() {
    [ -z "${web_pid:-}" ] || kill "$web_pid" 2>/dev/null || true
    [ -z "${db_pid:-}" ] || { kill "$db_pid" 2>/dev/null; wait "$db_pid" 2>/dev/null; } || true
    rm -rf "$work"
}
trap stop EXIT

mariadb-install-db --no-defaults --datadir="$work/db" --auth-root-authentication-method=normal >/dev/null
mariadbd --no-defaults --datadir="$work/db" --socket="$work/db.sock" --bind-address=127.0.0.1 --port=13306 --user=root >"$work/db.log" 2>&1 &
db_pid=$!
sql() { mariadb --no-defaults --socket="$work/db.sock" -uroot "$@"; }
for _ in $(seq 60); do sql -e "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done
sql -e "CREATE DATABASE evlatec CHARACTER SET utf8mb4; CREATE USER 'evlatec'@'127.0.0.1' IDENTIFIED BY 'evlatec'; GRANT ALL ON evlatec.* TO 'evlatec'@'127.0.0.1';"
cat src/schema.sql stubs/getdate.sql stubs/customer.sql | sql evlatec

dotnet build stubs/WebServices -nologo -v q
mono stubs/WebServices/bin/Debug/net48/WebServices.exe http://127.0.0.1:18080/ &
web_pid=$!
for _ in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/18080) 2>/dev/null && break; sleep 1; done

export LANG=ko_KR.UTF-8 DOTNET_CLI_UI_LANGUAGE=en
if [ "$mode" = test ]; then
    xvfb-run -a dotnet test tests/EVLATEC.Tests
else
    dotnet build src -nologo -v q
    mono src/bin/Debug/net48/EVLATEC.exe
fi
