#!/usr/bin/env bash
# Builds the stand-in for the Access, SQL Server and MySQL ODBC drivers (accessodbc.c, on Debian's SQLite
# ODBC driver) and registers it with unixODBC under those drivers' names, which the thumbnail cache asks for.
# Needs gcc, unixodbc and libsqliteodbc; run as root.
set -euo pipefail
cd "$(dirname "$0")"
sDriverDir=/usr/lib/$(gcc -dumpmachine)/odbc
gcc -shared -fPIC -o /usr/local/lib/libaccessodbc.so accessodbc.c -Wl,--no-as-needed \
    -L"$sDriverDir" -l:libsqlite3odbc.so -Wl,-rpath,"$sDriverDir" -ldl
for sName in "Microsoft Access Driver (*.mdb)" "SQL Server" "MySQL ODBC 5.1 Driver"; do
  if ! odbcinst -q -d -n "$sName" >/dev/null 2>&1; then
    printf '[%s]\nDescription=%s stand-in on SQLite (stubs/odbc)\nDriver=/usr/local/lib/libaccessodbc.so\n' "$sName" "$sName" > /tmp/accessodbc.ini
    odbcinst -i -d -f /tmp/accessodbc.ini
  fi
done
