/* Stand-in for kernel32's INI functions, which the program calls through DllImport("kernel32"):
 * GetPrivateProfileString and WritePrivateProfileString on the INI file at the path given.
 * Built as libkernel32.so beside the exe, where Mono finds it. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Reads the whole file into a new buffer ("" when it is missing). */
static char *read_file(const char *path)
{
	FILE *f = fopen(path, "rb");
	long size = 0;
	char *text;
	if (f) { fseek(f, 0, SEEK_END); size = ftell(f); fseek(f, 0, SEEK_SET); }
	text = calloc(size + 1, 1);
	if (f) { size = fread(text, 1, size, f); fclose(f); }
	return text;
}

/* Finds the line "key=value" of [section]: its start, its value and the end of the line.
 * Without the key, *line is where a new line for it goes (NULL when the section is missing). */
static int find_key(char *text, const char *section, const char *key, char **line, char **value, char **end)
{
	size_t keylen = strlen(key);
	int in_section = 0;
	char *p = text;
	*line = NULL;
	while (*p) {
		char *eol = p + strcspn(p, "\r\n");
		char *next = eol + strspn(eol, "\r\n");
		if (*p == '[') {
			if (in_section) return 0;
			in_section = strncmp(p + 1, section, strlen(section)) == 0 && p[1 + strlen(section)] == ']';
		} else if (in_section && strncmp(p, key, keylen) == 0 && p[keylen] == '=') {
			*line = p; *value = p + keylen + 1; *end = eol;
			return 1;
		}
		if (in_section) *line = next;
		p = next;
	}
	return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
	char *text = read_file(path), *line, *value, *end;
	int length;
	if (!find_key(text, section, key, &line, &value, &end)) { value = (char *)def; end = value + strlen(def); }
	length = end - value < size ? end - value : size - 1;
	memcpy(ret, value, length);
	ret[length] = '\0';
	free(text);
	return length;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
	char *text = read_file(path), *line, *value, *end;
	FILE *f = fopen(path, "wb");
	if (!f) { free(text); return 0; }
	if (find_key(text, section, key, &line, &value, &end)) {
		fwrite(text, 1, value - text, f);
		fprintf(f, "%s%s", val, end);
	} else if (line) {
		fwrite(text, 1, line - text, f);
		fprintf(f, "%s=%s\r\n%s", key, val, line);
	} else {
		fprintf(f, "%s[%s]\r\n%s=%s\r\n", text, section, key, val);
	}
	fclose(f);
	free(text);
	return 1;
}
