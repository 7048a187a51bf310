#!/usr/bin/env bash
# Starts this machine's PostgreSQL and makes the two databases that the program reaches through
# ODBC (src/App.config): suremsg, the program's own database SUREMSG (src/SUREMSG.sql), and
# sldblib, the stand-in for the IBM i DB2 host (stubs/DB2.sql). A database that is there already
# is kept as it is, with what the program stored.
set -e
cd "$(dirname "$0")/.."
pg_lsclusters -h | grep -q ' online ' || pg_ctlcluster 15 main start
sql() { runuser -u postgres -- psql -qAtX -v ON_ERROR_STOP=1 -c "$1"; }
make_db() {
	[ -n "$(sql "SELECT 1 FROM pg_roles WHERE rolname = '$1'")" ] || sql "CREATE ROLE $1 LOGIN PASSWORD '$1'"
	[ -z "$(sql "SELECT 1 FROM pg_database WHERE datname = '$2'")" ] || return 0
	sql "CREATE DATABASE $2 OWNER $1 ENCODING 'UTF8' TEMPLATE template0"
	PGPASSWORD=$1 psql -qX -v ON_ERROR_STOP=1 -h localhost -U "$1" -d "$2" -f "$3"
}
make_db suremsg suremsg src/SUREMSG.sql
make_db smllis sldblib stubs/DB2.sql
