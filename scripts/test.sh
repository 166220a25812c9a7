#!/bin/bash
# Installs what is missing, prepares the database, builds and runs the tests.
set -e
cd "$(dirname "$0")/.."
GX_DB=intranet_test bash scripts/setup.sh
dotnet build stubs/host/host.csproj
dotnet test tests/Tests.csproj
