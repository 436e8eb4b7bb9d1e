/* Stand-in for Windows' URL security manager (urlmon's InternetSecurityManager) behind ole32's
 * CoCreateInstance, for Mono on Linux. Built with: gcc -shared -fPIC -o libole32.so ole32.c
 * SetZoneMapping records zone mappings, one "zone<TAB>pattern" line each, in the file named by
 * ZONEMAP_FILE (default $HOME/.zonemap); the other IInternetSecurityManager methods return E_NOTIMPL. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef int32_t HRESULT;

#define S_OK 0
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define E_FAIL ((HRESULT)0x80004005)
#define ERROR_FILE_EXISTS_HR ((HRESULT)0x80070050)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define SZM_DELETE 1

static const GUID CLSID_InternetSecurityManager = {0x7b8a2d94, 0x0ac9, 0x11d1, {0x89, 0x6c, 0x00, 0xc0, 0x4f, 0xb6, 0xbf, 0xc4}};
static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xc0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46}};
static const GUID IID_IInternetSecurityManager = {0x79eac9ee, 0xbaf9, 0x11ce, {0x8c, 0x82, 0x00, 0xaa, 0x00, 0x4b, 0xa9, 0x0b}};

typedef struct SecurityManager { const void **vtbl; int refs; } SecurityManager;

static HRESULT QueryInterface(SecurityManager *self, const GUID *iid, void **out)
{
    if (!memcmp(iid, &IID_IUnknown, sizeof(GUID)) || !memcmp(iid, &IID_IInternetSecurityManager, sizeof(GUID))) {
        self->refs++;
        *out = self;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static uint32_t AddRef(SecurityManager *self) { return ++self->refs; }

static uint32_t Release(SecurityManager *self)
{
    int refs = --self->refs;
    if (refs == 0)
        free(self);
    return refs;
}

static HRESULT NotImplemented(void) { return E_NOTIMPL; }

/* UTF-16 (as the LPWStr marshaller passes it) to UTF-8. */
static char *Utf8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xd800 && c < 0xdc00 && s[i + 1] >= 0xdc00 && s[i + 1] < 0xe000)
            c = 0x10000 + ((c - 0xd800) << 10) + (s[++i] - 0xdc00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xc0 | c >> 6; *p++ = 0x80 | (c & 0x3f); }
        else if (c < 0x10000) { *p++ = 0xe0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3f); *p++ = 0x80 | (c & 0x3f); }
        else { *p++ = 0xf0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3f); *p++ = 0x80 | (c >> 6 & 0x3f); *p++ = 0x80 | (c & 0x3f); }
    }
    *p = 0;
    return out;
}

static HRESULT SetZoneMapping(SecurityManager *self, uint32_t zone, const uint16_t *pattern, uint32_t flags)
{
    (void)self;
    if (!pattern || !pattern[0])
        return E_INVALIDARG;
    char path[4096];
    const char *file = getenv("ZONEMAP_FILE");
    if (!file || !*file) {
        snprintf(path, sizeof path, "%s/.zonemap", getenv("HOME") ? getenv("HOME") : ".");
        file = path;
    }
    char *url = Utf8(pattern);
    /* Read the record, keeping every line but the one for this pattern. */
    char *kept = calloc(1, 1), line[8192];
    size_t keptLen = 0;
    long recordedZone = -1;
    FILE *f = fopen(file, "r");
    if (f) {
        while (fgets(line, sizeof line, f)) {
            line[strcspn(line, "\n")] = 0;
            char *tab = strchr(line, '\t');
            if (tab && !strcmp(tab + 1, url)) {
                recordedZone = strtol(line, NULL, 10);
                continue;
            }
            size_t len = strlen(line);
            kept = realloc(kept, keptLen + len + 2);
            memcpy(kept + keptLen, line, len);
            keptLen += len;
            kept[keptLen++] = '\n';
            kept[keptLen] = 0;
        }
        fclose(f);
    }
    HRESULT hr = S_OK;
    if (flags != SZM_DELETE && recordedZone >= 0 && recordedZone != (long)zone)
        hr = ERROR_FILE_EXISTS_HR;
    else if (!(f = fopen(file, "w")))
        hr = E_FAIL;
    else {
        fputs(kept, f);
        if (flags != SZM_DELETE)
            fprintf(f, "%u\t%s\n", zone, url);
        fclose(f);
    }
    free(kept);
    free(url);
    return hr;
}

static const void *SecurityManagerVtbl[] = {
    (void *)QueryInterface, (void *)AddRef, (void *)Release,
    (void *)NotImplemented, /* SetSecuritySite */
    (void *)NotImplemented, /* GetSecuritySite */
    (void *)NotImplemented, /* MapUrlToZone */
    (void *)NotImplemented, /* GetSecurityId */
    (void *)NotImplemented, /* ProcessUrlAction */
    (void *)NotImplemented, /* QueryCustomPolicy */
    (void *)SetZoneMapping,
};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t ctx, const GUID *iid, void **out)
{
    (void)outer; (void)ctx;
    *out = NULL;
    if (memcmp(clsid, &CLSID_InternetSecurityManager, sizeof(GUID)))
        return REGDB_E_CLASSNOTREG;
    SecurityManager *sm = malloc(sizeof *sm);
    sm->vtbl = SecurityManagerVtbl;
    sm->refs = 0;
    HRESULT hr = QueryInterface(sm, iid, out);
    if (hr != S_OK)
        free(sm);
    return hr;
}
