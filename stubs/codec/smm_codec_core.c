/* Stand-in for the native smm_codec_core library (smm_codec_encrypt / smm_codec_decrypt /
   smm_codec_string_free) that 012 SMMCodecCore P/Invokes: a keyed reversible transform,
   text XOR key (cycled), then Base64. Results are malloc'd C strings freed by smm_codec_string_free. */
#include <stdlib.h>
#include <string.h>

static const char b64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

static int b64val(char c)
{
    const char *p = c ? strchr(b64, c) : NULL;
    return p ? (int)(p - b64) : -1;
}

char *smm_codec_encrypt(const char *text, const char *key)
{
    size_t n = strlen(text), k = strlen(key), i, o = 0;
    char *out;
    if (!k) return NULL;
    out = malloc((n + 2) / 3 * 4 + 1);
    if (!out) return NULL;
    for (i = 0; i < n; i += 3) {
        unsigned v = 0, j;
        for (j = 0; j < 3; j++)
            v = v << 8 | (i + j < n ? (unsigned char)(text[i + j] ^ key[(i + j) % k]) : 0);
        out[o++] = b64[v >> 18 & 63];
        out[o++] = b64[v >> 12 & 63];
        out[o++] = i + 1 < n ? b64[v >> 6 & 63] : '=';
        out[o++] = i + 2 < n ? b64[v & 63] : '=';
    }
    out[o] = 0;
    return out;
}

char *smm_codec_decrypt(const char *text, const char *key)
{
    size_t n = strlen(text), k = strlen(key), i, o = 0;
    char *out;
    if (!k || n % 4) return NULL;
    out = malloc(n / 4 * 3 + 1);
    if (!out) return NULL;
    for (i = 0; i < n; i += 4) {
        int a = b64val(text[i]), b = b64val(text[i + 1]);
        int c = text[i + 2] == '=' ? 0 : b64val(text[i + 2]);
        int d = text[i + 3] == '=' ? 0 : b64val(text[i + 3]);
        unsigned v;
        if (a < 0 || b < 0 || c < 0 || d < 0) { free(out); return NULL; }
        v = (unsigned)a << 18 | (unsigned)b << 12 | (unsigned)c << 6 | (unsigned)d;
        out[o] = (char)(v >> 16) ^ key[o % k]; o++;
        if (text[i + 2] != '=') { out[o] = (char)(v >> 8 & 255) ^ key[o % k]; o++; }
        if (text[i + 3] != '=') { out[o] = (char)(v & 255) ^ key[o % k]; o++; }
    }
    out[o] = 0;
    return out;
}

void smm_codec_string_free(char *p)
{
    free(p);
}
