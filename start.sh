#!/usr/bin/env bash
# Installs what is missing, builds, prepares the database and serves the site on http://localhost:8080/ (run as root).
set -e
cd "$(dirname "$0")"

dpkg -s mono-complete mono-fastcgi-server4 nginx-light postgresql > /dev/null 2>&1 || {
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light postgresql
}

dotnet build src/UI.tsbPayAttPaidFrom

service postgresql start
db() { runuser -u postgres -- psql -tAc "$1"; }
[ "$(db "SELECT 1 FROM pg_roles WHERE rolname = 'tsbpay'")" = 1 ] || db "CREATE ROLE tsbpay LOGIN PASSWORD 'tsbpay'"
[ "$(db "SELECT 1 FROM pg_database WHERE datname = 'tsbpay'")" = 1 ] || db "CREATE DATABASE tsbpay OWNER tsbpay"
PGPASSWORD=tsbpay psql -h localhost -U tsbpay -d tsbpay -v ON_ERROR_STOP=1 -f src/DB.tsbPayAttPaidFrom/tsbPayAttPaidFrom.sql

nginx -p "$PWD" -c "$PWD/nginx.conf"
exec fastcgi-mono-server4 /applications=/:src/UI.tsbPayAttPaidFrom /socket=tcp:127.0.0.1:9000
