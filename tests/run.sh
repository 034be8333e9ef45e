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
# It is used once an X connection setup on it is answered with success (the abstract socket first, as Xlib does).
x_answers() {
  python3 - "$1" <<'EOF'
import socket, struct, sys
for address in ('\0/tmp/.X11-unix/X' + sys.argv[1], '/tmp/.X11-unix/X' + sys.argv[1]):
    try:
        s = socket.socket(socket.AF_UNIX)
        s.settimeout(5)
        s.connect(address)
    except OSError:
        continue
    s.sendall(struct.pack('<BxHHHHxx', ord('l'), 11, 0, 0, 0))
    sys.exit(0 if s.recv(1) == b'\1' else 1)
sys.exit(1)
EOF
}
xdir=$(mktemp -d)
xvfb=""
trap 'kill $xvfb 2>/dev/null; rm -rf "$xdir"' EXIT
for attempt in 1 2 3; do
  : >"$xdir/display"
  Xvfb -displayfd 3 -screen 0 1024x768x24 -nolisten tcp 3>"$xdir/display" 2>"$xdir/log" &
  xvfb=$!
  for _ in $(seq 1 100); do
    [ -s "$xdir/display" ] && break
    kill -0 $xvfb 2>/dev/null || break
    sleep 0.1
  done
  n=$(tr -dc 0-9 <"$xdir/display")
  [ -n "$n" ] && x_answers "$n" && break
  echo "Xvfb did not answer (attempt $attempt):"
  cat "$xdir/log"
  kill $xvfb 2>/dev/null
  n=""
done
if [ -z "$n" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
export DISPLAY=:$n
echo "Tests run on display $DISPLAY"
dotnet test tests/Tests.csproj -nodeReuse:false --logger "trx;LogFileName=results.trx" --results-directory tests/TestResults
status=$?
trx=tests/TestResults/results.trx
if grep -q 'Could not open display' "$trx" 2>/dev/null; then
  echo "The tests could not reach $DISPLAY; Xvfb $(kill -0 $xvfb 2>/dev/null && echo runs || echo has ended). Its log:"
  cat "$xdir/log"
fi
if [ -f "$trx" ]; then
  passed=$(grep -o 'passed="[0-9]*"' "$trx" | head -n 1 | tr -dc 0-9)
  failed=$(grep -o 'failed="[0-9]*"' "$trx" | head -n 1 | tr -dc 0-9)
  echo "${passed:-0} passed, ${failed:-0} failed"
else
  echo "0 passed, 1 failed"
  [ "$status" -ne 0 ] || status=1
fi
exit $status
