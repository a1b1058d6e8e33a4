#!/usr/bin/env bash
# Makes sure a MariaDB answers on 127.0.0.1:3307 (starts a private one under .mariadb/ when none
# does), with the user welririx. With --load it (re)loads db/schema.sql.
set -euo pipefail
cd "$(dirname "$0")/.."
PORT=3307
export PATH="$PATH:/usr/sbin:/sbin"
DATA="$PWD/.mariadb"
ping_db() { mariadb-admin --protocol=TCP -h127.0.0.1 -P$PORT -uwelririx -pwelririx ping >/dev/null 2>&1; }
if ! ping_db; then
  if [ ! -d "$DATA/mysql" ]; then
    mkdir -p "$DATA"
    mariadb-install-db --no-defaults --datadir="$DATA/data" --user="$(id -un)" --auth-root-authentication-method=normal >/dev/null
    touch "$DATA/mysql"
  fi
  mariadbd --no-defaults --datadir="$DATA/data" --socket="$DATA/mysqld.sock" --pid-file="$DATA/mysqld.pid" \
    --bind-address=127.0.0.1 --port=$PORT --skip-name-resolve --lower-case-table-names=1 --user="$(id -un)" \
    --log-error="$DATA/error.log" >/dev/null 2>&1 &
  for i in $(seq 1 60); do
    if mariadb-admin --socket="$DATA/mysqld.sock" -uroot ping >/dev/null 2>&1; then break; fi
    sleep 1
  done
  mariadb --socket="$DATA/mysqld.sock" -uroot -e "CREATE USER IF NOT EXISTS 'welririx'@'%' IDENTIFIED BY 'welririx'; GRANT ALL ON *.* TO 'welririx'@'%'; FLUSH PRIVILEGES;"
  ping_db || { echo "MariaDB did not start; see $DATA/error.log" >&2; exit 1; }
fi
if [ "${1:-}" = "--load" ]; then
  mariadb --protocol=TCP -h127.0.0.1 -P$PORT -uwelririx -pwelririx < db/schema.sql
fi
