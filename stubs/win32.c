/*
 * Stand-in for the Windows DLLs that FileViewNet's DllImports name (kernel32, mpr, shell32), for
 * Mono on Linux; FileViewNet.exe.config sends them here. Only the entry points the program calls,
 * each doing its work on this machine:
 *   - a path "X:\a\b" (or "/\a\b") names "/a/b";
 *   - "\\PC\SHARE\a" names WORKGROUP/PC/SHARE/a under the folder given by the environment
 *     variable FILEVIEW_NETWORK, which stands in for the Windows network (its folders are the
 *     workgroups, their folders the PCs, and theirs the shares). Passwords are not checked.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <ctype.h>
#include <fnmatch.h>
#include <ftw.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define MAXP 4096
static int last_err;

static void set_err(int e) { last_err = e; errno = e; }

static int is_dir(const char *p) { struct stat st; return stat(p, &st) == 0 && S_ISDIR(st.st_mode); }

/* The PC's folder "<network>/<group>/<pc>", or 0 when the network or the PC is not there. */
static int pc_dir(const char *pc, char *out)
{
    const char *net = getenv("FILEVIEW_NETWORK");
    DIR *d;
    struct dirent *e;
    int found = 0;
    if (!net || !(d = opendir(net))) return 0;
    while (!found && (e = readdir(d))) {
        if (e->d_name[0] == '.') continue;
        snprintf(out, MAXP, "%s/%s/%s", net, e->d_name, pc);
        found = is_dir(out);
    }
    closedir(d);
    return found;
}

/* Windows path to this machine's path; returns 0, or 53 when a "\\PC" is not on the network. */
static int map_path(const char *in, char *out)
{
    char tmp[MAXP], pc[256];
    size_t i, j = 0;
    int ret = 0;
    if (!in) in = "";
    for (i = 0; in[i] && j < MAXP - 1; i++) tmp[j++] = in[i] == '\\' ? '/' : in[i];
    tmp[j] = 0;
    if (in[0] == '\\' && in[1] == '\\') {
        const char *rest = tmp + 2, *slash = strchr(rest, '/');
        size_t n = slash ? (size_t)(slash - rest) : strlen(rest);
        snprintf(pc, sizeof pc, "%.*s", (int)n, rest);
        if (!pc_dir(pc, out)) { snprintf(out, MAXP, "/nonexistent/%s", pc); ret = 53; }
        strncat(out, slash ? slash : "", MAXP - strlen(out) - 1);
    } else {
        snprintf(out, MAXP, "%s", (isalpha((unsigned char)tmp[0]) && tmp[1] == ':') ? tmp + 2 : tmp);
    }
    /* "//" to "/", and no trailing "/" */
    for (i = j = 0; out[i]; i++)
        if (!(out[i] == '/' && j > 0 && out[j - 1] == '/')) out[j++] = out[i];
    while (j > 1 && out[j - 1] == '/') j--;
    out[j] = 0;
    if (!out[0]) strcpy(out, "/");
    return ret;
}

/* ---- kernel32 ---- */

typedef struct { uint32_t lo, hi; } FILETIME;
typedef struct { uint16_t y, mo, dow, d, h, mi, s, ms; } SYSTEMTIME;
typedef struct {
    int32_t attr;
    FILETIME created, accessed, written;
    int32_t size_high, size_low, res0, res1;
    char name[260];
    char alt[14];
} WIN32_FIND_DATA;

static const struct { int code; const char *text; } messages[] = {
    {0, "この操作を正しく終了しました。"},
    {2, "指定されたファイルが見つかりません。"},
    {3, "指定されたパスが見つかりません。"},
    {5, "アクセスが拒否されました。"},
    {53, "ネットワーク パスが見つかりません。"},
    {67, "ネットワーク名が見つかりません。"},
    {87, "パラメーターが間違っています。"},
    {126, "指定されたモジュールが見つかりません。"},
    {1207, "コンテナーではありません。"},
    {1219, "同じユーザーによる、サーバーまたは共有リソースへの複数の接続は許可されません。"},
    {1222, "ネットワークが存在しないか、開始されていません。"},
    {2250, "このネットワーク接続は存在しません。"},
};

int FormatMessageA(int flags, int source, int id, int lang, char *buf, int size, int args)
{
    const char *text = 0;
    char num[64];
    size_t i;
    for (i = 0; i < sizeof messages / sizeof messages[0]; i++)
        if (messages[i].code == id) text = messages[i].text;
    if (!text) { snprintf(num, sizeof num, "エラー %d", id); text = num; }
    if (!buf || size <= 0) return 0;
    snprintf(buf, (size_t)size, "%s\r\n", text);
    return (int)strlen(buf);
}

