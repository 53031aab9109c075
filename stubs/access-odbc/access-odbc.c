/* Stand-in for the Access ODBC driver, which does not exist on Linux. It defines only
   SQLDriverConnect, which renames the keyword Dbq to Database and hands on to the SQLite ODBC
   driver; this library links that driver, so every other ODBC entry is the SQLite driver's. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define SQL_NTS (-3)

typedef short (*DriverConnect)(void *, void *, char *, short, char *, short, short *, unsigned short);

short SQLDriverConnect(void *connection, void *window, char *in, short inLength,
                       char *out, short outMax, short *outLength, unsigned short completion)
{
    DriverConnect sqlite = (DriverConnect)dlsym(RTLD_NEXT, "SQLDriverConnect");
    size_t length = inLength == SQL_NTS ? strlen(in) : (size_t)inLength;
    char *renamed = calloc(length + 6, 1);
    size_t i = 0;

    /* Finds Dbq at the start of a key=value pair. */
    while (i < length && !((i == 0 || in[i - 1] == ';') && length - i >= 4 && strncasecmp(in + i, "Dbq=", 4) == 0))
        i++;
    memcpy(renamed, in, i);
    if (i < length)
    {
        memcpy(renamed + i, "Database", 8);
        memcpy(renamed + i + 8, in + i + 3, length - i - 3);
    }

    short result = sqlite(connection, window, renamed, SQL_NTS, out, outMax, outLength, completion);
    free(renamed);
    return result;
}
