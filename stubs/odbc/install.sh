#!/usr/bin/env bash
# Builds the stand-in for the Access ODBC driver (accessodbc.c, on Debian's SQLite ODBC driver) and
# registers it with unixODBC under the Access driver's name, which the thumbnail cache asks for.
# Needs gcc, unixodbc and libsqliteodbc; run as root.
set -euo pipefail
cd "$(dirname "$0")"
sDriverDir=/usr/lib/$(gcc -dumpmachine)/odbc
gcc -shared -fPIC -o /usr/local/lib/libaccessodbc.so accessodbc.c -Wl,--no-as-needed \
    -L"$sDriverDir" -l:libsqlite3odbc.so -Wl,-rpath,"$sDriverDir" -ldl
if ! odbcinst -q -d -n "Microsoft Access Driver (*.mdb)" >/dev/null 2>&1; then
  printf '[Microsoft Access Driver (*.mdb)]\nDescription=Access driver stand-in on SQLite (stubs/odbc)\nDriver=/usr/local/lib/libaccessodbc.so\n' > /tmp/accessodbc.ini
  odbcinst -i -d -f /tmp/accessodbc.ini
fi
