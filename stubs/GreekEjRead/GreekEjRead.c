/*
 * Stand-in for the register maker's native library GreekEjRead.dll (built here as libGreekEjRead.so),
 * which can't be had. It exports EJ_Read, FM_Read and AbortRead with the signatures that Form1.cs
 * declares, and reads a stand-in for the cash register: a folder.
 *
 * GREEKEJREAD_DEVICES names a folder; each folder in it is one device attached to this machine, named
 * as the last part of the name that the program passes (ttyS0 for /dev/ttyS0, a drive by its name).
 * A device folder holds:
 *   ej/       the electronic journal: per document A, B and E files {fiscalId}{yyMMdd}{zzzz}{rrrr}_a.txt
 *             (_b, _e), per Z C, D and S files {fiscalId}{zzzz}{yyMMddHHmm}_c.txt (_d, _s), and id.txt
 *             with the EJ's number. A B, C or D file ends with a line holding the SHA-1, in hex, of the
 *             bytes before that line.
 *   fm.txt    the fiscal memory: the fiscal ID on its first line (none: not fiscalised), then one line
 *             per Z: its number, its date and time (yyMMddHHmm), then its totals as free text.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <openssl/sha.h>

enum
{
    E_SUCCESS = 0x00, E_PARAMETER = 0x01, E_FILE_WRITE = 0x03, E_LOG_OPEN = 0x0B,
    E_DEVICE_NAME = 0x0C, E_DEVICE_NOT_VALID = 0x0D, E_DEVICE_READ = 0x0E, E_DEVICE_COMOPEN = 0x0F, E_COM_EJNOTPRESENT = 0x11,
    E_FM_NOFISC = 0x13, E_EJNOTFOUND = 0x17, E_ABORT_FROM_USER = 0x18
};

enum { FM_MODE_Z = 1, FM_MODE_DATE = 2 };

typedef struct
{
    uint32_t dwTotals_ZRecords, dwTotals_NewCFiles, dwTotals_NewDFiles, dwTotals_NewSFiles;
    uint32_t dwTotals_HashCErrors, dwTotals_HashDErrors, dwTotals_Docs, dwTotals_NewAFiles;
    uint32_t dwTotals_NewBFiles, dwTotals_NewEFiles, dwTotals_HashBErrors;
    uint16_t wZRec;
} EJ_READ_RESULT;

typedef void (*EjInfoCallback)(int ejId, const char *fiscalId, int firstZNo, const char *firstZDate, int lastZNo, const char *lastZDate);
typedef void (*EjReadProgressCallback)(int zProg, int rcptProg, int zNr);
typedef void (*FmReadProgressCallback)(const char *text);

typedef struct
{
    char name[256];
    char type;          /* a, b, e, c, d or s */
    int z;
    char fiscalId[64];
    char stamp[11];     /* yyMMdd for A, B and E; yyMMddHHmm for C, D and S */
    int rcpt;           /* the document's number, for A, B and E */
} EjFile;

static volatile int abortRequested;

void AbortRead(void)
{
    abortRequested = 1;
}

/* The device's folder for a name, or for NULL the first device that holds an EJ. */
static int FindDevice(const char *deviceName, char *dir, size_t size)
{
    const char *root = getenv("GREEKEJREAD_DEVICES");
    struct stat st;
    char ej[4096];

    if (deviceName == NULL)
    {
        struct dirent **list;
        int n = root ? scandir(root, &list, NULL, alphasort) : -1;
        int found = 0;
        for (int i = 0; i < n; i++)
        {
            snprintf(ej, sizeof(ej), "%s/%s/ej", root, list[i]->d_name);
            if (!found && list[i]->d_name[0] != '.' && stat(ej, &st) == 0 && S_ISDIR(st.st_mode))
            {
                snprintf(dir, size, "%s/%s", root, list[i]->d_name);
                found = 1;
            }
            free(list[i]);
        }
        if (n >= 0)
        {
            free(list);
        }
        return found ? E_SUCCESS : E_EJNOTFOUND;
    }

    const char *last = deviceName;
    for (const char *p = deviceName; *p; p++)
    {
        if (*p == '/' || *p == '\\')
        {
            last = p + 1;
        }
    }
    if (*last == '\0')
    {
        return E_DEVICE_NAME;
    }
    snprintf(dir, size, "%s/%s", root ? root : "", last);
    return (root && stat(dir, &st) == 0 && S_ISDIR(st.st_mode)) ? E_SUCCESS : E_DEVICE_NOT_VALID;
}

