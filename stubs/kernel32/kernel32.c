/* Stand-in for the two Windows kernel32 profile (ini file) functions that the project P/Invokes
   (GetPrivateProfileString, WritePrivateProfileString), for Mono on Linux. Files are plain
   "[section]" / "key=value" text; sections and keys match without regard to case. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the whole file; returns a malloc'd buffer ("" when the file is missing). */
static char *slurp(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n = 0;
    char *buf;
    if (f && fseek(f, 0, SEEK_END) == 0) { n = ftell(f); rewind(f); }
    buf = malloc(n + 1);
    if (f && n > 0) n = (long)fread(buf, 1, n, f);
    buf[n > 0 ? n : 0] = 0;
    if (f) fclose(f);
    return buf;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char *text = slurp(path), *line, *save = NULL;
    const char *found = NULL;
    int in = 0;
    for (line = strtok_r(text, "\n", &save); line && !found; line = strtok_r(NULL, "\n", &save)) {
        char *t = trim(line), *eq;
        if (*t == '[') {
            char *end = strchr(t, ']');
            if (end) *end = 0;
            in = strcasecmp(trim(t + 1), section) == 0;
        } else if (in && (eq = strchr(t, '=')) != NULL) {
            *eq = 0;
            if (strcasecmp(trim(t), key) == 0) found = trim(eq + 1);
        }
    }
    if (!found) found = def ? def : "";
    if (size > 0) {
        strncpy(ret, found, size - 1);
        ret[size - 1] = 0;
    }
    free(text);
    return size > 0 ? (long)strlen(ret) : 0;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char *text = slurp(path), *p = text, *next;
    FILE *f;
    int in = 0, done = 0, seen = 0;
    f = fopen(path, "wb");
    if (!f) { free(text); return 0; }
    for (; *p; p = next) {
        char *nl = strchr(p, '\n'), copy[4096], *t, *eq;
        size_t len = nl ? (size_t)(nl - p) : strlen(p);
        next = nl ? nl + 1 : p + len;
        snprintf(copy, sizeof copy, "%.*s", (int)len, p);
        t = trim(copy);
        if (*t == '[') {
            char *end = strchr(t, ']');
            if (in && !done && val) { fprintf(f, "%s=%s\n", key, val); done = 1; }
            if (end) *end = 0;
            in = strcasecmp(trim(t + 1), section) == 0;
            seen |= in;
        } else if (in && key && (eq = strchr(t, '=')) != NULL) {
            *eq = 0;
            if (strcasecmp(trim(t), key) == 0) {
                if (val && !done) fprintf(f, "%s=%s\n", key, val);
                done = 1;
                continue;
            }
        }
        if (in && !key) continue;
        fprintf(f, "%.*s\n", (int)len, p);
    }
    if (key && val && !done) {
        if (!seen || !in) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    fclose(f);
    free(text);
    return 1;
}
