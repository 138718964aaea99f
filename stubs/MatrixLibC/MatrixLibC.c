/*
 * Stand-in for the native MatrixLibC library, which can't be had here.
 * Only the two calls that BoostCSecret makes: CreateSecret creates the secret as the file
 * MatrixLibC.secret in the system's temp folder (TMPDIR, else /tmp), DeleteSecret removes it.
 * Built as libMatrixLibC.so, which Mono loads for MatrixLibC.dll.
 */
#include <stdio.h>
#include <stdlib.h>

static void secretPath(char *path, size_t size)
{
    const char *dir = getenv("TMPDIR");
    snprintf(path, size, "%s/MatrixLibC.secret", dir != NULL && dir[0] != '\0' ? dir : "/tmp");
}

void CreateSecret(void)
{
    char path[4096];
    secretPath(path, sizeof path);
    FILE *secret = fopen(path, "w");
    if (secret != NULL)
        fclose(secret);
}

void DeleteSecret(void)
{
    char path[4096];
    secretPath(path, sizeof path);
    remove(path);
}
