/* Stand-in for the native tax-device libraries and the few Windows calls the program makes:
 * SkpFycWork.dll (tax disk, OperateDisk), UKey.dll (uk_operate, uk_clear), UkeyChannel.dll
 * (CH_UKey_OperateDisk), ReadAreaCode.dll (golden-tax disk: GetRealTaxCode, GetKpNo, GetAreaCode),
 * BW8StarterDll.dll (remote-help client starter, StartBW8Client) and user32.dll (FindWindow,
 * FindWindowEx, SetForegroundWindow). Mono maps those names here with <dllmap> lines.
 * The plugged-in device is described by the UTF-8 key=value file named by the environment variable
 * TAXDEVICE (kind=skp|jsp|ukey, nsrmc, nsrsbh, skpbh, swjgmc, password, tries, keypwd, keytries,
 * zsyfs.<fplxdm>, kpjzsj.<fplxdm>, kpno, areacode); no file means no device. A password key left
 * out is not checked; wrong passwords use up tries, which are written back to that file. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define XMLHEAD "<?xml version=\"1.0\" encoding=\"gbk\"?>"
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* Reads the whole device file (without a UTF-8 BOM); NULL when there is none. */
static char *load(void)
{
    const char *fn = getenv("TAXDEVICE");
    FILE *f = fn && *fn ? fopen(fn, "rb") : NULL;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *s = calloc(1, n + 1);
    if (fread(s, 1, n, f) != (size_t)n) n = 0;
    s[n] = 0;
    fclose(f);
    if (!strncmp(s, "\xEF\xBB\xBF", 3)) memmove(s, s + 3, n - 2);
    return s;
}

/* Copies the value of key (spaces and CR trimmed) into out; returns 0 when the key is absent. */
static int get(const char *key, char *out, size_t n)
{
    char *s = load(), *line, *save = NULL;
    int found = 0;
    out[0] = 0;
    for (line = s ? strtok_r(s, "\n", &save) : NULL; line && !found; line = strtok_r(NULL, "\n", &save)) {
        char *eq = strchr(line, '='), *k = line, *v, *e;
        if (!eq) continue;
        for (e = eq; e > k && (e[-1] == ' ' || e[-1] == '\t'); e--) ;
        while (*k == ' ' || *k == '\t') k++;
        if ((size_t)(e - k) != strlen(key) || strncmp(k, key, e - k)) continue;
        for (v = eq + 1; *v == ' ' || *v == '\t'; v++) ;
        for (e = v + strlen(v); e > v && (e[-1] == '\r' || e[-1] == ' ' || e[-1] == '\t'); e--) ;
        snprintf(out, n, "%.*s", (int)(e - v), v);
        found = 1;
    }
    free(s);
    return found;
}

/* Writes key=value back into the device file, replacing its line or appending one. */
static void set(const char *key, int value)
{
    char *s = load(), *line, *save = NULL;
    FILE *f = s ? fopen(getenv("TAXDEVICE"), "wb") : NULL;
    int done = 0;
    size_t kl = strlen(key);
    if (!f) { free(s); return; }
    for (line = strtok_r(s, "\n", &save); line; line = strtok_r(NULL, "\n", &save)) {
        char *k = line;
        while (*k == ' ' || *k == '\t') k++;
        if (!done && !strncmp(k, key, kl) && strchr(" \t=", k[kl])) { fprintf(f, "%s=%d\n", key, value); done = 1; }
        else fprintf(f, "%s\n", line);
    }
    if (!done) fprintf(f, "%s=%d\n", key, value);
    fclose(f);
    free(s);
}

/* Checks a password against key pwkey (absent: any is right); returns -1 when right, else the
 * tries left after this wrong one (default 5; with none left even the right one is refused). */
static int check(const char *pwkey, const char *trieskey, const char *given)
{
    char pw[128], t[16];
    int tries = get(trieskey, t, sizeof t) ? atoi(t) : 5;
    if (!get(pwkey, pw, sizeof pw)) return -1;
    if (tries > 0 && !strcmp(pw, given)) return -1;
    if (tries > 0) tries--;
    set(trieskey, tries);
    return tries;
}

