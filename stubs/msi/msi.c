/*
 * Stand-in for Windows Installer's msi.dll, built into libmsi.so. It lets the real WiX DTF
 * (Microsoft.Deployment.WindowsInstaller) run a custom action's Session on this machine: one install
 * session (handle 1, the handle Windows Installer passes to a custom action) with a property table
 * that MsiGetProperty/MsiSetProperty read and write, records for messages, and MsiProcessMessage
 * writing each message's text to standard output. Strings are UTF-16, as msi.dll's W functions take.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234
#define SESSION_HANDLE 1u
#define MAX_RECORDS 256

typedef uint16_t wchar16;

struct record { unsigned int fields; wchar16 **values; };
struct property { wchar16 *name; wchar16 *value; };

static struct record *records[MAX_RECORDS];
static struct property *properties;
static size_t property_count;

static size_t wlen(const wchar16 *s) { size_t n = 0; if (s) while (s[n]) n++; return n; }

static wchar16 *wdup(const wchar16 *s)
{
    size_t n = wlen(s);
    wchar16 *copy = malloc((n + 1) * sizeof(wchar16));
    if (n) memcpy(copy, s, n * sizeof(wchar16));
    copy[n] = 0;
    return copy;
}

static int wequal(const wchar16 *a, const wchar16 *b)
{
    size_t n = wlen(a);
    return n == wlen(b) && memcmp(a, b, n * sizeof(wchar16)) == 0;
}

static struct record *record_of(unsigned int handle)
{
    return handle > SESSION_HANDLE && handle < MAX_RECORDS ? records[handle] : NULL;
}

unsigned int MsiCreateRecord(unsigned int cParams)
{
    for (unsigned int h = SESSION_HANDLE + 1; h < MAX_RECORDS; h++)
        if (!records[h])
        {
            records[h] = calloc(1, sizeof(struct record));
            records[h]->fields = cParams;
            records[h]->values = calloc(cParams + 1, sizeof(wchar16 *));
            return h;
        }
    return 0;
}

unsigned int MsiRecordGetFieldCount(unsigned int hRecord)
{
    struct record *r = record_of(hRecord);
    return r ? r->fields : (unsigned int)-1;
}

unsigned int MsiRecordSetString(unsigned int hRecord, unsigned int iField, const wchar16 *szValue)
{
    struct record *r = record_of(hRecord);
    if (!r) return ERROR_INVALID_HANDLE;
    if (iField > r->fields) return ERROR_INVALID_PARAMETER;
    free(r->values[iField]);
    r->values[iField] = wdup(szValue);
    return ERROR_SUCCESS;
}

unsigned int MsiCloseHandle(unsigned int hAny)
{
    struct record *r = record_of(hAny);
    if (hAny == SESSION_HANDLE) return ERROR_SUCCESS;
    if (!r) return ERROR_INVALID_HANDLE;
    for (unsigned int i = 0; i <= r->fields; i++) free(r->values[i]);
    free(r->values);
    free(r);
    records[hAny] = NULL;
    return ERROR_SUCCESS;
}

/* Writes field 0 of the record (the message text) as one UTF-8 line. */
int MsiProcessMessage(unsigned int hInstall, int eMessageType, unsigned int hRecord)
{
    struct record *r = record_of(hRecord);
    (void)eMessageType;
    if (hInstall != SESSION_HANDLE || !r) return -1;
    const wchar16 *s = r->values[0];
    size_t n = wlen(s), o = 0;
    char *out = malloc(n * 3 + 2);
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = (char)(0xC0 | c >> 6); out[o++] = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { out[o++] = (char)(0xE0 | c >> 12); out[o++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[o++] = (char)(0x80 | (c & 0x3F)); }
        else { out[o++] = (char)(0xF0 | c >> 18); out[o++] = (char)(0x80 | ((c >> 12) & 0x3F)); out[o++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[o++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[o++] = '\n';
    ssize_t written = write(1, out, o);
    free(out);
    return written < 0 ? -1 : 1; /* IDOK */
}

static struct property *find_property(const wchar16 *name)
{
    for (size_t i = 0; i < property_count; i++)
        if (wequal(properties[i].name, name)) return &properties[i];
    return NULL;
}

/* A property that was never set reads as the empty string, as in Windows Installer. */
unsigned int MsiGetProperty(unsigned int hInstall, const wchar16 *szName, wchar16 *szValueBuf, unsigned int *pcchValueBuf)
{
    if (hInstall != SESSION_HANDLE) return ERROR_INVALID_HANDLE;
    if (!szName || !szValueBuf || !pcchValueBuf) return ERROR_INVALID_PARAMETER;
    struct property *p = find_property(szName);
    const wchar16 *value = p ? p->value : NULL;
    size_t n = wlen(value);
    unsigned int room = *pcchValueBuf;
    *pcchValueBuf = (unsigned int)n;
    if (room <= n) return ERROR_MORE_DATA;
    if (n) memcpy(szValueBuf, value, n * sizeof(wchar16));
    szValueBuf[n] = 0;
    return ERROR_SUCCESS;
}

unsigned int MsiSetProperty(unsigned int hInstall, const wchar16 *szName, const wchar16 *szValue)
{
    if (hInstall != SESSION_HANDLE) return ERROR_INVALID_HANDLE;
    if (!szName || !wlen(szName)) return ERROR_INVALID_PARAMETER;
    struct property *p = find_property(szName);
    if (!p)
    {
        properties = realloc(properties, (property_count + 1) * sizeof(struct property));
        p = &properties[property_count++];
        p->name = wdup(szName);
        p->value = NULL;
    }
    free(p->value);
    p->value = wdup(szValue);
    return ERROR_SUCCESS;
}

/* The session runs as an immediate action (no scheduled, rollback or commit mode), so the host may
   set CustomActionData before it calls the custom action. */
int MsiGetMode(unsigned int hInstall, unsigned int eRunMode)
{
    (void)hInstall; (void)eRunMode;
    return 0;
}
