/*
 * Stand-in for the Windows kernel32 calls the program's jobs make and Mono does not have: the two
 * INI-file calls GetPrivateProfileString and WritePrivateProfileString (017 ProtocolHead, 022
 * FunIniInfo), and GetTickCount (021 OutForm, telling a scanner's Enter from a typed one).
 * Strings come as UTF-16 (CharSet.Unicode); the INI file is read and written as UTF-8 text with
 * [section] and key=value lines, names compared without case as Windows does. Only what the
 * program calls: a value by section and key (else the default), and setting one.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>
#include <time.h>

typedef unsigned short wchar;

/* UTF-16 to UTF-8 (malloc'd); NULL stays NULL. */
static char *to_utf8(const wchar *s)
{
    if (s == NULL) return NULL;
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *o = out;
    for (size_t i = 0; i < n; i++)
    {
        unsigned int c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) { c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00); }
        if (c < 0x80) *o++ = (char)c;
        else if (c < 0x800) { *o++ = (char)(0xC0 | c >> 6); *o++ = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { *o++ = (char)(0xE0 | c >> 12); *o++ = (char)(0x80 | ((c >> 6) & 0x3F)); *o++ = (char)(0x80 | (c & 0x3F)); }
        else { *o++ = (char)(0xF0 | c >> 18); *o++ = (char)(0x80 | ((c >> 12) & 0x3F)); *o++ = (char)(0x80 | ((c >> 6) & 0x3F)); *o++ = (char)(0x80 | (c & 0x3F)); }
    }
    *o = 0;
    return out;
}

/* UTF-8 into a UTF-16 buffer of size units, cut to fit; returns the units written before the NUL. */
static int to_utf16(const char *s, wchar *buf, int size)
{
    const unsigned char *p = (const unsigned char *)s;
    int n = 0;
    if (buf == NULL || size <= 0) return 0;
    while (*p && n < size - 1)
    {
        unsigned int c = *p++;
        if (c >= 0xF0) { c = (c & 0x07) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xE0) { c = (c & 0x0F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xC0) { c = (c & 0x1F) << 6; c |= *p++ & 0x3F; }
        if (c >= 0x10000)
        {
            if (n + 2 > size - 1) break;
            c -= 0x10000;
            buf[n++] = (wchar)(0xD800 + (c >> 10));
            buf[n++] = (wchar)(0xDC00 + (c & 0x3FF));
        }
        else buf[n++] = (wchar)c;
    }
    buf[n] = 0;
    return n;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

static char *path_of(const wchar *file)
{
    char *path = to_utf8(file);
    for (char *p = path; p && *p; p++) if (*p == '\\') *p = '/';
    return path;
}

/* The whole file as lines (each malloc'd, without line end); returns the count, -1 if unreadable. */
static int read_lines(const char *path, char ***lines)
{
    FILE *f = fopen(path, "rb");
    int n = 0, cap = 16;
    char buf[4096];
    *lines = malloc(cap * sizeof(char *));
    if (f == NULL) return -1;
    while (fgets(buf, sizeof buf, f))
    {
        buf[strcspn(buf, "\r\n")] = 0;
        if (n == cap) *lines = realloc(*lines, (cap *= 2) * sizeof(char *));
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static void free_lines(char **lines, int n)
{
    for (int i = 0; i < n; i++) free(lines[i]);
    free(lines);
}

/* Whether line is "[section]" for this section. */
static int is_section(const char *line, const char *section)
{
    char copy[4096];
    strncpy(copy, line, sizeof copy - 1);
    copy[sizeof copy - 1] = 0;
    char *s = trim(copy);
    if (*s != '[') return -1;
    char *end = strchr(s, ']');
    if (end == NULL) return -1;
    *end = 0;
    return strcasecmp(trim(s + 1), section) == 0;
}

/* If line is "key=value" for this key, the value (pointing into line); else NULL. */
static char *value_of(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (eq == NULL) return NULL;
    *eq = 0;
    int match = strcasecmp(trim(line), key) == 0;
    *eq = '=';
    return match ? trim(eq + 1) : NULL;
}

int GetPrivateProfileString(const wchar *app, const wchar *key, const wchar *def, wchar *ret, int size, const wchar *file)
{
    char *section = to_utf8(app), *name = to_utf8(key), *path = path_of(file), **lines;
    char *found = NULL;
    int n = path ? read_lines(path, &lines) : -1, in = 0;
    for (int i = 0; i < n && found == NULL && section && name; i++)
    {
        int s = is_section(lines[i], section);
        if (s >= 0) in = s;
        else if (in) found = value_of(lines[i], name);
    }
    int count;
    if (found != NULL) count = to_utf16(found, ret, size);
    else
    {
        char *d = to_utf8(def);
        count = to_utf16(d ? d : "", ret, size);
        free(d);
    }
    if (n >= 0) free_lines(lines, n); else free(lines);
    free(section); free(name); free(path);
    return count;
}

int WritePrivateProfileString(const wchar *app, const wchar *key, const wchar *value, const wchar *file)
{
    char *section = to_utf8(app), *name = to_utf8(key), *text = to_utf8(value), *path = path_of(file), **lines;
    int ok = 0;
    if (section == NULL || name == NULL || text == NULL || path == NULL) goto done;
    int n = read_lines(path, &lines), in = 0, sectionAt = -1, keyAt = -1, lastInSection = -1;
    for (int i = 0; i < n; i++)
    {
        int s = is_section(lines[i], section);
        if (s >= 0) { in = s; if (s && sectionAt < 0) sectionAt = lastInSection = i; }
        else if (in)
        {
            if (*trim(lines[i]) != 0) lastInSection = i;
            if (keyAt < 0 && value_of(lines[i], name) != NULL) keyAt = i;
        }
    }
    FILE *f = fopen(path, "wb");
    if (f != NULL)
    {
        for (int i = 0; i < n; i++)
        {
            if (i == keyAt) fprintf(f, "%s=%s\r\n", name, text);
            else fprintf(f, "%s\r\n", lines[i]);
            if (keyAt < 0 && i == lastInSection) fprintf(f, "%s=%s\r\n", name, text);
        }
        if (sectionAt < 0) fprintf(f, "[%s]\r\n%s=%s\r\n", section, name, text);
        ok = fclose(f) == 0;
    }
    if (n >= 0) free_lines(lines, n); else free(lines);
done:
    free(section); free(name); free(text); free(path);
    return ok;
}

/* Milliseconds since the system started, wrapping at 32 bits like the Windows call. */
uint64_t GetTickCount(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (uint32_t)((uint64_t)t.tv_sec * 1000 + (uint64_t)t.tv_nsec / 1000000);
}
