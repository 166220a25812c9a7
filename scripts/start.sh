#!/bin/bash
# Installs what is missing, starts PostgreSQL, creates the database when missing, builds and serves the web root
# on http://127.0.0.1:PORT/ (8080 unless given).
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build stubs/host/host.csproj
exec mono web/bin/host.exe web "${1:-8080}"
