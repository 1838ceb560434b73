/* Stand-in for the Pervasive engine's administration library w3dbav78.dll (the DTI functions that
   137_ZendeLia/src/Pervasive.DTI.cs calls): the local engine's database names, kept in one folder that the
   Pervasive.Data.SqlClient stand-in reads too: OP10_DB_FOLDER, else <local application data>/zendelia/databases
   (the folder Mono gives for LocalApplicationData: $XDG_DATA_HOME, else $HOME/.local/share).
   Database "Name" is the SQLite file <folder>/<name in lower case>/Name.mkd; its dictionary path is the folder
   <folder>/<name in lower case>, wherever the caller asked for it, so that every database stays under one folder.
   The engine is local and has no network side: only this machine's name connects.
   Status codes: 0 is success; the failures are the negative values below. */
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#if defined(__i386__)
#define PVAPI __attribute__((stdcall))
#else
#define PVAPI
#endif

enum { PV_OK = 0, PV_FAILED = -1, PV_NOT_FOUND = -2, PV_EXISTS = -3, PV_BUFFER_TOO_SMALL = -4,
       PV_NO_SERVER = -5, PV_UNSUPPORTED = -6 };

typedef struct { unsigned int major, minor, build; char target[5]; } PVVERSION;

static char **names;     /* the names PvGetDbNamesData took, until PvFreeDbNamesData */
static unsigned int name_count;

static void root_folder(char *out, size_t size) {
    const char *folder = getenv("OP10_DB_FOLDER"), *data = getenv("XDG_DATA_HOME"), *home = getenv("HOME");
    if (folder && *folder) snprintf(out, size, "%s", folder);
    else if (data && *data) snprintf(out, size, "%s/zendelia/databases", data);
    else snprintf(out, size, "%s/.local/share/zendelia/databases", home ? home : "");
}

static void dictionary_path(const char *name, char *out, size_t size) {
    char root[4096];
    size_t n;
    root_folder(root, sizeof root);
    n = (size_t)snprintf(out, size, "%s/", root);
    for (; *name && n + 1 < size; name++) out[n++] = (char)tolower((unsigned char)*name);
    out[n] = 0;
}

/* The name as created of the data file <dir>/<name>.mkd, matched without case; 0 if there is none. */
static int data_file(const char *dir, const char *name, char *found, size_t size) {
    DIR *d = opendir(dir);
    struct dirent *e;
    int ok = 0;
    if (!d) return 0;
    while (!ok && (e = readdir(d))) {
        size_t len = strlen(e->d_name);
        if (len > 4 && strcasecmp(e->d_name + len - 4, ".mkd") == 0 && len - 4 == strlen(name) && strncasecmp(e->d_name, name, len - 4) == 0) {
            snprintf(found, size, "%.*s", (int)(len - 4), e->d_name);
            ok = 1;
        }
    }
    closedir(d);
    return ok;
}

static int copy_out(const char *value, unsigned int *bufSize, char *buffer) {
    size_t need = strlen(value) + 1;
    if (need > *bufSize) { *bufSize = (unsigned int)need; return PV_BUFFER_TOO_SMALL; }
    memcpy(buffer, value, need);
    *bufSize = (unsigned int)need;
    return PV_OK;
}

static int by_name(const void *a, const void *b) { return strcasecmp(*(char *const *)a, *(char *const *)b); }

PVAPI short PvStart(int reserved) { (void)reserved; return PV_OK; }
PVAPI short PvStop(int reserved) { (void)reserved; return PV_OK; }

PVAPI short PvConnectServer(const char *serverName, const char *userName, const char *userPassword, void **phCon) {
    char host[256] = "";
    (void)userName; (void)userPassword;
    gethostname(host, sizeof host - 1);
    if (!serverName || strcasecmp(serverName, host) != 0) return PV_NO_SERVER;
    *phCon = (void *)1;
    return PV_OK;
}

PVAPI short PvDisconnect(void *hCon) { (void)hCon; return PV_OK; }

PVAPI short PvGetServerName(void *hCon, unsigned int *bufSize, char *serverName) {
    char host[256] = "";
    (void)hCon;
    gethostname(host, sizeof host - 1);
    return (short)copy_out(host, bufSize, serverName);
}

/* A local engine (0), API 1, version 1.0, on a client machine (3): its paths are this machine's own. */
PVAPI short PvGetEngineInformation(void *hCon, char *serverClient, unsigned int *apiVer, unsigned int *major,
                                   unsigned int *minor, unsigned int *serverClientType) {
    (void)hCon;
    *serverClient = 0; *apiVer = 1; *major = 1; *minor = 0; *serverClientType = 3;
    return PV_OK;
}

