#!/usr/bin/env bash
# Starts MariaDB on this machine when it is not running (no systemd needed), and waits for it.
set -euo pipefail
if mariadb-admin -uroot ping >/dev/null 2>&1; then
  exit 0
fi
mkdir -p /run/mysqld
chown mysql:mysql /run/mysqld
(setsid mysqld_safe --skip-syslog --log-error=/tmp/mysqld.log >/dev/null 2>&1 &)
for _ in $(seq 1 60); do
  if mariadb-admin -uroot ping >/dev/null 2>&1; then
    exit 0
  fi
  sleep 1
done
echo "MariaDB did not start; /tmp/mysqld.log:" >&2
tail -n 20 /tmp/mysqld.log >&2
exit 1
