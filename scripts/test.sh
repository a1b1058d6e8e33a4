#!/usr/bin/env bash
# Builds the solution and runs all tests under mono against the MariaDB of scripts/db.sh.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
scripts/db.sh --load
dotnet build Correspondence.slnx -c Release -nologo -v q
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
set +e
mono "$RUNNER" tests/bin/Release/net48/Welririx.Core.Correspondence.Tests.dll "$@" | tee /tmp/welririx-tests.log
rc=${PIPESTATUS[0]}
set -e
scripts/db.sh --load   # leave the database empty, as the example expects it
# The plain closing line: N passed, N failed, N skipped.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/welririx-tests.log |
  awk '{ t+=$1; e+=$2; f+=$3; s+=$4 } END { printf "tests: %d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }'
exit $rc
