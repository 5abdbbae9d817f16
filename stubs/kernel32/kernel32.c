/*
 * Stand-in for the two profile-string functions of Windows' kernel32 that Ini/IniFile.cs
 * (005_VistoriaProIntegracao) calls; this machine has no kernel32. Mono loads this library,
 * built as libkernel32.so, for [DllImport("kernel32")]. Strings arrive as UTF-8 (Mono's default
 * marshalling of string on Linux); the file is read and written in Windows-1252, the ANSI code
 * page of the Windows the equipment runs on, converted at the file's edge. Behaviour follows the
 * Windows functions for what the callers use: section and key names compare case-insensitively
 * (ASCII and the Latin letters of Windows-1252); a missing file, section or key gives the default;
 * a write creates the file and the section when needed and replaces the key.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t') s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = 0;
    return s;
}

/* Windows-1252 bytes 0x80-0x9F as Unicode; the five the code page leaves out stay as they are. */
static const unsigned short cp1252[32] = {
    0x20AC, 0x0081, 0x201A, 0x0192, 0x201E, 0x2026, 0x2020, 0x2021, 0x02C6, 0x2030, 0x0160, 0x2039, 0x0152, 0x008D, 0x017D, 0x008F,
    0x0090, 0x2018, 0x2019, 0x201C, 0x201D, 0x2022, 0x2013, 0x2014, 0x02DC, 0x2122, 0x0161, 0x203A, 0x0153, 0x009D, 0x017E, 0x0178
};

/* Next code point of a UTF-8 string; a byte that starts no valid sequence counts as itself. */
static unsigned next_char(const char **s)
{
    const unsigned char *p = (const unsigned char *)*s;
    unsigned c = *p, n = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0, i;
    if (n) c &= 0x3F >> n;
    for (i = 1; i <= n; i++) {
        if ((p[i] & 0xC0) != 0x80) { *s += 1; return *p; }
        c = c << 6 | (p[i] & 0x3F);
    }
    *s += n + 1;
    return c;
}

/* Lower case of ASCII and of the Latin letters of Windows-1252, as Windows compares the names. */
static unsigned fold(unsigned c)
{
    if (c < 0x80) return (unsigned)tolower((int)c);
    if (c >= 0xC0 && c <= 0xDE && c != 0xD7) return c + 0x20;
    if (c == 0x160 || c == 0x152 || c == 0x17D) return c + 1;
    return c == 0x178 ? 0xFF : c;
}

static int same_name(const char *a, const char *b)
{
    while (*a && *b)
        if (fold(next_char(&a)) != fold(next_char(&b))) return 0;
    return !*a && !*b;
}

/* Reads the whole file, Windows-1252, as UTF-8; returns NULL when it cannot be opened. */
static char *read_all(const char *path, long *size)
{
    FILE *f = fopen(path, "rb");
    unsigned char *raw;
    char *buf, *o;
    long i;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *size = ftell(f);
    fseek(f, 0, SEEK_SET);
    raw = malloc(*size + 1);
    *size = (long)fread(raw, 1, *size, f);
    fclose(f);
    o = buf = malloc(*size * 3 + 1);
    for (i = 0; i < *size; i++) {
        unsigned c = raw[i] >= 0x80 && raw[i] < 0xA0 ? cp1252[raw[i] - 0x80] : raw[i];
        if (c < 0x80) *o++ = (char)c;
        else if (c < 0x800) { *o++ = (char)(0xC0 | c >> 6); *o++ = (char)(0x80 | (c & 0x3F)); }
        else { *o++ = (char)(0xE0 | c >> 12); *o++ = (char)(0x80 | (c >> 6 & 0x3F)); *o++ = (char)(0x80 | (c & 0x3F)); }
    }
    *o = 0;
    *size = (long)(o - buf);
    free(raw);
    return buf;
}

/* Writes UTF-8 text to the file in Windows-1252; what the code page lacks becomes '?', as on Windows. */
static void write_all(FILE *out, const char *s)
{
    while (*s) {
        unsigned c = next_char(&s), i;
        if (c >= 0x80 && (c < 0xA0 || c > 0xFF)) {
            for (i = 0; i < 32 && cp1252[i] != c; i++) ;
            c = i < 32 ? 0x80 + i : '?';
        }
        fputc((int)c, out);
    }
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
    size_t n;
    if (size <= 0) return;
    strncpy(ret, src, size - 1);
    ret[size - 1] = 0;
    /* A value cut short ends before a character split in two. */
    n = strlen(ret);
    if (n < strlen(src))
        while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80) ret[--n] = 0;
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
            in = same_name(name, section);
        } else if (in && key_value(line, k, sizeof k, v, sizeof v) && same_name(k, key)) {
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
    FILE *file, *out;
    char *copy = buf ? strdup(buf) : NULL, *text = NULL;
    size_t text_len = 0;
    file = fopen(path, "wb");
    if (!file) { free(buf); free(copy); return 0; }
    out = open_memstream(&text, &text_len);
    if (copy) {
        for (line = strtok_r(copy, "\n", &save); line; line = strtok_r(NULL, "\n", &save)) {
            char *cr = line + strlen(line);
            if (cr > line && cr[-1] == '\r') cr[-1] = 0;
            if (section_name(line, name, sizeof name)) {
                if (in && !done) { fprintf(out, "%s=%s\r\n", key, val); done = 1; }
                in = same_name(name, section);
                if (in) found = 1;
            } else if (in && key_value(line, k, sizeof k, v, sizeof v) && same_name(k, key)) {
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
    write_all(file, text);
    fclose(file);
    free(text);
    free(buf);
    free(copy);
    return 1;
}
