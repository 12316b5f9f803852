#!/bin/bash
# Starts PostgreSQL and creates the employeemanage role and database (loading db/schema.sql
# into a newly created database only). Idempotent; run as root.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
db=employeemanage

service postgresql start >/dev/null
for i in $(seq 1 100); do
    pg_isready -q -h localhost -p 5432 && break
    sleep 0.2
done
pg_isready -q -h localhost -p 5432 || { echo "postgresql does not accept connections" >&2; exit 1; }

pg() { su postgres -c "psql -X -q -v ON_ERROR_STOP=1 -tA $*"; }

if [ "$(pg "-c \"SELECT 1 FROM pg_roles WHERE rolname='$db'\"")" != "1" ]; then
    pg "-c \"CREATE ROLE $db LOGIN PASSWORD '$db'\""
fi
if [ "$(pg "-c \"SELECT 1 FROM pg_database WHERE datname='$db'\"")" != "1" ]; then
    pg "-c \"CREATE DATABASE $db OWNER $db\""
    pg "-c \"ALTER DATABASE $db SET DateStyle = 'ISO, MDY'\""
    PGPASSWORD=$db psql -X -q -v ON_ERROR_STOP=1 -h localhost -U $db -d $db -f "$here/schema.sql" >/dev/null
fi
echo "database $db ready"
