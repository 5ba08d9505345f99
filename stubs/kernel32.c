/* Stand-in for kernel32's profile calls (GetPrivateProfileString, WritePrivateProfileString) that IniFile imports; built as libkernel32.so. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Backslashes in the path are read as slashes. */
static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *read_all(const char *path)
{
    char *p = unix_path(path), *buf;
    FILE *f = fopen(p, "rb");
    long n;
    free(p);
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = calloc(n + 1, 1);
    if (fread(buf, 1, n, f) != (size_t)n)
        n = 0;
    buf[n] = 0;
    fclose(f);
    return buf;
}

/* Trims the span [*s, *e) of blanks and line ends. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Line kinds: 1 a section header (name in s..e), 2 a key=value (key in s..e, value in v..ve), 0 other. */
static int parse_line(const char *line, const char *end, const char **s, const char **e, const char **v, const char **ve)
{
    const char *eq;
    *s = line;
    *e = end;
    trim(s, e);
    if (*s < *e && **s == '[' && (*e)[-1] == ']') {
        (*s)++;
        (*e)--;
        trim(s, e);
        return 1;
    }
    if (*s < *e && **s == ';')
        return 0;
    eq = memchr(*s, '=', *e - *s);
    if (!eq)
        return 0;
    *v = eq + 1;
    *ve = *e;
    *e = eq;
    trim(s, e);
    trim(v, ve);
    return 2;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char *buf = read_all(path);
    const char *line, *next, *s, *e, *v = NULL, *ve = NULL, *found = NULL, *found_end = NULL;
    int in_section = 0, n;
    if (size <= 0)
        return 0;
    for (line = buf; buf && *line; line = next) {
        next = strchr(line, '\n');
        next = next ? next + 1 : line + strlen(line);
        switch (parse_line(line, next, &s, &e, &v, &ve)) {
        case 1:
            in_section = same(s, e, section);
            break;
        case 2:
            if (in_section && same(s, e, key) && !found) {
                found = v;
                found_end = ve;
            }
            break;
        }
    }
    if (!found) {
        found = def ? def : "";
        found_end = found + strlen(found);
    }
    n = found_end - found;
    if (n > size - 1)
        n = size - 1;
    memcpy(ret, found, n);
    ret[n] = 0;
    free(buf);
    return n;
}

/* Creates the file, section or key as needed and replaces an existing value; a null value removes the key. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char *buf = read_all(path), *p;
    const char *line, *next, *s, *e, *v, *ve;
    int in_section = 0, done = 0;
    FILE *f;
    if (!buf)
        buf = calloc(1, 1);
    p = unix_path(path);
    f = fopen(p, "wb");
    free(p);
    if (!f) {
        free(buf);
        return 0;
    }
    for (line = buf; *line; line = next) {
        int kind;
        next = strchr(line, '\n');
        next = next ? next + 1 : line + strlen(line);
        kind = parse_line(line, next, &s, &e, &v, &ve);
        if (kind == 1) {
            if (in_section && !done && val) {
                fprintf(f, "%s=%s\n", key, val);
                done = 1;
            }
            in_section = same(s, e, section);
        }
        if (kind == 2 && in_section && !done && same(s, e, key)) {
            if (val)
                fprintf(f, "%s=%s\n", key, val);
            done = 1;
            continue;
        }
        fwrite(line, 1, next - line, f);
        if (next[-1] != '\n')
            fputc('\n', f);
    }
    if (!done && val) {
        if (!in_section)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    fclose(f);
    free(buf);
    return 1;
}
