/*
 * Stand-in for the two profile-string functions of Windows' kernel32 that Ini/IniFile.cs
 * (005_VistoriaProIntegracao) calls; this machine has no kernel32. Mono loads this library,
 * built as libkernel32.so, for [DllImport("kernel32")]. Strings arrive as UTF-8 (Mono's default
 * marshalling of string on Linux). Behaviour follows the Windows functions for what the callers
 * use: section and key names compare case-insensitively; a missing file, section or key gives
 * the default; a write creates the file and the section when needed and replaces the key.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t') s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = 0;
    return s;
}

/* Reads the whole file; returns NULL when it cannot be opened. */
static char *read_all(const char *path, long *size)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *size = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*size + 1);
    *size = (long)fread(buf, 1, *size, f);
    buf[*size] = 0;
    fclose(f);
    return buf;
}

/* Section header "[name]": copies the trimmed name into out and returns 1. */
static int section_name(const char *line, char *out, size_t n)
{
    char tmp[1024], *s, *e;
    strncpy(tmp, line, sizeof tmp - 1);
    tmp[sizeof tmp - 1] = 0;
    s = trim(tmp);
    if (*s != '[' || !(e = strchr(s, ']'))) return 0;
    *e = 0;
    strncpy(out, trim(s + 1), n - 1);
    out[n - 1] = 0;
    return 1;
}

/* "key=value": copies the trimmed key and value and returns 1. */
static int key_value(const char *line, char *key, size_t kn, char *val, size_t vn)
{
    char tmp[4096], *eq;
    strncpy(tmp, line, sizeof tmp - 1);
    tmp[sizeof tmp - 1] = 0;
    if (!(eq = strchr(tmp, '='))) return 0;
    *eq = 0;
    strncpy(key, trim(tmp), kn - 1);
    key[kn - 1] = 0;
    strncpy(val, trim(eq + 1), vn - 1);
    val[vn - 1] = 0;
    return 1;
}

static void copy_out(char *ret, int size, const char *src)
{
    if (size <= 0) return;
    strncpy(ret, src, size - 1);
    ret[size - 1] = 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    long len;
    char *buf = read_all(path, &len), *line, *save = NULL;
    char name[1024], k[1024], v[4096];
    int in = 0;
    copy_out(ret, size, def ? def : "");
    if (!buf) return (int)strlen(ret);
    for (line = strtok_r(buf, "\n", &save); line; line = strtok_r(NULL, "\n", &save)) {
        if (section_name(line, name, sizeof name)) {
            in = strcasecmp(name, section) == 0;
        } else if (in && key_value(line, k, sizeof k, v, sizeof v) && strcasecmp(k, key) == 0) {
            copy_out(ret, size, v);
            break;
        }
    }
    free(buf);
    return (int)strlen(ret);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    long len = 0;
    char *buf = read_all(path, &len), *line, *save = NULL;
    char name[1024], k[1024], v[4096];
    int in = 0, done = 0, found = 0;
    FILE *out;
    char *copy = buf ? strdup(buf) : NULL;
    out = fopen(path, "wb");
    if (!out) { free(buf); free(copy); return 0; }
    if (copy) {
        for (line = strtok_r(copy, "\n", &save); line; line = strtok_r(NULL, "\n", &save)) {
            char *cr = line + strlen(line);
            if (cr > line && cr[-1] == '\r') cr[-1] = 0;
            if (section_name(line, name, sizeof name)) {
                if (in && !done) { fprintf(out, "%s=%s\r\n", key, val); done = 1; }
                in = strcasecmp(name, section) == 0;
                if (in) found = 1;
            } else if (in && key_value(line, k, sizeof k, v, sizeof v) && strcasecmp(k, key) == 0) {
                if (!done) fprintf(out, "%s=%s\r\n", key, val);
                done = 1;
                continue;
            }
            fprintf(out, "%s\r\n", line);
        }
    }
    if (!done) {
        if (!found) fprintf(out, "[%s]\r\n", section);
        fprintf(out, "%s=%s\r\n", key, val);
    }
    fclose(out);
    free(buf);
    free(copy);
    return 1;
}