/* Is a device of this kind plugged in? */
static int plugged(const char *kind)
{
    char k[16];
    return get("kind", k, sizeof k) && !strcmp(k, kind);
}

/* Text between <tag> and </tag> in the request, or "" (value of attribute name=" when tag ends in "="). */
static void field(const char *xml, const char *tag, char *out, size_t n)
{
    char open[64], close[64];
    const char *a, *b;
    int attr = tag[strlen(tag) - 1] == '=';
    snprintf(open, sizeof open, attr ? " %s\"" : "<%s>", tag);
    snprintf(close, sizeof close, attr ? "\"" : "</%s>", tag);
    out[0] = 0;
    if ((a = strstr(xml, open)) && (b = strstr(a += strlen(open), close)))
        snprintf(out, n, "%.*s", (int)(b - a), a);
}

/* Appends <tag>escaped value</tag>. */
static void put(char *out, size_t n, const char *tag, const char *v)
{
    size_t l = strlen(out);
    l += snprintf(out + l, l < n ? n - l : 0, "<%s>", tag);
    for (; *v && l + 6 < n; v++)
        l += *v == '&' ? sprintf(out + l, "&amp;") : *v == '<' ? sprintf(out + l, "&lt;") : *v == '>' ? sprintf(out + l, "&gt;") : sprintf(out + l, "%c", *v);
    snprintf(out + l, l < n ? n - l : 0, "</%s>", tag);
}

/* Appends <tag>value of key in the device file</tag>. */
static void putkey(char *out, size_t n, const char *tag, const char *key)
{
    char v[512];
    get(key, v, sizeof v);
    put(out, n, tag, v);
}

/* Tax disk: SKPXXCX (disk info), GPXXCX (remaining invoices), JKSJCX (invoicing deadline). */
static void skp(const char *in, char *out, size_t n)
{
    char id[32], pw[128], kp[128], type[16], key[32], v[64], msg[128];
    int left;
    field(in, "id=", id, sizeof id);
    field(in, "skpkl", pw, sizeof pw);
    field(in, "keypwd", kp, sizeof kp);
    field(in, "fplxdm", type, sizeof type);
    snprintf(out, n, XMLHEAD "<business id=\"%s\" comment=\"\"><body yylxdm=\"1\"><output>", id);
    if (!plugged("skp")) {
        put(out, n, "returncode", "00000001"), put(out, n, "returnmsg", "未检测到税控盘");
    } else if ((left = check("password", "tries", pw)) >= 0) {
        snprintf(msg, sizeof msg, "税控盘口令错误，还有%d次重试机会", left);
        put(out, n, "returncode", "00000003"), put(out, n, "returnmsg", msg);
    } else if (!strcmp(id, "SKPXXCX")) {
        put(out, n, "returncode", "00000000"), put(out, n, "returnmsg", "成功");
        putkey(out, n, "nsrmc", "nsrmc"), putkey(out, n, "nsrsbh", "nsrsbh");
        putkey(out, n, "skpbh", "skpbh"), putkey(out, n, "swjgmc", "swjgmc");
    } else if (strcmp(id, "GPXXCX") && strcmp(id, "JKSJCX")) {
        put(out, n, "returncode", "00000002"), put(out, n, "returnmsg", "不支持的业务");
    } else if ((left = check("keypwd", "keytries", kp)) >= 0) {
        snprintf(msg, sizeof msg, "证书口令错误，还有%d次重试机会", left);
        put(out, n, "returncode", "0000000A"), put(out, n, "returnmsg", msg);
    } else if (snprintf(key, sizeof key, "%s.%s", id[0] == 'G' ? "zsyfs" : "kpjzsj", type), !get(key, v, sizeof v)) {
        put(out, n, "returncode", "00000016"), put(out, n, "returnmsg", "没有该发票类型的授权");
    } else {
        put(out, n, "returncode", "00000000"), put(out, n, "returnmsg", "成功");
        put(out, n, "fplxdm", type), put(out, n, id[0] == 'G' ? "zsyfs" : "kpjzsj", v);
    }
    snprintf(out + strlen(out), n - strlen(out), "</output></body></business>");
}