static int ParseEjFile(const char *name, EjFile *f)
{
    size_t len = strlen(name);
    const char *us = strrchr(name, '_');
    if (us == NULL || len >= sizeof(f->name) || us[1] == '\0' || !strchr("abecds", us[1]) || us[2] != '.')
    {
        return 0;
    }
    size_t stem = us - name;
    memset(f, 0, sizeof(*f));
    strcpy(f->name, name);
    f->type = us[1];
    if (stem < 15 || stem - 14 >= sizeof(f->fiscalId))
    {
        return 0;
    }
    memcpy(f->fiscalId, name, stem - 14);
    if (strchr("abe", f->type))
    {
        memcpy(f->stamp, name + stem - 14, 6);
        f->z = atoi((char[5]) { name[stem - 8], name[stem - 7], name[stem - 6], name[stem - 5], 0 });
        f->rcpt = atoi(name + stem - 4);
    }
    else
    {
        f->z = atoi((char[5]) { name[stem - 14], name[stem - 13], name[stem - 12], name[stem - 11], 0 });
        memcpy(f->stamp, name + stem - 10, 10);
    }
    return 1;
}

static unsigned char *ReadAll(const char *path, long *size)
{
    FILE *fp = fopen(path, "rb");
    if (fp == NULL)
    {
        return NULL;
    }
    fseek(fp, 0, SEEK_END);
    *size = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    unsigned char *data = malloc(*size + 1);
    if (data && fread(data, 1, *size, fp) != (size_t)*size)
    {
        free(data);
        data = NULL;
    }
    fclose(fp);
    return data;
}

/* Whether the last line holds the SHA-1, in hex, of the bytes before it. */
static int HashMatches(const unsigned char *data, long size)
{
    long end = size;
    while (end > 0 && (data[end - 1] == '\n' || data[end - 1] == '\r'))
    {
        end--;
    }
    long start = end;
    while (start > 0 && data[start - 1] != '\n')
    {
        start--;
    }
    unsigned char sha[SHA_DIGEST_LENGTH];
    char hex[2 * SHA_DIGEST_LENGTH + 1];
    SHA1(data, start, sha);
    for (int i = 0; i < SHA_DIGEST_LENGTH; i++)
    {
        sprintf(hex + 2 * i, "%02x", sha[i]);
    }
    return end - start == 2 * SHA_DIGEST_LENGTH && strncasecmp((const char *)data + start, hex, end - start) == 0;
}

static void ToDate(const char *yyMMdd, char *out)
{
    snprintf(out, 9, "%.2s/%.2s/%.2s", yyMMdd + 4, yyMMdd + 2, yyMMdd);
}

static int CompareEjFiles(const void *a, const void *b)
{
    const EjFile *x = a, *y = b;
    if (x->z != y->z)
    {
        return x->z - y->z;
    }
    return strcmp(x->name, y->name);
}

