#!/usr/bin/env bash
# Builds everything and runs all the tests: starts MariaDB if needed, makes database RENRILIACargo
# afresh from db/, runs the xunit tests under Xvfb, and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
bash db/start.sh || exit 1
bash db/setup.sh || exit 1
rm -rf tests/TestResults
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test tests/Tests.csproj \
  --logger "trx;LogFileName=results.trx" --results-directory tests/TestResults
status=$?
trx=tests/TestResults/results.trx
if [ -f "$trx" ]; then
  passed=$(grep -o 'passed="[0-9]*"' "$trx" | head -n 1 | tr -dc 0-9)
  failed=$(grep -o 'failed="[0-9]*"' "$trx" | head -n 1 | tr -dc 0-9)
  echo "${passed:-0} passed, ${failed:-0} failed"
else
  echo "0 passed, 1 failed"
  [ "$status" -ne 0 ] || status=1
fi
exit $status
