#!/usr/bin/env bash
# Runs the start (example/): the batch task that creates and sends the due correspondence.
# The schema is loaded when the database has none yet; its data is left as it is.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
scripts/db.sh
mariadb --protocol=TCP -h127.0.0.1 -P3307 -uwelririx -pwelririx -e "USE CORE_CORRESPONDENCE" 2>/dev/null || scripts/db.sh --load
dotnet build example/Welririx.Correspondence.Example.csproj -c Release -nologo -v q
mono example/bin/Release/net48/Welririx.Correspondence.Example.exe "$@"
