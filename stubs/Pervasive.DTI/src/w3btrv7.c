/* Stand-in for the Pervasive engine's Btrieve library w3btrv7.dll (BTRCALL), for the calls that
   137_ZendeLia/src/Pervasive.DTI.cs makes: open and close a table's file, set or clear its owner name, stop.
   A table's file is the database's SQLite file (see w3dbav78.c): it has no slot for an owner name, so setting and
   clearing one succeed on an open file and store nothing; SQL access through the stand-in never asks for one.
   The record-level operations (stat, get, step, insert) do not apply to a SQLite file: status 1. */
#include <errno.h>
#include <stdio.h>
#include <string.h>

#if defined(__i386__)
#define BTRAPI __attribute__((stdcall))
#else
#define BTRAPI
#endif

enum { B_OPEN = 0, B_CLOSE = 1, B_STOP = 25, B_SET_OWNER = 29, B_CLEAR_OWNER = 30 };
enum { B_NO_ERROR = 0, B_INVALID_FUNCTION = 1, B_IO_ERROR = 2, B_FILE_NOT_OPEN = 3, B_FILE_NOT_FOUND = 12 };

/* The position block holds the open file. */
BTRAPI short BTRCALL(unsigned short operation, void *posBlock, void *dataBuffer, unsigned int *dataLen,
                     void *keyBuffer, unsigned char keyLength, char keyNumber) {
    FILE *file = NULL;
    (void)dataBuffer; (void)dataLen; (void)keyLength; (void)keyNumber;
    if (posBlock && operation != B_OPEN) memcpy(&file, posBlock, sizeof file);
    switch (operation) {
    case B_OPEN:
        if (!(file = fopen((const char *)keyBuffer, "rb"))) return errno == ENOENT ? B_FILE_NOT_FOUND : B_IO_ERROR;
        memcpy(posBlock, &file, sizeof file);
        return B_NO_ERROR;
    case B_CLOSE:
        if (!file) return B_FILE_NOT_OPEN;
        fclose(file);
        memset(posBlock, 0, sizeof file);
        return B_NO_ERROR;
    case B_SET_OWNER:
    case B_CLEAR_OWNER:
        return file ? B_NO_ERROR : B_FILE_NOT_OPEN;
    case B_STOP:
        return B_NO_ERROR;
    default:
        return B_INVALID_FUNCTION;
    }
}