/* The callers' StringBuilders hold 30 MiB; an answer stays far below 1 MiB. */
void OperateDisk(const char *in, char *out)
{
    pthread_mutex_lock(&lock);
    skp(in, out, 1 << 20);
    pthread_mutex_unlock(&lock);
}

/* UKey: 12001 (device info) checks <sksbkl>; a wrong one answers 0009D1C + tries left. */
static void ukey(const char *in, char *out, size_t n)
{
    char id[32], pw[128], code[32];
    int left = -1, ok = 0;
    if (!strncmp(in, "\xEF\xBB\xBF", 3)) in += 3;
    field(in, "id=", id, sizeof id);
    field(in, "sksbkl", pw, sizeof pw);
    snprintf(out, n, XMLHEAD "<business id=\"%s\" comment=\"\"><body><tyxx>", id);
    if (!plugged("ukey"))
        put(out, n, "returncode", "00000001"), put(out, n, "returnmsg", "未检测到税务UKey");
    else if (strcmp(id, "12001"))
        put(out, n, "returncode", "00000002"), put(out, n, "returnmsg", "不支持的业务");
    else if ((left = check("password", "tries", pw)) >= 0)
        snprintf(code, sizeof code, "0009D1C%d", left), put(out, n, "returncode", code), put(out, n, "returnmsg", "设备口令错误");
    else
        put(out, n, "returncode", "0"), put(out, n, "returnmsg", "成功"), ok = 1;
    snprintf(out + strlen(out), n - strlen(out), "</tyxx>");
    if (ok) {
        snprintf(out + strlen(out), n - strlen(out), "<ywxx>");
        putkey(out, n, "nsrmc", "nsrmc"), putkey(out, n, "nsrsbh", "nsrsbh");
        putkey(out, n, "sksbbh", "skpbh"), putkey(out, n, "swjgmc", "swjgmc");
        snprintf(out + strlen(out), n - strlen(out), "</ywxx>");
    }
    snprintf(out + strlen(out), n - strlen(out), "</body></business>");
}

void uk_operate(const char *in, char **out)
{
    char *buf = malloc(1 << 16);
    pthread_mutex_lock(&lock);
    ukey(in, buf, 1 << 16);
    pthread_mutex_unlock(&lock);
    *out = buf;
}

void uk_clear(void **out) { *out = NULL; }

/* The caller's buffer holds 10240 bytes. */
void CH_UKey_OperateDisk(const char *in, char *out)
{
    pthread_mutex_lock(&lock);
    ukey(in, out, 10240);
    pthread_mutex_unlock(&lock);
}

/* Golden-tax disk: fills the caller's buffer (size bytes, ASCII, NUL padded) from a file key. */
static int jsp(const char *key, char *out, size_t size)
{
    char v[256];
    int ok;
    pthread_mutex_lock(&lock);
    ok = plugged("jsp") && get(key, v, sizeof v);
    pthread_mutex_unlock(&lock);
    if (!ok) return -1;
    memset(out, 0, size);
    memcpy(out, v, strlen(v) < size ? strlen(v) : size);
    return 0;
}

int GetRealTaxCode(char *taxcode, const char *path) { return jsp("nsrsbh", taxcode, 25); }
int GetKpNo(char *machineno, const char *path) { return jsp("kpno", machineno, 5); }
int GetAreaCode(char *areacode, const char *path) { return jsp("areacode", areacode, 25); }

/* Remote-help client: only records that it was started (in the file named by TAXDEVICE_LOG). */
int StartBW8Client(void)
{
    const char *fn = getenv("TAXDEVICE_LOG");
    FILE *f = fn && *fn ? fopen(fn, "a") : NULL;
    if (f) fprintf(f, "StartBW8Client %ld\n", (long)time(NULL)), fclose(f);
    return 1;
}

/* No other program's windows exist here. */
intptr_t FindWindow(const char *cls, const char *title) { return 0; }
intptr_t FindWindowEx(intptr_t parent, intptr_t after, const char *cls, const char *title) { return 0; }
int SetForegroundWindow(intptr_t hwnd) { return 1; }