int EJ_Read(const char *deviceName, const char *pathName, int catalog, int overwrite, EJ_READ_RESULT *result,
    EjInfoCallback ejInfoCallback, EjReadProgressCallback ejReadProgressCallback, int logon)
{
    char dev[4096], path[4096], dest[4096];
    struct stat st;
    abortRequested = 0;

    if (deviceName != NULL && *deviceName == '\0')
    {
        return E_DEVICE_NAME;
    }
    int err = FindDevice(deviceName, dev, sizeof(dev));
    if (err != E_SUCCESS)
    {
        return err;
    }
    snprintf(path, sizeof(path), "%s/ej", dev);
    if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode))
    {
        return E_COM_EJNOTPRESENT;
    }

    struct dirent **list;
    int n = scandir(path, &list, NULL, alphasort);
    EjFile *files = calloc(n > 0 ? n : 1, sizeof(EjFile));
    int count = 0;
    for (int i = 0; i < n; i++)
    {
        count += ParseEjFile(list[i]->d_name, &files[count]);
        free(list[i]);
    }
    if (n >= 0)
    {
        free(list);
    }
    qsort(files, count, sizeof(EjFile), CompareEjFiles);

    int ejId = 0;
    snprintf(path, sizeof(path), "%s/ej/id.txt", dev);
    FILE *idFile = fopen(path, "r");
    if (idFile)
    {
        if (fscanf(idFile, "%d", &ejId) != 1)
        {
            ejId = 0;
        }
        fclose(idFile);
    }

    int zCount = 0, firstZ = 0, lastZ = 0;
    char firstDate[9] = "", lastDate[9] = "";
    for (int i = 0; i < count; i++)
    {
        if (i == 0 || files[i].z != files[i - 1].z)
        {
            zCount++;
        }
        if (i == 0 || files[i].z == firstZ)
        {
            firstZ = files[i].z;
            ToDate(files[i].stamp, firstDate);
        }
        lastZ = files[i].z;
        ToDate(files[i].stamp, lastDate);
    }
    if (ejInfoCallback)
    {
        ejInfoCallback(ejId, count ? files[0].fiscalId : "", firstZ, firstDate, lastZ, lastDate);
    }

    FILE *log = NULL;
    if (logon)
    {
        snprintf(path, sizeof(path), "%s/ejread.log", pathName);
        log = fopen(path, "a");
        if (log == NULL)
        {
            free(files);
            return E_LOG_OPEN;
        }
        fprintf(log, "EJ %d\n", ejId);
    }

    memset(result, 0, sizeof(*result));
    int zDone = 0;
    for (int i = 0; i < count && err == E_SUCCESS; )
    {
        int end = i, docs = 0, docsDone = 0;
        while (end < count && files[end].z == files[i].z)
        {
            if (strchr("abe", files[end].type) && (end == i || files[end].rcpt != files[end - 1].rcpt ||
                !strchr("abe", files[end - 1].type)))
            {
                docs++;
            }
            end++;
        }
        for (int j = i; j < end && err == E_SUCCESS; j++)
        {
            EjFile *f = &files[j];
            if (abortRequested)
            {
                err = E_ABORT_FROM_USER;
                break;
            }
            snprintf(dest, sizeof(dest), "%s", pathName);
            if (catalog)
            {
                snprintf(dest, sizeof(dest), "%s/%s", pathName, f->fiscalId);
                mkdir(dest, 0777);
            }
            snprintf(path, sizeof(path), "%s/ej/%s", dev, f->name);
            long size = 0;
            unsigned char *data = ReadAll(path, &size);
            if (data == NULL)
            {
                err = E_DEVICE_READ;
                break;
            }
            int hashOk = !strchr("bcd", f->type) || HashMatches(data, size);
            result->dwTotals_HashBErrors += f->type == 'b' && !hashOk;
            result->dwTotals_HashCErrors += f->type == 'c' && !hashOk;
            result->dwTotals_HashDErrors += f->type == 'd' && !hashOk;

            strncat(dest, "/", sizeof(dest) - strlen(dest) - 1);
            strncat(dest, f->name, sizeof(dest) - strlen(dest) - 1);
            int isNew = 0;
            if (overwrite || stat(dest, &st) != 0)
            {
                FILE *out = fopen(dest, "wb");
                if (out == NULL || fwrite(data, 1, size, out) != (size_t)size)
                {
                    err = E_FILE_WRITE;
                }
                isNew = out != NULL && err == E_SUCCESS;
                if (out)
                {
                    fclose(out);
                }
            }
            free(data);
            result->dwTotals_NewAFiles += isNew && f->type == 'a';
            result->dwTotals_NewBFiles += isNew && f->type == 'b';
            result->dwTotals_NewEFiles += isNew && f->type == 'e';
            result->dwTotals_NewCFiles += isNew && f->type == 'c';
            result->dwTotals_NewDFiles += isNew && f->type == 'd';
            result->dwTotals_NewSFiles += isNew && f->type == 's';
            if (log)
            {
                fprintf(log, "%s %s%s\n", f->name, isNew ? "new" : "kept", hashOk ? "" : " hash error");
            }

            if (strchr("abe", f->type) && (j + 1 == end || files[j + 1].rcpt != f->rcpt || !strchr("abe", files[j + 1].type)))
            {
                docsDone++;
                result->dwTotals_Docs++;
            }
            if (ejReadProgressCallback)
            {
                ejReadProgressCallback(zDone * 100 / zCount, docs ? docsDone * 100 / docs : 100, f->z);
            }
        }
        if (err == E_SUCCESS)
        {
            zDone++;
            result->dwTotals_ZRecords++;
            result->wZRec = (uint16_t)files[i].z;
            if (ejReadProgressCallback)
            {
                ejReadProgressCallback(zDone * 100 / zCount, 100, files[i].z);
            }
        }
        i = end;
    }
    free(files);

    if (log)
    {
        fprintf(log, "Z records %u, documents %u, new A %u, B %u, C %u, D %u, E %u, S %u, hash errors B %u, C %u, D %u, result %d\n",
            result->dwTotals_ZRecords, result->dwTotals_Docs, result->dwTotals_NewAFiles, result->dwTotals_NewBFiles,
            result->dwTotals_NewCFiles, result->dwTotals_NewDFiles, result->dwTotals_NewEFiles, result->dwTotals_NewSFiles,
            result->dwTotals_HashBErrors, result->dwTotals_HashCErrors, result->dwTotals_HashDErrors, err);
        fclose(log);
    }
    return err;
}