int GetLastError(void) { return last_err; }

int LoadLibraryExA(const char *name, int file, int flags) { set_err(126); return 0; }

int FreeLibrary(int module) { return 1; }

int FileTimeToSystemTime(const FILETIME *ft, SYSTEMTIME *st)
{
    uint64_t t = ((uint64_t)ft->hi << 32) | ft->lo;
    time_t secs = (time_t)(t / 10000000ULL) - 11644473600LL;
    struct tm tm;
    if (!gmtime_r(&secs, &tm)) { set_err(87); return 0; }
    st->y = (uint16_t)(tm.tm_year + 1900); st->mo = (uint16_t)(tm.tm_mon + 1); st->dow = (uint16_t)tm.tm_wday;
    st->d = (uint16_t)tm.tm_mday; st->h = (uint16_t)tm.tm_hour; st->mi = (uint16_t)tm.tm_min;
    st->s = (uint16_t)tm.tm_sec; st->ms = (uint16_t)(t / 10000ULL % 1000ULL);
    return 1;
}

int SearchPathA(const char *path, const char *file, const char *ext, int buflen, char *buf, int *filepart)
{
    char list[MAXP], full[MAXP], *dir, *save = 0;
    snprintf(list, sizeof list, "%s", path ? path : (getenv("PATH") ? getenv("PATH") : ""));
    for (dir = strtok_r(list, ":;", &save); dir && file; dir = strtok_r(0, ":;", &save)) {
        snprintf(full, sizeof full, "%s/%s%s", dir, file, ext ? ext : "");
        if (access(full, F_OK) == 0) {
            if ((int)strlen(full) >= buflen) return (int)strlen(full) + 1;
            strcpy(buf, full);
            return (int)strlen(full);
        }
    }
    set_err(2);
    return 0;
}

static FILETIME to_filetime(time_t t)
{
    uint64_t v = ((uint64_t)t + 11644473600ULL) * 10000000ULL;
    FILETIME ft = {(uint32_t)v, (uint32_t)(v >> 32)};
    return ft;
}

static struct { DIR *dir; char path[MAXP]; char pattern[256]; } finds[64];

static int find_next(int h, WIN32_FIND_DATA *fd)
{
    struct dirent *e;
    struct stat st;
    char full[MAXP];
    while ((e = readdir(finds[h].dir))) {
        if (fnmatch(finds[h].pattern, e->d_name, 0) != 0) continue;
        snprintf(full, sizeof full, "%s/%s", finds[h].path, e->d_name);
        if (stat(full, &st) != 0) continue;
        memset(fd, 0, sizeof *fd);
        fd->attr = S_ISDIR(st.st_mode) ? 0x10 : 0x20;
        fd->created = to_filetime(st.st_ctime);
        fd->accessed = to_filetime(st.st_atime);
        fd->written = to_filetime(st.st_mtime);
        fd->size_high = (int32_t)((uint64_t)st.st_size >> 32);
        fd->size_low = (int32_t)(uint32_t)st.st_size;
        snprintf(fd->name, sizeof fd->name, "%s", e->d_name);
        return 1;
    }
    set_err(18); /* ERROR_NO_MORE_FILES */
    return 0;
}

int FindFirstFileA(const char *name, WIN32_FIND_DATA *fd)
{
    char full[MAXP], *slash;
    int h;
    map_path(name, full);
    for (h = 0; h < 64 && finds[h].dir; h++) {}
    if (h == 64) { set_err(4); return -1; }
    slash = strrchr(full, '/');
    snprintf(finds[h].pattern, sizeof finds[h].pattern, "%s", strcmp(slash + 1, "*.*") == 0 ? "*" : slash + 1);
    *slash = 0;
    snprintf(finds[h].path, MAXP, "%s", full[0] ? full : "/");
    if (!(finds[h].dir = opendir(finds[h].path))) { set_err(3); return -1; }
    if (!find_next(h, fd)) { closedir(finds[h].dir); finds[h].dir = 0; set_err(2); return -1; }
    return h + 1;
}

int FindNextFileA(int h, WIN32_FIND_DATA *fd)
{
    if (h < 1 || h > 64 || !finds[h - 1].dir) { set_err(6); return 0; }
    return find_next(h - 1, fd);
}

