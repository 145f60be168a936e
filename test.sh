#!/usr/bin/env bash
# Installs what is missing, starts the private database, loads a fresh test database and runs
# every test under Xvfb.
set -e
source "$(dirname "$0")/setup.sh"
ensure_packages
db_start
db_load workspace_test fresh
cd "$ROOT"
dotnet build WorkSpace.sln -nologo -v q
webapi_start 54331 workspace_test
xvfb-run -a dotnet test WorkSpace.sln --no-build -nologo --blame-hang-timeout 5m