PVAPI short PvGetMkdeVersion(void *hCon, PVVERSION *version) {
    (void)hCon;
    memset(version, 0, sizeof *version);
    version->major = 1;
    return PV_OK;
}

/* The stand-in engine counts no licences. */
PVAPI short PvGetMkdeUsage(void *hCon, void *usage) { (void)hCon; (void)usage; return PV_UNSUPPORTED; }

PVAPI short PvFreeDbNamesData(void *hCon) {
    (void)hCon;
    while (name_count) free(names[--name_count]);
    free(names);
    names = NULL;
    return PV_OK;
}

PVAPI short PvGetDbNamesData(void *hCon, unsigned int *pCount) {
    char root[4096], dir[8192], name[256];
    DIR *d;
    struct dirent *e;
    PvFreeDbNamesData(hCon);
    root_folder(root, sizeof root);
    if ((d = opendir(root))) {
        while ((e = readdir(d))) {
            if (e->d_name[0] == '.') continue;
            snprintf(dir, sizeof dir, "%s/%s", root, e->d_name);
            if (data_file(dir, e->d_name, name, sizeof name)) {
                names = realloc(names, (name_count + 1) * sizeof *names);
                names[name_count++] = strdup(name);
            }
        }
        closedir(d);
    }
    if (name_count) qsort(names, name_count, sizeof *names, by_name);
    *pCount = name_count;
    return PV_OK;
}

/* sequence counts from 1. */
PVAPI short PvGetDbName(void *hCon, unsigned int sequence, unsigned int *bufSize, char *dbName) {
    (void)hCon;
    if (sequence < 1 || sequence > name_count) return PV_NOT_FOUND;
    return (short)copy_out(names[sequence - 1], bufSize, dbName);
}

PVAPI short PvGetDbDictionaryPath(void *hCon, const char *dbName, unsigned int *bufSize, char *dictPath) {
    char dir[8192], name[256];
    (void)hCon;
    dictionary_path(dbName, dir, sizeof dir);
    if (!data_file(dir, dbName, name, sizeof name)) return PV_NOT_FOUND;
    return (short)copy_out(dir, bufSize, dictPath);
}

/* The database gets its folder under the one folder and an empty data file; dictPath and dataPath are not used. */
PVAPI short PvCreateDatabase(void *hCon, const char *dbName, const char *dictPath, const char *dataPath, unsigned int dbFlags) {
    char root[4096], dir[8192], file[8448], name[256], *p;
    int fd;
    (void)hCon; (void)dictPath; (void)dataPath; (void)dbFlags;
    dictionary_path(dbName, dir, sizeof dir);
    if (data_file(dir, dbName, name, sizeof name)) return PV_EXISTS;
    root_folder(root, sizeof root);
    for (p = root + 1; *p; p++)
        if (*p == '/') { *p = 0; mkdir(root, 0755); *p = '/'; }
    mkdir(root, 0755);
    if (mkdir(dir, 0755) != 0 && errno != EEXIST) return PV_FAILED;
    snprintf(file, sizeof file, "%s/%s.mkd", dir, dbName);
    if ((fd = open(file, O_CREAT | O_EXCL | O_WRONLY, 0644)) < 0) return PV_FAILED;
    close(fd);
    return PV_OK;
}

/* option 1 deletes the data file (and SQLite's side files) and the folder if it is then empty; option 0 drops only
   the name: the folder is renamed <folder>.dropped, data kept. */
PVAPI short PvDropDatabase(void *hCon, const char *dbName, unsigned short option) {
    static const char *sides[] = { "", "-wal", "-shm", "-journal" };
    char dir[8192], file[8704], name[256];
    size_t i;
    (void)hCon;
    dictionary_path(dbName, dir, sizeof dir);
    if (!data_file(dir, dbName, name, sizeof name)) return PV_NOT_FOUND;
    if (option == 0) {
        snprintf(file, sizeof file, "%s.dropped", dir);
        return rename(dir, file) == 0 ? PV_OK : PV_FAILED;
    }
    for (i = 0; i < sizeof sides / sizeof *sides; i++) {
        snprintf(file, sizeof file, "%s/%s.mkd%s", dir, name, sides[i]);
        if (unlink(file) != 0 && i == 0) return PV_FAILED;
    }
    rmdir(dir);
    return PV_OK;
}

/* No ODBC layer here: there is no data source name to register or remove. */
PVAPI short PvCreateDSN(void *hCon, const char *dsnName, const char *dsnDesc, const char *dsnDBQ, unsigned int openMode) {
    (void)hCon; (void)dsnName; (void)dsnDesc; (void)dsnDBQ; (void)openMode;
    return PV_OK;
}

PVAPI short PvDeleteDSN(void *hCon, const char *dsnName) { (void)hCon; (void)dsnName; return PV_OK; }
