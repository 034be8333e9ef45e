#!/usr/bin/env bash
# Builds everything and runs all the tests: starts MariaDB if needed, makes database RENRILIACargo
# afresh from db/, runs the xunit tests on an Xvfb display of their own, and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
bash db/start.sh || exit 1
bash db/setup.sh || exit 1
rm -rf tests/TestResults
export MONO_IOMAP=all
# A build node left from an earlier run keeps that run's environment (its DISPLAY among it).
export MSBUILDDISABLENODEREUSE=1

# An X server of our own: Xvfb picks a free display itself and names it on fd 3 once it takes clients.
xdir=$(mktemp -d)
Xvfb -displayfd 3 -screen 0 1024x768x24 -nolisten tcp 3>"$xdir/display" 2>"$xdir/log" &
xvfb=$!
trap 'kill $xvfb 2>/dev/null; rm -rf "$xdir"' EXIT
for _ in $(seq 1 100); do
  [ -s "$xdir/display" ] && break
  kill -0 $xvfb 2>/dev/null || break
  sleep 0.1
done
if [ ! -s "$xdir/display" ]; then
  echo "Xvfb did not start:"
  cat "$xdir/log"
  echo "0 passed, 1 failed"
  exit 1
fi
export DISPLAY=:$(tr -dc 0-9 <"$xdir/display")
echo "Tests run on display $DISPLAY"
dotnet test tests/Tests.csproj -nodeReuse:false --logger "trx;LogFileName=results.trx" --results-directory tests/TestResults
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
