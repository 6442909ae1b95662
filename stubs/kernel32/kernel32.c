/*
 * Stand-in for the Windows API: kernel32.dll's GetPrivateProfileString and
 * WritePrivateProfileString, for Form1's DllImports under Mono off Windows.
 * Built into libkernel32.so by src/WindowsFormsApplication1.csproj; App.config maps
 * kernel32.dll to it. It reads and writes the INI file at the path given: [section] and
 * key=value lines, names matched without regard to case, a backslash separating folders.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef struct {
    char **lines;
    size_t count;
} ini_file;

/* Copies the path with each backslash turned into a slash; the caller frees it. */
static char *unix_path(const char *path)
{
    char *copy = strdup(path);
    for (char *p = copy; *p; p++)
        if (*p == '\\')
            *p = '/';
    return copy;
}

/* Reads every line, each with its line end; none when the file cannot be opened. */
static void read_ini(const char *path, ini_file *ini)
{
    char *file_path = unix_path(path);
    FILE *file = fopen(file_path, "r");
    free(file_path);
    ini->lines = NULL;
    ini->count = 0;
    if (!file)
        return;
    char *line = NULL;
    size_t capacity = 0;
    while (getline(&line, &capacity, file) != -1) {
        ini->lines = realloc(ini->lines, (ini->count + 1) * sizeof(char *));
        ini->lines[ini->count++] = strdup(line);
    }
    free(line);
    fclose(file);
}

static void free_ini(ini_file *ini)
{
    for (size_t i = 0; i < ini->count; i++)
        free(ini->lines[i]);
    free(ini->lines);
}

/* Moves *start and *end inwards past white space. */
static void trim_range(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
        (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
        (*end)--;
}

/* Sets *start and *end around the text of the line with surrounding white space left out. */
static void trim(const char *line, const char **start, const char **end)
{
    *start = line;
    *end = line + strlen(line);
    trim_range(start, end);
}

static int names_match(const char *start, const char *end, const char *name)
{
    size_t length = (size_t)(end - start);
    return strlen(name) == length && strncasecmp(start, name, length) == 0;
}

/* True when the line is a [section] header; *name and *name_end then bound the trimmed name. */
static int section_header(const char *line, const char **name, const char **name_end)
{
    const char *start, *end;
    trim(line, &start, &end);
    const char *close = *start == '[' ? memchr(start, ']', (size_t)(end - start)) : NULL;
    if (!close)
        return 0;
    *name = start + 1;
    *name_end = close;
    trim_range(name, name_end);
    return 1;
}

/* True when the line is key=value and its key is the given one; *value then points past '='. */
static int key_line(const char *line, const char *key, const char **value)
{
    const char *start = line, *end = strchr(line, '=');
    if (!end)
        return 0;
    const char *equals = end;
    trim_range(&start, &end);
    if (!names_match(start, end, key))
        return 0;
    *value = equals + 1;
    return 1;
}

/* Finds the line after the section's last non-blank line, and the key's line; each is -1 where
   not found. */
static void find_key(const ini_file *ini, const char *section, const char *key,
                     long *section_end, long *key_index, const char **value)
{
    int inside = 0;
    *section_end = *key_index = -1;
    for (size_t i = 0; i < ini->count; i++) {
        const char *name, *name_end, *start, *end;
        if (section_header(ini->lines[i], &name, &name_end)) {
            if (inside)
                return;
            inside = names_match(name, name_end, section);
            if (inside)
                *section_end = (long)i + 1;
            continue;
        }
        if (!inside)
            continue;
        trim(ini->lines[i], &start, &end);
        if (start != end)
            *section_end = (long)i + 1;
        if (*key_index < 0 && key_line(ini->lines[i], key, value))
            *key_index = (long)i;
    }
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *returned, int size, const char *path)
{
    ini_file ini;
    const char *value = def ? def : "", *value_end;
    long section_end, key_index;
    if (size <= 0)
        return 0;
    read_ini(path, &ini);
    find_key(&ini, section, key, &section_end, &key_index, &value);
    value_end = value + strlen(value);
    if (key_index >= 0)
        trim_range(&value, &value_end);
    size_t length = (size_t)(value_end - value);
    if (length > (size_t)size - 1)
        length = (size_t)size - 1;
    memcpy(returned, value, length);
    returned[length] = '\0';
    free_ini(&ini);
    return (int)length;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value,
                               const char *path)
{
    ini_file ini;
    const char *old_value;
    long section_end, key_index;
    read_ini(path, &ini);
    find_key(&ini, section, key, &section_end, &key_index, &old_value);

    char *file_path = unix_path(path);
    FILE *file = fopen(file_path, "w");
    free(file_path);
    if (!file) {
        free_ini(&ini);
        return 0;
    }
    /* The key's new line goes in place of the old one, else at the end of its section. */
    long insert_at = key_index >= 0 ? key_index : section_end;
    for (size_t i = 0; i < ini.count; i++) {
        if ((long)i == insert_at)
            fprintf(file, "%s=%s\n", key, value);
        if ((long)i != key_index)
            fputs(ini.lines[i], file);
    }
    if (insert_at < 0 || insert_at == (long)ini.count) {
        const char *last = ini.count ? ini.lines[ini.count - 1] : "\n";
        if (last[strlen(last) - 1] != '\n')
            fputc('\n', file);
        if (section_end < 0)
            fprintf(file, "[%s]\n", section);
        fprintf(file, "%s=%s\n", key, value);
    }
    fclose(file);
    free_ini(&ini);
    return 1;
}
