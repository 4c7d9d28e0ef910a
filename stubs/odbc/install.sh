#!/usr/bin/env bash
# Builds the stand-in for the Access, SQL Server and MySQL ODBC drivers (accessodbc.c, on Debian's SQLite
# ODBC driver) and registers it with unixODBC under those drivers' names, which the thumbnail cache asks for.
# The library and the driver list are written beside their places and moved into them, so that a driver in
# use meanwhile is always found whole. Needs gcc, unixodbc and libsqliteodbc; run as root.
set -euo pipefail
cd "$(dirname "$0")"
sDriverDir=/usr/lib/$(gcc -dumpmachine)/odbc
sLibrary=/usr/local/lib/libaccessodbc.so
sTemp=$(mktemp "$sLibrary.XXXXXX")
trap 'rm -f "$sTemp"' EXIT
gcc -shared -fPIC -o "$sTemp" accessodbc.c -Wl,--no-as-needed \
    -L"$sDriverDir" -l:libsqlite3odbc.so -Wl,-rpath,"$sDriverDir" -ldl
chmod 755 "$sTemp"
mv -f "$sTemp" "$sLibrary"
sIni=$(odbcinst -j | sed -n 's/^DRIVERS\.*: //p')
for sName in "Microsoft Access Driver (*.mdb)" "SQL Server" "MySQL ODBC 5.1 Driver"; do
  if ! odbcinst -q -d -n "$sName" >/dev/null 2>&1; then
    sTemp=$(mktemp "$sIni.XXXXXX")
    [ ! -e "$sIni" ] || cp -p "$sIni" "$sTemp"
    chmod 644 "$sTemp"
    printf '[%s]\nDescription=%s stand-in on SQLite (stubs/odbc)\nDriver=%s\n' "$sName" "$sName" "$sLibrary" > /tmp/accessodbc.ini
    ODBCSYSINI=$(dirname "$sIni") ODBCINSTINI=$(basename "$sTemp") odbcinst -i -d -f /tmp/accessodbc.ini
    mv -f "$sTemp" "$sIni"
  fi
done
