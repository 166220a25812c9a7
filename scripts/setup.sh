#!/bin/bash
# Installs what is missing (Mono), starts PostgreSQL, creates the role and the database from the schema.
set -e
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || [ ! -d /usr/lib/mono/4.8-api ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete >/dev/null
fi
pg_ctlcluster 15 main start 2>/dev/null || true
until pg_isready -q -h 127.0.0.1; do sleep 1; done
DB=${GX_DB:-intranet}
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='gxuser'\"" | grep -q 1 ||
	su postgres -c "psql -qc \"CREATE ROLE gxuser LOGIN PASSWORD 'gxpass'\""
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='$DB'\"" | grep -q 1 ||
	su postgres -c "psql -qc \"CREATE DATABASE $DB OWNER gxuser\""
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=gxpass psql -q -h 127.0.0.1 -U gxuser -d "$DB" -v ON_ERROR_STOP=1 -f src/schema.sql