int FindClose(int h)
{
    if (h < 1 || h > 64 || !finds[h - 1].dir) { set_err(6); return 0; }
    closedir(finds[h - 1].dir);
    finds[h - 1].dir = 0;
    return 1;
}

/* ---- mpr: the network ---- */

typedef struct {
    int32_t scope, type, display_type, usage;
    char *local_name, *remote_name, *comment, *provider;
} NETRESOURCE;

static char connections[64][MAXP];

int WNetAddConnection2A(const NETRESOURCE *res, const char *password, const char *user, int flags)
{
    char full[MAXP];
    int i, ret = map_path(res->remote_name, full);
    if (ret == 0 && !is_dir(full)) ret = 67; /* ERROR_BAD_NET_NAME */
    if (!getenv("FILEVIEW_NETWORK")) ret = 1222;
    if (ret) { set_err(ret); return ret; }
    for (i = 0; i < 64; i++)
        if (strcasecmp(connections[i], res->remote_name) == 0) return 0;
    for (i = 0; i < 64 && connections[i][0]; i++) {}
    if (i < 64) snprintf(connections[i], MAXP, "%s", res->remote_name);
    return 0;
}

int WNetCancelConnection2A(const char *name, int flags, int force)
{
    int i;
    for (i = 0; name && i < 64; i++)
        if (connections[i][0] && strcasecmp(connections[i], name) == 0) { connections[i][0] = 0; return 0; }
    set_err(2250); /* ERROR_NOT_CONNECTED */
    return 2250;
}

int WNetGetLastErrorA(int *error, char *buf, int size, char *name, int name_size)
{
    *error = last_err;
    FormatMessageA(0, 0, last_err, 0, buf, size, 0);
    if (name && name_size > 0) snprintf(name, (size_t)name_size, "%s", "Microsoft Windows Network");
    return 0;
}

static struct { int open, next, count, display_type, usage, type; char names[256][256]; } enums[16];

int WNetOpenEnumA(int scope, int type, int usage, const NETRESOURCE *res, int *handle)
{
    const char *net = getenv("FILEVIEW_NETWORK");
    const char *remote = res ? res->remote_name : 0;
    char dir[MAXP];
    DIR *d;
    struct dirent *e;
    int h;
    if (!net || !is_dir(net)) { set_err(1222); return 1222; }
    for (h = 0; h < 16 && enums[h].open; h++) {}
    if (h == 16) { set_err(4); return 4; }
    memset(&enums[h], 0, sizeof enums[h]);
    if (!remote || !remote[0]) { /* the network: its workgroups */
        snprintf(dir, sizeof dir, "%s", net);
        enums[h].display_type = 1; enums[h].usage = 2;
    } else if (remote[0] == '\\' && remote[1] == '\\') { /* a PC: its shares */
        if (strchr(remote + 2, '\\')) { set_err(1207); return 1207; }
        if (!pc_dir(remote + 2, dir)) { set_err(53); return 53; }
        enums[h].display_type = 3; enums[h].usage = 1; enums[h].type = 1;
    } else { /* a workgroup: its PCs */
        snprintf(dir, sizeof dir, "%s/%s", net, remote);
        enums[h].display_type = 2; enums[h].usage = 2;
    }
    if (!(d = opendir(dir))) { set_err(87); return 87; }
    while ((e = readdir(d)) && enums[h].count < 256) {
        char full[MAXP];
        snprintf(full, sizeof full, "%s/%s", dir, e->d_name);
        if (e->d_name[0] == '.' || !is_dir(full)) continue;
        if (enums[h].display_type == 1) snprintf(enums[h].names[enums[h].count], 256, "%s", e->d_name);
        else if (enums[h].display_type == 2) snprintf(enums[h].names[enums[h].count], 256, "\\\\%s", e->d_name);
        else snprintf(enums[h].names[enums[h].count], 256, "%s\\%s", remote, e->d_name);
        enums[h].count++;
    }
    closedir(d);
    qsort(enums[h].names, (size_t)enums[h].count, sizeof enums[h].names[0], (int (*)(const void *, const void *))strcmp);
    enums[h].open = 1;
    *handle = h + 1;
    return 0;
}

