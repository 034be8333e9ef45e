#!/usr/bin/env bash
# Builds everything and runs all the tests: starts a MariaDB of its own, makes database RENRILIACargo
# in it from db/, runs the xunit tests on an Xvfb display of their own, and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."

# A MariaDB of its own for the tests, in a fresh folder, on a port that is free here: a server elsewhere
# (another mount namespace, the same network) can hold 3306 while this machine's socket shows none.
export PATH="$PATH:/usr/sbin:/sbin"
# In /tmp: the server runs as user mysql, and a socket path must stay short.
db=$(mktemp -d /tmp/renrilia-db.XXXXXX)
xdir=$(mktemp -d)
dbpid=""
xvfb=""
trap 'kill $xvfb $dbpid 2>/dev/null; wait $dbpid 2>/dev/null; rm -rf "$xdir" "$db"' EXIT
# Ends a run that cannot reach the tests: shows the logs it is given and counts the run as failed.
give_up() {
  cat "$@"
  echo "0 passed, 1 failed"
  exit 1
}
dbuser=()
[ "$(id -u)" -eq 0 ] && chown mysql: "$db" && dbuser=(--user=mysql)
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
dbopts=(--no-defaults --datadir="$db/data" --tmpdir="$db" "${dbuser[@]}" --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci)
mariadb-install-db "${dbopts[@]}" --auth-root-authentication-method=normal >"$db/install.log" 2>&1 || give_up "$db/install.log"
mariadbd "${dbopts[@]}" --socket="$db/sock" --port="$port" --bind-address=127.0.0.1 --pid-file="$db/pid" --log-error="$db/err.log" >"$db/out.log" 2>&1 &
dbpid=$!
# The clients (db/setup.sh among them) read $MYSQL_HOME/my.cnf after this machine's own settings.
printf '[client]\nsocket=%s\n' "$db/sock" >"$db/my.cnf"
export MYSQL_HOME="$db" RENRILIA_TEST_DB_PORT="$port"
for _ in $(seq 1 60); do
  mariadb-admin -uroot ping >/dev/null 2>&1 && break
  kill -0 $dbpid 2>/dev/null || break
  sleep 1
done
if ! mariadb-admin -uroot ping >/dev/null 2>&1; then
  echo "MariaDB for the tests did not start. Its log:"
  give_up "$db/out.log" "$db/err.log"
fi
echo "Tests use MariaDB on 127.0.0.1:$port"
bash db/setup.sh || exit 1
rm -rf tests/TestResults
export MONO_IOMAP=all
# A build node left from an earlier run keeps that run's environment (its DISPLAY among it).
export MSBUILDDISABLENODEREUSE=1

# An X server of our own: Xvfb picks a free display itself and names it on fd 3 once it takes clients.
# It is used once an X connection setup on it is answered with success (the abstract socket first, as Xlib does).
# -noreset: without it Xvfb resets when its last client leaves, and refuses a connection made meanwhile
# (the test process then finds no display; seen here as 27 of 30 tests failing, about one run in six).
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
for attempt in 1 2 3; do
  : >"$xdir/display"
  Xvfb -displayfd 3 -screen 0 1024x768x24 -nolisten tcp -noreset 3>"$xdir/display" 2>"$xdir/log" &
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
[ -n "$n" ] || give_up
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
