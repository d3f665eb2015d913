/*
 * Stand-in for the COM PDF417 generator CODEPDF417Lib.CCodeGeneClass, which is a Windows COM
 * server that can't be had here. Mono has no COM: `new CCodeGeneClass()` makes it call
 * CoCreateInstance from "ole32.dll", which it finds as libole32.so through LD_LIBRARY_PATH.
 * This library answers with one object that has the ICCodeGene vtable; its GetCodeImage encodes
 * the text as PDF417 with libzint and returns "0," followed by the Base64 of a BMP of the symbol.
 * Build: make (needs Debian's libzint-dev).
 */
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <zint.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef WCHAR *BSTR;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IDispatch = {0x00020400, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_ICCodeGene = {0xE0C47E65, 0x052E, 0x4FC2, {0x9A, 0xDA, 0x57, 0xD2, 0x63, 0xC6, 0x92, 0x93}};

typedef struct CodeGene { void **vtbl; } CodeGene;

static HRESULT QueryInterface(CodeGene *self, const GUID *iid, void **out)
{
    if (!memcmp(iid, &IID_IUnknown, sizeof(GUID)) || !memcmp(iid, &IID_IDispatch, sizeof(GUID))
        || !memcmp(iid, &IID_ICCodeGene, sizeof(GUID))) {
        *out = self;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

/* The object is static, so reference counting has nothing to free. */
static uint32_t AddRef(CodeGene *self) { (void)self; return 1; }
static uint32_t Release(CodeGene *self) { (void)self; return 1; }
static HRESULT NotImpl(void) { return E_NOTIMPL; }

/* A BSTR points at UTF-16 text that follows its length in bytes; Mono frees it with free(p - 4). */
static BSTR MakeBstr(const char *text)
{
    size_t n = strlen(text), i;
    char *mem = malloc(4 + 2 * n + 2);
    BSTR s = (BSTR)(mem + 4);
    *(uint32_t *)mem = (uint32_t)(2 * n);
    for (i = 0; i < n; i++)
        s[i] = (unsigned char)text[i];
    s[n] = 0;
    return s;
}

static void Put32(unsigned char *p, uint32_t v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }

static char *Base64(const unsigned char *data, size_t len)
{
    static const char tbl[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    char *out = malloc(4 * ((len + 2) / 3) + 3), *p;
    size_t i;
    strcpy(out, "0,");
    p = out + 2;
    for (i = 0; i < len; i += 3) {
        uint32_t v = data[i] << 16 | (i + 1 < len ? data[i + 1] << 8 : 0) | (i + 2 < len ? data[i + 2] : 0);
        *p++ = tbl[v >> 18 & 63];
        *p++ = tbl[v >> 12 & 63];
        *p++ = i + 1 < len ? tbl[v >> 6 & 63] : '=';
        *p++ = i + 2 < len ? tbl[v & 63] : '=';
    }
    *p = 0;
    return out;
}

/* ICCodeGene::GetCodeImage(BSTR OriData, BSTR *result) */
static HRESULT GetCodeImage(CodeGene *self, BSTR in, BSTR *result)
{
    struct zint_symbol *symbol;
    size_t n = 0, i, stride, size;
    unsigned char *data, *bmp;
    char *text;
    int x, y;
    (void)self;
    if (!result)
        return E_POINTER;
    while (in && in[n])
        n++;
    data = malloc(n + 1);
    for (i = 0; i < n; i++)
        data[i] = (unsigned char)in[i];
    data[n] = 0;

    symbol = ZBarcode_Create();
    symbol->symbology = BARCODE_PDF417;
    if (n == 0 || ZBarcode_Encode_and_Buffer(symbol, data, (int)n, 0) >= ZINT_ERROR) {
        *result = MakeBstr(n == 0 ? "1,no data" : "1,encode failed");
        ZBarcode_Delete(symbol);
        free(data);
        return S_OK;
    }
    /* 24-bit bottom-up BMP with rows padded to four bytes */
    stride = (symbol->bitmap_width * 3 + 3) & ~3u;
    size = 54 + stride * symbol->bitmap_height;
    bmp = calloc(1, size);
    bmp[0] = 'B';
    bmp[1] = 'M';
    Put32(bmp + 2, size);
    Put32(bmp + 10, 54);
    Put32(bmp + 14, 40);
    Put32(bmp + 18, symbol->bitmap_width);
    Put32(bmp + 22, symbol->bitmap_height);
    bmp[26] = 1;
    bmp[28] = 24;
    Put32(bmp + 34, stride * symbol->bitmap_height);
    for (y = 0; y < symbol->bitmap_height; y++) {
        unsigned char *row = bmp + 54 + stride * (symbol->bitmap_height - 1 - y);
        const unsigned char *src = (const unsigned char *)symbol->bitmap + 3 * symbol->bitmap_width * y;
        for (x = 0; x < symbol->bitmap_width; x++) {
            row[3 * x] = src[3 * x + 2];
            row[3 * x + 1] = src[3 * x + 1];
            row[3 * x + 2] = src[3 * x];
        }
    }
    text = Base64(bmp, size);
    *result = MakeBstr(text);
    free(text);
    free(bmp);
    ZBarcode_Delete(symbol);
    free(data);
    return S_OK;
}

/* slots: 0-2 IUnknown, 3-6 IDispatch, 7 GetCodeImage, 8 GetCodeImageB */
static void *vtable[] = {
    (void *)QueryInterface, (void *)AddRef, (void *)Release,
    (void *)NotImpl, (void *)NotImpl, (void *)NotImpl, (void *)NotImpl,
    (void *)GetCodeImage, (void *)NotImpl,
};
static CodeGene instance = {vtable};

HRESULT CoCreateInstance(const void *clsid, void *outer, unsigned ctx, const void *iid, void **out)
{
    (void)clsid;
    (void)outer;
    (void)ctx;
    return QueryInterface(&instance, iid, out);
}
