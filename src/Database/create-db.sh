#!/bin/sh
# Creates the EVSARA database on the local PostgreSQL if it is missing: role evsara (password evsara),
# database evsara (or $EVSARA_DB) owned by it, then schema.sql and data.sql run as that role over localhost.
# Usage: create-db.sh [--recreate]   (--recreate drops and rebuilds the database). Run as root or postgres.
set -eu
export PGOPTIONS="-c client_min_messages=warning"

DIR=$(cd "$(dirname "$0")" && pwd)
DB=${EVSARA_DB:-evsara}
ROLE=evsara
PASSWORD=evsara
RECREATE=0
for arg in "$@"; do
  case "$arg" in
    --recreate) RECREATE=1 ;;
    *) echo "usage: $0 [--recreate]" >&2; exit 2 ;;
  esac
done

# psql as the postgres superuser (peer authentication over the local socket)
as_postgres() {
  if [ "$(id -un)" = postgres ]; then
    (cd / && psql -X -q -v ON_ERROR_STOP=1 "$@")
  elif command -v runuser >/dev/null 2>&1; then
    (cd / && runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 "$@")
  else
    (cd / && su -s /bin/sh -c 'psql -X -q -v ON_ERROR_STOP=1 "$@"' postgres -- sh "$@")
  fi
}

# psql as the evsara role over TCP (password authentication, as the program connects)
as_evsara() {
  PGPASSWORD="$PASSWORD" psql -X -q -v ON_ERROR_STOP=1 -h localhost -U "$ROLE" "$@"
}

if ! as_postgres -tAc "select 1" >/dev/null 2>&1; then
  echo "PostgreSQL is not reachable; start it first (service postgresql start)." >&2
  exit 1
fi

if [ "$(as_postgres -tAc "select 1 from pg_roles where rolname = '$ROLE'")" != 1 ]; then
  as_postgres -c "create role $ROLE login password '$PASSWORD'"
fi

if ! as_evsara -d postgres -tAc "select 1" >/dev/null 2>&1; then
  echo "cannot log in as $ROLE on localhost; pg_hba.conf needs a 'host all all 127.0.0.1/32 scram-sha-256' (or md5) line." >&2
  exit 1
fi

if [ "$RECREATE" = 1 ]; then
  as_postgres -c "drop database if exists $DB with (force)"
fi

if [ "$(as_postgres -tAc "select 1 from pg_database where datname = '$DB'")" = 1 ]; then
  echo "database $DB exists; nothing to do (use --recreate to rebuild it)"
  exit 0
fi

as_postgres -c "create database $DB owner $ROLE encoding 'UTF8' template template0"
if ! as_evsara -d "$DB" -f "$DIR/schema.sql" || ! as_evsara -d "$DB" -f "$DIR/data.sql"; then
  echo "creating the database failed; dropping the half-built database $DB" >&2
  as_postgres -c "drop database if exists $DB with (force)"
  exit 1
fi
echo "database $DB created"
