#!/usr/bin/env bash
# Creates a Firebird database from the schema files beside this script, in their order.
# Usage: db/create.sh /path/to/file.fdb   (Firebird on 127.0.0.1; SYSDBA's password from
# ISC_PASSWORD or /etc/firebird/3.0/SYSDBA.password). An existing file is replaced.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
db=$1
if [ -z "${ISC_PASSWORD:-}" ] && [ -r /etc/firebird/3.0/SYSDBA.password ]; then
  . /etc/firebird/3.0/SYSDBA.password
fi
mkdir -p "$(dirname "$db")"
chmod 777 "$(dirname "$db")" 2>/dev/null || true
rm -f "$db"
{
  echo "SET SQL DIALECT 3;"
  echo "CREATE DATABASE '127.0.0.1:$db' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD' DEFAULT CHARACTER SET UTF8;"
  cat "$here"/[0-9]*.sql
} | isql-fb -q -b -u SYSDBA -p "$ISC_PASSWORD"
