/*
 * Stand-in for the Microsoft Access ODBC driver ("Microsoft Access Driver (*.mdb)"), which the
 * thumbnail cache (013 ThumbnailCache) opens its "<database>_cache" file with. That driver does not
 * exist on Linux; the stand-in engine keeps the cache as an SQLite file, so this driver hands
 * everything on to Debian's SQLite ODBC driver (libsqliteodbc). Only the connection string
 * differs: the Access driver names the file by "Dbq", with backslashes, where the SQLite driver
 * reads "Database". SQLDriverConnect rewrites that one key, and SQLColAttribute answers a column's
 * ODBC 2 type (SQL_COLUMN_TYPE, which Mono's reader asks for) with its concise type, as the Access
 * driver does, so that an image column reads back as bytes; every other ODBC function is the
 * SQLite driver's own, found through this library's dependency on it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <strings.h>

typedef short (*ColAttributeFn)(void *, unsigned short, unsigned short, void *, short, short *, long *);
typedef short (*DriverConnectFn)(void *, void *, char *, short, char *, short, short *, unsigned short);

/* The SQLite driver's own function of that name (its library is loaded once). */
static void *SQLiteFunction(const char *psName)
{
    static void *poLibrary;
    if (poLibrary == NULL)
        poLibrary = dlopen("libsqlite3odbc.so", RTLD_LAZY);
    return dlsym(poLibrary, psName);
}

short SQLDriverConnect(void *hdbc, void *hwnd, char *psIn, short iInLen, char *psOut,
                       short iOutMax, short *piOutLen, unsigned short iCompletion)
{
    char sConn[4096];
    char *s;
    size_t iLen = (iInLen < 0) ? strlen(psIn) : (size_t)iInLen;
    static DriverConnectFn fnConnect;

    if (fnConnect == NULL)
        fnConnect = (DriverConnectFn)SQLiteFunction("SQLDriverConnect");
    /* Room is kept for the five characters that "Database=" adds to "Dbq=". */
    if (iLen >= sizeof(sConn) - 5)
        iLen = sizeof(sConn) - 6;
    memcpy(sConn, psIn, iLen);
    sConn[iLen] = '\0';
    /* "Dbq=" becomes "Database=" and the file's backslashes slashes. */
    for (s = sConn; (s = strcasestr(s, "dbq=")) != NULL; s++)
    {
        if (s == sConn || s[-1] == ';')
        {
            char *e;
            memmove(s + 9, s + 4, strlen(s + 4) + 1);
            memcpy(s, "Database=", 9);
            for (e = s + 9; *e && *e != ';'; e++)
                if (*e == '\\')
                    *e = '/';
            break;
        }
    }
    return fnConnect(hdbc, hwnd, sConn, -3 /* SQL_NTS */, psOut, iOutMax, piOutLen, iCompletion);
}

short SQLColAttribute(void *hstmt, unsigned short iColumn, unsigned short iField, void *pValue,
                      short iBufferLen, short *piStringLen, long *piNumeric)
{
    static ColAttributeFn fnColAttribute;

    if (fnColAttribute == NULL)
        fnColAttribute = (ColAttributeFn)SQLiteFunction("SQLColAttribute");

    /* SQL_COLUMN_TYPE (2) is SQL_DESC_CONCISE_TYPE (1002). */
    return fnColAttribute(hstmt, iColumn, iField == 2 ? 1002 : iField, pValue, iBufferLen, piStringLen, piNumeric);
}
