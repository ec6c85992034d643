/* Stand-in for the two Windows kernel32 functions that RWini calls, GetPrivateProfileString and
   WritePrivateProfileString, for Mono on Linux (mapped in Weighing.exe.config): they read and
   write "key=value" lines under "[section]" headers of a text ini file. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (*s == ' ' || *s == '\t') s++;
    end = s + strlen(s);
    while (end > s && (end[-1] == '\r' || end[-1] == '\n' || end[-1] == ' ' || end[-1] == '\t')) *--end = 0;
    return s;
}

/* Returns 1 when line is the header of section; sets *header when it is any header. */
static int is_section(char *line, const char *section, int *header)
{
    char *s = trim(line), *close;
    *header = 0;
    if (*s != '[' || !(close = strchr(s, ']'))) return 0;
    *header = 1;
    *close = 0;
    return strcasecmp(trim(s + 1), section) == 0;
}

/* Returns the value when line holds key, or NULL. */
static char *value_of(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (!eq) return NULL;
    *eq = 0;
    if (strcasecmp(trim(line), key) != 0) return NULL;
    return trim(eq + 1);
}

long GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char line[4096], copy[4096], *value;
    const char *found = def ? def : "";
    int in = 0, header;
    FILE *f = fopen(path, "r");
    if (f)
    {
        while (fgets(line, sizeof line, f))
        {
            strcpy(copy, line);
            if (is_section(copy, section, &header) || header) { in = !!is_section(line, section, &header); continue; }
            if (in && (value = value_of(line, key))) { strcpy(copy, value); found = copy; break; }
        }
        fclose(f);
    }
    if (size <= 0) return 0;
    strncpy(ret, found, size - 1);
    ret[size - 1] = 0;
    return (long)strlen(ret);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char line[4096], copy[4096];
    char *out = NULL;
    size_t len = 0;
    int in = 0, seen = 0, done = 0, header;
    FILE *f = fopen(path, "r"), *o;
    o = open_memstream(&out, &len);
    if (f)
    {
        while (fgets(line, sizeof line, f))
        {
            strcpy(copy, line);
            is_section(copy, section, &header);
            if (header)
            {
                if (in && !done) { fprintf(o, "%s=%s\n", key, val); done = 1; }
                strcpy(copy, line);
                in = is_section(copy, section, &header);
                seen |= in;
            }
            else if (in && !done)
            {
                strcpy(copy, line);
                if (value_of(copy, key)) { fprintf(o, "%s=%s\n", key, val); done = 1; continue; }
            }
            fputs(line, o);
            if (line[strlen(line) - 1] != '\n') fputc('\n', o);
        }
        fclose(f);
    }
    if (!done)
    {
        if (!seen) fprintf(o, "[%s]\n", section);
        fprintf(o, "%s=%s\n", key, val);
    }
    fclose(o);
    f = fopen(path, "w");
    if (!f) { free(out); return 0; }
    fwrite(out, 1, len, f);
    fclose(f);
    free(out);
    return 1;
}
