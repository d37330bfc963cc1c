#!/bin/sh
# 在 127.0.0.1:3307 启动本项目自己的 MariaDB（数据在 db/data，已在运行则不再启动），
# 再建一个新的 demo 库，载入 schema.sql 与 sample.sql。
set -e
DB=$(cd "$(dirname "$0")" && pwd)
DIR="$DB/data"
SOCK="$DIR.sock"
if ! mariadb-admin --socket="$SOCK" ping >/dev/null 2>&1; then
  [ -d "$DIR/mysql" ] || mariadb-install-db --user=root --datadir="$DIR" >/dev/null
  mariadbd --user=root --datadir="$DIR" --socket="$SOCK" --port=3307 --bind-address=127.0.0.1 --log-error="$DIR.err" >/dev/null 2>&1 &
  for i in $(seq 60); do mariadb-admin --socket="$SOCK" ping >/dev/null 2>&1 && break; sleep 0.5; done
fi
# 字符串里的反斜杠与 SQL Server 一样是普通字符（App.config 的连接串相应有 NoBackslashEscapes=true）
mariadb --socket="$SOCK" -e "SET GLOBAL sql_mode=CONCAT(@@GLOBAL.sql_mode, ',NO_BACKSLASH_ESCAPES'); DROP DATABASE IF EXISTS demo; CREATE DATABASE demo CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS app@'127.0.0.1' IDENTIFIED BY 'app'; GRANT ALL ON demo.* TO app@'127.0.0.1';"
mariadb --socket="$SOCK" --default-character-set=utf8mb4 demo < "$DB/schema.sql"
mariadb --socket="$SOCK" --default-character-set=utf8mb4 demo < "$DB/sample.sql"
