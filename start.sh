#!/usr/bin/env bash
# ./start.sh [login [object-id object-type]]: starts the database (keeping its data), builds and runs the workspace.
# The database keeps running afterwards, so that its data can be changed between runs.
set -e
source "$(dirname "$0")/setup.sh"
ensure_packages
db_start
STARTED_DB=0
db_load workspace
cd "$ROOT"
dotnet build src/WorkSpace.csproj -nologo -v q
dotnet build stubs/WebApi/WebApi.csproj -nologo -v q
webapi_start 54330 workspace
if [ -n "$DISPLAY" ]; then mono src/bin/Debug/net48/WorkSpace.exe "$@"
else xvfb-run -a mono src/bin/Debug/net48/WorkSpace.exe "$@"; fi