int WNetEnumResourceA(int handle, int *count, unsigned char *buf, int *bufsize)
{
    int h = handle - 1, n = 0, want = *count < 0 ? 0x7fffffff : *count;
    size_t top, bottom = (size_t)*bufsize;
    static char provider[] = "Microsoft Windows Network";
    if (h < 0 || h >= 16 || !enums[h].open) { set_err(6); return 6; }
    if (enums[h].next >= enums[h].count) { set_err(259); return 259; } /* ERROR_NO_MORE_ITEMS */
    top = 0;
    while (n < want && enums[h].next < enums[h].count) {
        const char *name = enums[h].names[enums[h].next];
        size_t len = strlen(name) + 1;
        NETRESOURCE *r = (NETRESOURCE *)(buf + top);
        if (top + sizeof *r + len > bottom) break;
        bottom -= len;
        memcpy(buf + bottom, name, len);
        memset(r, 0, sizeof *r);
        r->scope = 2; r->type = enums[h].type; r->display_type = enums[h].display_type; r->usage = enums[h].usage;
        r->remote_name = (char *)(buf + bottom);
        r->provider = provider;
        top += sizeof *r;
        enums[h].next++;
        n++;
    }
    if (n == 0) { *bufsize = (int)(sizeof(NETRESOURCE) + 256); set_err(234); return 234; } /* ERROR_MORE_DATA */
    *count = n;
    return 0;
}

int WNetCloseEnum(int handle)
{
    if (handle < 1 || handle > 16 || !enums[handle - 1].open) { set_err(6); return 6; }
    enums[handle - 1].open = 0;
    return 0;
}

/* ---- shell32: SHFileOperation ---- */

typedef struct {
    int32_t hwnd, func;
    const char *from, *to;
    int16_t flags;
    int32_t aborted, name_mappings;
    const char *title;
} SHFILEOPSTRUCT;

static int remove_one(const char *p, const struct stat *st, int flag, struct FTW *ftw) { return remove(p); }

static int copy_tree(const char *src, const char *dst)
{
    struct stat st;
    if (stat(src, &st) != 0) return 2;
    if (S_ISDIR(st.st_mode)) {
        DIR *d = opendir(src);
        struct dirent *e;
        int ret = 0;
        if (!d) return 5;
        mkdir(dst, st.st_mode & 0777);
        while (!ret && (e = readdir(d))) {
            char s[MAXP], t[MAXP];
            if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0) continue;
            snprintf(s, sizeof s, "%s/%s", src, e->d_name);
            snprintf(t, sizeof t, "%s/%s", dst, e->d_name);
            ret = copy_tree(s, t);
        }
        closedir(d);
        return ret;
    } else {
        char block[65536];
        ssize_t n;
        int in = open(src, O_RDONLY), out;
        if (in < 0) return 5;
        if ((out = open(dst, O_WRONLY | O_CREAT | O_TRUNC, st.st_mode & 0777)) < 0) { close(in); return 5; }
        while ((n = read(in, block, sizeof block)) > 0)
            if (write(out, block, (size_t)n) != n) { n = -1; break; }
        close(in);
        close(out);
        return n < 0 ? 5 : 0;
    }
}

int SHFileOperationA(SHFILEOPSTRUCT *op)
{
    const char *from = op->from, *to = op->to;
    int ret = 0;
    op->aborted = 0;
    /* one name a call: Mono's marshalling ends pFrom at its first NUL */
    if (from && *from) do {
        char src[MAXP], dst[MAXP];
        map_path(from, src);
        if (access(src, F_OK) != 0) { ret = 2; break; }
        if (op->func == 3) { /* FO_DELETE */
            ret = nftw(src, remove_one, 16, FTW_DEPTH | FTW_PHYS) == 0 ? 0 : 5;
            break;
        }
        map_path(to, dst);
        if (op->func != 4 && is_dir(dst)) { /* into the folder, under the same name */
            const char *base = strrchr(src, '/');
            strncat(dst, "/", MAXP - strlen(dst) - 1);
            strncat(dst, base ? base + 1 : src, MAXP - strlen(dst) - 1);
        }
        if (strcmp(src, dst) == 0) break;
        if (op->func == 2) ret = copy_tree(src, dst); /* FO_COPY */
        else if (rename(src, dst) != 0) { /* FO_MOVE, FO_RENAME */
            if (errno == EXDEV && op->func == 1) {
                ret = copy_tree(src, dst);
                if (!ret) nftw(src, remove_one, 16, FTW_DEPTH | FTW_PHYS);
            } else ret = errno == ENOENT ? 3 : 5;
        }
    } while (0);
    if (ret) { op->aborted = 1; set_err(ret); }
    return ret;
}