int FM_Read(const char *deviceName, const char *pathName, int mode, int fromZ, int toZ, const char *fromDate,
    const char *toDate, FmReadProgressCallback fmReadProgressCallback)
{
    char dev[4096], path[4096], line[1024], fiscalId[256] = "", from[7] = "", to[7] = "";
    abortRequested = 0;

    if (deviceName == NULL || *deviceName == '\0')
    {
        return E_DEVICE_NAME;
    }
    if (FindDevice(deviceName, dev, sizeof(dev)) != E_SUCCESS)
    {
        return E_DEVICE_COMOPEN;
    }
    snprintf(path, sizeof(path), "%s/fm.txt", dev);
    FILE *fm = fopen(path, "r");
    if (fm == NULL)
    {
        return E_DEVICE_COMOPEN;
    }
    if (fgets(line, sizeof(line), fm) == NULL || sscanf(line, "%255s", fiscalId) != 1)
    {
        fclose(fm);
        return E_FM_NOFISC;
    }

    if (mode == FM_MODE_DATE)
    {
        if (fromDate == NULL || toDate == NULL || strlen(fromDate) != 6 || strlen(toDate) != 6)
        {
            fclose(fm);
            return E_PARAMETER;
        }
        /* ddMMyy to yyMMdd, so that dates compare as text */
        snprintf(from, sizeof(from), "%.2s%.2s%.2s", fromDate + 4, fromDate + 2, fromDate);
        snprintf(to, sizeof(to), "%.2s%.2s%.2s", toDate + 4, toDate + 2, toDate);
    }
    if ((mode == FM_MODE_Z && fromZ > toZ) || (mode == FM_MODE_DATE && strcmp(from, to) > 0) ||
        (mode != FM_MODE_Z && mode != FM_MODE_DATE))
    {
        fclose(fm);
        return E_PARAMETER;
    }

    if (mode == FM_MODE_Z)
    {
        snprintf(path, sizeof(path), "%s/%s-FM-Z%04d-%04d.txt", pathName, fiscalId, fromZ, toZ);
    }
    else
    {
        snprintf(path, sizeof(path), "%s/%s-FM-%s-%s.txt", pathName, fiscalId, fromDate, toDate);
    }
    FILE *out = fopen(path, "w");
    if (out == NULL)
    {
        fclose(fm);
        return E_FILE_WRITE;
    }

    int err = E_SUCCESS;
    while (fgets(line, sizeof(line), fm) != NULL)
    {
        int z;
        char stamp[11];
        if (sscanf(line, "%d %10s", &z, stamp) != 2 || strlen(stamp) != 10)
        {
            continue;
        }
        if (mode == FM_MODE_Z ? (z < fromZ || z > toZ) : (strncmp(stamp, from, 6) < 0 || strncmp(stamp, to, 6) > 0))
        {
            continue;
        }
        if (abortRequested)
        {
            err = E_ABORT_FROM_USER;
            break;
        }
        if (fputs(line, out) == EOF)
        {
            err = E_FILE_WRITE;
            break;
        }
        line[strcspn(line, "\r\n")] = '\0';
        if (fmReadProgressCallback)
        {
            fmReadProgressCallback(line);
        }
    }
    fclose(fm);
    if (fclose(out) != 0 && err == E_SUCCESS)
    {
        err = E_FILE_WRITE;
    }
    return err;
}
