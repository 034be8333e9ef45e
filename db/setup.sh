#!/usr/bin/env bash
# Makes database RENRILIACargo from the files beside this script, and the user the settings name.
# Drops an existing RENRILIACargo first. Run as a MariaDB administrator (root over the socket).
set -euo pipefail
cd "$(dirname "$0")"
DB=RENRILIACargo
mariadb -uroot <<SQL
DROP DATABASE IF EXISTS $DB;
CREATE DATABASE $DB CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'renrilia'@'127.0.0.1' IDENTIFIED BY 'renrilia';
CREATE USER IF NOT EXISTS 'renrilia'@'localhost' IDENTIFIED BY 'renrilia';
GRANT ALL PRIVILEGES ON $DB.* TO 'renrilia'@'127.0.0.1';
GRANT ALL PRIVILEGES ON $DB.* TO 'renrilia'@'localhost';
SQL
for f in schema.sql procedures.sql seed.sql; do
  mariadb -uroot --default-character-set=utf8mb4 "$DB" < "$f"
done
echo "database $DB ready"
