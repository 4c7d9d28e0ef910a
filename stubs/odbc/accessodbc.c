/*
 * Stand-in for the Microsoft Access ODBC driver ("Microsoft Access Driver (*.mdb)") and for the SQL
 * Server and MySQL ones ("SQL Server", "MySQL ODBC 5.1 Driver"), which the thumbnail cache (DMSCache's
 * ThumbnailCache) opens its "<database>_cache" database with. Those drivers do not exist on Linux;
 * the stand-in engine keeps the cache as an SQLite file, so this driver hands everything on to
 * Debian's SQLite ODBC driver (libsqliteodbc). Only the connection string differs: the Access
 * driver names the file by "Dbq", with backslashes, where the SQLite driver reads "Database"; a
 * server's "Server" and "Database" name the file <server folder>/<server>/<database> that the
 * stand-in engine made, its server folder (beside the master database) named by the environment
 * variable IDMS20_SERVER_FOLDER, which the engine sets. SQLDriverConnect rewrites that one key, and
 * SQLColAttribute answers a column's ODBC 2 type (SQL_COLUMN_TYPE, which Mono's reader asks for)
 * with its concise type, as the Access driver does, so that an image column reads back as bytes;
 * every other ODBC function is the SQLite driver's own, found through this library's dependency
 * on it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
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

/* Where the value of a key of the connection string starts (the key at its start or after a ';'),
 * NULL when absent. */
static char *ValueOf(char *psConn, const char *psKey)
{
    char *s;
    for (s = psConn; (s = strcasestr(s, psKey)) != NULL; s++)
        if (s == psConn || s[-1] == ';')
            return s + strlen(psKey);
    return NULL;
}

short SQLDriverConnect(void *hdbc, void *hwnd, char *psIn, short iInLen, char *psOut,
                       short iOutMax, short *piOutLen, unsigned short iCompletion)
{
    char sConn[4096];
    char *s, *sServer;
    size_t iLen = (iInLen < 0) ? strlen(psIn) : (size_t)iInLen;
    static DriverConnectFn fnConnect;

    if (fnConnect == NULL)
        fnConnect = (DriverConnectFn)SQLiteFunction("SQLDriverConnect");
    /* Room is kept for the five characters that "Database=" adds to "Dbq=". */
    if (iLen >= sizeof(sConn) - 5)
        iLen = sizeof(sConn) - 6;
    memcpy(sConn, psIn, iLen);
    sConn[iLen] = '\0';
    if ((s = ValueOf(sConn, "dbq=")) != NULL)
    {
        /* "Dbq=" becomes "Database=". */
        s -= 4;
        memmove(s + 9, s + 4, strlen(s + 4) + 1);
        memcpy(s, "Database=", 9);
        s += 9;
    }
    else if ((sServer = ValueOf(sConn, "server=")) != NULL && (s = ValueOf(sConn, "database=")) != NULL)
    {
        /* The server's folder comes before the database's name, where there is room. */
        char sFolder[1024];
        const char *sRoot = getenv("IDMS20_SERVER_FOLDER");
        int iFolder = snprintf(sFolder, sizeof(sFolder), "%s%s%.*s/", sRoot ? sRoot : "", sRoot ? "/" : "",
                               (int)strcspn(sServer, ";"), sServer);
        if (iFolder > 0 && (size_t)iFolder < sizeof(sFolder) && strlen(sConn) + iFolder < sizeof(sConn))
        {
            memmove(s + iFolder, s, strlen(s) + 1);
            memcpy(s, sFolder, iFolder);
        }
    }
    /* The file's backslashes become slashes. */
    for (; s != NULL && *s && *s != ';'; s++)
        if (*s == '\\')
            *s = '/';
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
