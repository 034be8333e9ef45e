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

# An X server of our own on a free display, used once it answers.
n=90
while [ -e /tmp/.X$n-lock ] || [ -e /tmp/.X11-unix/X$n ]; do n=$((n + 1)); done
Xvfb :$n -screen 0 1024x768x24 -nolisten tcp >/tmp/xvfb-tests.log 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null' EXIT
for _ in $(seq 1 50); do
  DISPLAY=:$n xdotool getdisplaygeometry >/dev/null 2>&1 && break
  sleep 0.2
done
DISPLAY=:$n dotnet test tests/Tests.csproj -nodeReuse:false --logger "trx;LogFileName=results.trx" --results-directory tests/TestResults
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
