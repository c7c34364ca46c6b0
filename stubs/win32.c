/* A stand-in for Windows: the parts of msvcrt, user32, gdi32, kernel32 and wininet that WeatherLink
 * calls and that Linux's libc and libm lack, so that the library runs under Mono on Linux.
 * WeatherLink.dll.config maps each Windows DLL onto this library; names libc and libm export
 * (strlen, memcpy, floor, inet_addr, ...) resolve through its link to them.
 * - The C runtime's heap lies below 2 GiB, so that a pointer survives the 32-bit code's int casts.
 * - Every handle is a small integer: windows, DCs, pens and brushes, menus, internet handles.
 * - Windows are a table (parent, control id, class, text, check, enabled, visible, procedure,
 *   list-box items); the built-in classes BUTTON, EDIT and LISTBOX answer their messages.
 * - Each drawing call is recorded on its DC as a line of text (stub_dc_record reads it back).
 * - The FTP calls work on a local folder: the server name given to InternetConnectA.
 * The stub_ functions are the caller's side: what Windows would show a user or a dialog's owner. */
#define _GNU_SOURCE
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define API __attribute__((visibility("default")))
#define H(n) ((void *)(intptr_t)(n))
#define N(h) ((int)(intptr_t)(h))

/* ---- msvcrt: the heap below 2 GiB ---- */

typedef struct Block { size_t size; struct Block *next; } Block;
static char *arena, *arenaTop, *arenaEnd;
static Block *freeList;

static int in_arena(void *p) { return arena && (char *)p >= arena && (char *)p < arenaEnd; }

/* The exported names below call these, never each other: inside this library a call to malloc or
 * free by name reaches libc's, which the library's own tables (list-box items, DC records) use. */
static void *low_alloc(size_t size)
{
    size = (size + 15) & ~(size_t)15;
    if (!arena) {
        /* 256 MiB at the first free place from 512 MiB up, all of it below 2 GiB */
        size_t length = (size_t)1 << 28;
        for (uintptr_t at = (uintptr_t)1 << 29; !arena && at + length <= (uintptr_t)1 << 31; at += length) {
            char *p = mmap((void *)at, length, PROT_READ | PROT_WRITE,
                           MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
            if (p == (char *)at) arena = p;
            else if (p != MAP_FAILED) munmap(p, length);
        }
        if (!arena) return NULL;
        arenaTop = arena;
        arenaEnd = arena + length;
    }
    for (Block **link = &freeList; *link; link = &(*link)->next) {
        if ((*link)->size >= size) {
            Block *b = *link;
            *link = b->next;
            return b + 1;
        }
    }
    if (arenaEnd - arenaTop < (ptrdiff_t)(size + sizeof(Block))) return NULL;
    Block *b = (Block *)arenaTop;
    arenaTop += size + sizeof(Block);
    b->size = size;
    return b + 1;
}

static void low_free(void *p)
{
    if (!p || !in_arena(p)) return;
    Block *b = (Block *)p - 1;
    b->next = freeList;
    freeList = b;
}

API void *malloc(size_t size) { return low_alloc(size); }
API void free(void *p) { low_free(p); }

API void *calloc(size_t n, size_t size)
{
    void *p = low_alloc(n * size);
    if (p) memset(p, 0, n * size);
    return p;
}

API void *realloc(void *p, size_t size)
{
    if (!p) return low_alloc(size);
    size_t old = ((Block *)p - 1)->size;
    if (old >= size) return p;
    void *q = low_alloc(size);
    if (q) { memcpy(q, p, old); low_free(p); }
    return q;
}

/* ---- msvcrt: the Windows-only names ---- */

API int _open(const char *path, int flags, int mode)
{
    int f = (flags & 3) == 1 ? O_WRONLY : (flags & 3) == 2 ? O_RDWR : O_RDONLY;
    if (flags & 0x8) f |= O_APPEND;
    if (flags & 0x100) f |= O_CREAT;
    if (flags & 0x200) f |= O_TRUNC;
    if (flags & 0x400) f |= O_EXCL;
    int m = ((mode & 0x100) ? 0444 : 0) | ((mode & 0x80) ? 0222 : 0);
    return open(path, f, m);
}

API int _read(int fd, void *buffer, unsigned count) { return (int)read(fd, buffer, count); }
API int _write(int fd, const void *buffer, unsigned count) { return (int)write(fd, buffer, count); }
API int _lseek(int fd, int offset, int origin) { return (int)lseek(fd, offset, origin); }
API int tell(int fd) { return (int)lseek(fd, 0, SEEK_CUR); }
API char *_getcwd(char *buffer, int size) { return getcwd(buffer, size); }
API int _strcmpi(const char *a, const char *b) { return strcasecmp(a, b); }
API long long _time64(long long *t) { long long now = time(NULL); if (t) *t = now; return now; }
API void _invalid_parameter_noinfo(void) { fprintf(stderr, "invalid parameter\n"); abort(); }

API int strcpy_s(char *dst, unsigned size, const char *src)
{
    if (!dst || !src) return EINVAL;
    if (strlen(src) >= size) { if (size) dst[0] = 0; return ERANGE; }
    strcpy(dst, src);
    return 0;
}

API int strncpy_s(char *dst, unsigned size, const char *src, unsigned count)
{
    if (!dst || !src) return EINVAL;
    size_t n = strnlen(src, count);
    if (n >= size) { if (size) dst[0] = 0; return ERANGE; }
    memcpy(dst, src, n);
    dst[n] = 0;
    return 0;
}

/* ---- user32: windows ---- */

#define MAXWIN 512
#define MAXITEMS 256
enum { PROC_DEFAULT = 1, PROC_BUTTON, PROC_EDIT, PROC_LISTBOX, PROC_FIRST_REGISTERED = 16 };
typedef int (*WndProc)(void *, unsigned, unsigned, int);
typedef struct {
    int used, parent, id, check, enabled, visible, proc, x, y, w, h, invalidated, ended, result, selStart, selEnd;
    char cls[16], text[256];
    int count, cursel, data[MAXITEMS];
    char *items[MAXITEMS];
} Win;
static Win wins[MAXWIN];
static int focus;
static WndProc procs[64];
static int nprocs;
static char lastBox[512];

static Win *win(void *h) { int n = N(h); return n > 0 && n < MAXWIN && wins[n].used ? &wins[n] : NULL; }

API int stub_proc_handle(WndProc fn) { procs[nprocs] = fn; return PROC_FIRST_REGISTERED + nprocs++; }

API int stub_window_info(void *h, int field)
{
    Win *w = win(h);
    if (!w) return -1;
    switch (field) {
    case 0: return w->enabled;
    case 1: return w->visible;
    case 2: return w->ended ? w->result : -1;
    case 3: return w->x;
    case 4: return w->y;
    case 5: return w->w;
    case 6: return w->h;
    case 7: return w->invalidated;
    case 8: return focus == N(h);
    case 9: return w->selStart;
    case 10: return w->selEnd;
    }
    return -1;
}

API int stub_message_box(char *buffer, int size) { snprintf(buffer, size, "%s", lastBox); return (int)strlen(lastBox); }

API void *CreateWindowExA(unsigned ex, const char *cls, const char *text, unsigned style, int x, int y, int w, int h,
                          void *parent, void *menu, void *instance, void *param)
{
    for (int n = 1; n < MAXWIN; n++) {
        if (wins[n].used) continue;
        Win *v = &wins[n];
        memset(v, 0, sizeof *v);
        v->used = v->enabled = 1;
        v->visible = (style & 0x10000000) != 0;
        v->parent = N(parent);
        v->id = N(menu);
        v->x = x; v->y = y; v->w = w; v->h = h;
        v->cursel = -1;
        snprintf(v->cls, sizeof v->cls, "%s", cls ? cls : "");
        snprintf(v->text, sizeof v->text, "%s", text ? text : "");
        v->proc = !strcasecmp(v->cls, "BUTTON") ? PROC_BUTTON : !strcasecmp(v->cls, "EDIT") ? PROC_EDIT
                : !strcasecmp(v->cls, "LISTBOX") ? PROC_LISTBOX : PROC_DEFAULT;
        return H(n);
    }
    return NULL;
}

API void *GetDlgItem(void *dlg, int id)
{
    for (int n = 1; n < MAXWIN; n++)
        if (wins[n].used && wins[n].parent == N(dlg) && wins[n].id == id) return H(n);
    return NULL;
}

API void *GetParent(void *h) { Win *w = win(h); return w ? H(w->parent) : NULL; }
API int DefWindowProcA(void *h, unsigned msg, unsigned wp, int lp) { return 0; }

static int builtin(Win *w, int proc, unsigned msg, unsigned wp, int lp)
{
    char *s = (char *)(intptr_t)lp;
    switch (proc) {
    case PROC_BUTTON:
        if (msg == 240) return w->check;                       /* BM_GETCHECK */
        if (msg == 241) { w->check = (int)wp; return 0; }      /* BM_SETCHECK */
        break;
    case PROC_EDIT:
        if (msg == 0x102) {                                    /* WM_CHAR */
            size_t n = strlen(w->text);
            if (wp == 8) { if (n) w->text[n - 1] = 0; }        /* backspace */
            else if (n + 1 < sizeof w->text) { w->text[n] = (char)wp; w->text[n + 1] = 0; }
            return 0;
        }
        if (msg == 0xB1) {                                     /* EM_SETSEL */
            int n = (int)strlen(w->text);
            w->selStart = (int)wp < 0 || (int)wp > n ? n : (int)wp;
            w->selEnd = lp < 0 || lp > n ? n : lp;
            return 0;
        }
        break;
    case PROC_LISTBOX:
        switch (msg) {
        case 0x180:                                            /* LB_ADDSTRING */
            if (w->count == MAXITEMS) return -2;
            w->items[w->count] = strdup(s);
            w->data[w->count] = 0;
            return w->count++;
        case 0x182:                                            /* LB_DELETESTRING */
            if ((int)wp < 0 || (int)wp >= w->count) return -1;
            free(w->items[wp]);
            memmove(&w->items[wp], &w->items[wp + 1], (w->count - wp - 1) * sizeof(char *));
            memmove(&w->data[wp], &w->data[wp + 1], (w->count - wp - 1) * sizeof(int));
            if (w->cursel >= (int)wp) w->cursel = -1;
            return --w->count;
        case 0x184:                                            /* LB_RESETCONTENT */
            while (w->count) free(w->items[--w->count]);
            w->cursel = -1;
            return 0;
        case 0x186:                                            /* LB_SETCURSEL */
            w->cursel = (int)wp < w->count ? (int)wp : -1;
            return w->cursel;
        case 0x188: return w->cursel;                          /* LB_GETCURSEL */
        case 0x189:                                            /* LB_GETTEXT */
            if ((int)wp < 0 || (int)wp >= w->count) return -1;
            strcpy(s, w->items[wp]);
            return (int)strlen(s);
        case 0x18B: return w->count;                           /* LB_GETCOUNT */
        case 0x199: return (int)wp < w->count ? w->data[wp] : -1; /* LB_GETITEMDATA */
        case 0x19A:                                            /* LB_SETITEMDATA */
            if ((int)wp < 0 || (int)wp >= w->count) return -1;
            w->data[wp] = lp;
            return 0;
        }
        break;
    }
    return 0;
}

API int CallWindowProcA(int proc, void *h, unsigned msg, unsigned wp, int lp)
{
    Win *w = win(h);
    if (proc >= PROC_FIRST_REGISTERED && proc < PROC_FIRST_REGISTERED + nprocs)
        return procs[proc - PROC_FIRST_REGISTERED](h, msg, wp, lp);
    return w ? builtin(w, proc, msg, wp, lp) : 0;
}

API int SendMessageA(void *h, unsigned msg, unsigned wp, int lp)
{
    Win *w = win(h);
    return w ? CallWindowProcA(w->proc, h, msg, wp, lp) : 0;
}

API int SendDlgItemMessageA(void *dlg, int id, unsigned msg, unsigned wp, int lp)
{
    return SendMessageA(GetDlgItem(dlg, id), msg, wp, lp);
}

API int GetWindowLongA(void *h, int index) { Win *w = win(h); return w && index == -4 ? w->proc : 0; }

API int SetWindowLongA(void *h, int index, int value)
{
    Win *w = win(h);
    if (!w || index != -4) return 0;
    int old = w->proc;
    w->proc = value;
    return old;
}

API int EndDialog(void *h, int result) { Win *w = win(h); if (!w) return 0; w->ended = 1; w->result = result; return 1; }
API int EnableWindow(void *h, int enable) { Win *w = win(h); if (!w) return 0; int was = !w->enabled; w->enabled = enable != 0; return was; }
API int ShowWindow(void *h, int cmd) { Win *w = win(h); if (!w) return 0; int was = w->visible; w->visible = cmd != 0; return was; }
API void *SetFocus(void *h) { int was = focus; focus = N(h); return H(was); }
API int InvalidateRect(void *h, void *rect, int erase) { Win *w = win(h); if (!w) return 0; w->invalidated++; return 1; }

API int MoveWindow(void *h, int x, int y, int cx, int cy, int repaint)
{
    Win *w = win(h);
    if (!w) return 0;
    w->x = x; w->y = y; w->w = cx; w->h = cy;
    return 1;
}

API int GetWindowRect(void *h, int *rect)
{
    Win *w = win(h);
    if (!w) return 0;
    rect[0] = w->x; rect[1] = w->y; rect[2] = w->x + w->w; rect[3] = w->y + w->h;
    return 1;
}

API int SetWindowTextA(void *h, const char *text) { Win *w = win(h); if (!w) return 0; snprintf(w->text, sizeof w->text, "%s", text); return 1; }

API int GetWindowTextA(void *h, char *buffer, int size)
{
    Win *w = win(h);
    if (!w || size <= 0) return 0;
    snprintf(buffer, size, "%s", w->text);
    return (int)strlen(buffer);
}

API int MessageBoxA(void *h, const char *text, const char *caption, unsigned type)
{
    snprintf(lastBox, sizeof lastBox, "%s", text ? text : "");
    return 1; /* IDOK */
}

/* the message queue */
typedef struct { void *hwnd; unsigned message; unsigned wParam; int lParam; unsigned time; int x, y; } Msg;
static Msg queue[256];
static int qHead, qTail;

API int PostMessageA(void *h, unsigned msg, unsigned wp, int lp)
{
    if ((qTail + 1) % 256 == qHead) return 0;
    queue[qTail] = (Msg){ h, msg, wp, lp, 0, 0, 0 };
    qTail = (qTail + 1) % 256;
    return 1;
}

API int GetMessageA(Msg *m, void *h, unsigned min, unsigned max)
{
    if (qHead == qTail) return 0;
    *m = queue[qHead];
    qHead = (qHead + 1) % 256;
    return m->message != 0x12; /* WM_QUIT */
}

API int DispatchMessageA(const Msg *m) { return SendMessageA(m->hwnd, m->message, m->wParam, m->lParam); }

/* menus: a list of items, each a command id or a submenu */
#define MAXMENU 64
typedef struct { int used, count, ids[32], subs[32]; } Menu;
static Menu menus[MAXMENU];

API void *CreatePopupMenu(void)
{
    for (int n = 1; n < MAXMENU; n++)
        if (!menus[n].used) { memset(&menus[n], 0, sizeof menus[n]); menus[n].used = 1; return H(0x3000 + n); }
    return NULL;
}

static Menu *menu(void *h) { int n = N(h) - 0x3000; return n > 0 && n < MAXMENU && menus[n].used ? &menus[n] : NULL; }

API int AppendMenuA(void *h, unsigned flags, unsigned id, const char *text)
{
    Menu *m = menu(h);
    if (!m || m->count == 32) return 0;
    m->ids[m->count] = (flags & 0x10) ? -1 : (int)id; /* MF_POPUP */
    m->subs[m->count] = (flags & 0x10) ? (int)id : 0;
    m->count++;
    return 1;
}

API int GetMenuItemCount(void *h) { Menu *m = menu(h); return m ? m->count : -1; }
API void *GetSubMenu(void *h, int pos) { Menu *m = menu(h); return m && pos >= 0 && pos < m->count ? H(m->subs[pos]) : NULL; }
API unsigned GetMenuItemID(void *h, int pos) { Menu *m = menu(h); return m && pos >= 0 && pos < m->count ? (unsigned)m->ids[pos] : (unsigned)-1; }

API int DeleteMenu(void *h, unsigned pos, unsigned flags)
{
    Menu *m = menu(h);
    int at = -1;
    if (!m) return 0;
    if (flags & 0x400) at = (int)pos; /* MF_BYPOSITION */
    else for (int i = 0; i < m->count; i++) if (m->ids[i] == (int)pos) at = i;
    if (at < 0 || at >= m->count) return 0;
    memmove(&m->ids[at], &m->ids[at + 1], (m->count - at - 1) * sizeof(int));
    memmove(&m->subs[at], &m->subs[at + 1], (m->count - at - 1) * sizeof(int));
    m->count--;
    return 1;
}

/* ---- gdi32: DCs that record what is drawn on them, pens and brushes ---- */

#define MAXDC 64
#define MAXOBJ 256
typedef struct { int used, technology, pen, brush; unsigned text, bk, align; char *record; size_t length; } DC;
typedef struct { int used, kind, style, width; unsigned color; } Obj; /* kind 1 pen, 2 brush */
static DC dcs[MAXDC];
static Obj objs[MAXOBJ];

static DC *dc(void *h) { int n = N(h) - 0x1000; return n > 0 && n < MAXDC && dcs[n].used ? &dcs[n] : NULL; }
static Obj *obj(void *h) { int n = N(h) - 0x2000; return n > 0 && n < MAXOBJ && objs[n].used ? &objs[n] : NULL; }

static void record(DC *d, const char *format, ...)
{
    char line[300];
    va_list args;
    va_start(args, format);
    vsnprintf(line, sizeof line, format, args);
    va_end(args);
    size_t n = strlen(line);
    d->record = realloc(d->record, d->length + n + 2);
    memcpy(d->record + d->length, line, n);
    d->record[d->length + n] = '\n';
    d->length += n + 1;
    d->record[d->length] = 0;
}

/* a DC of a device of the given technology (1 a display, 2 a printer), as GetDC or PrintDlg give */
API void *stub_create_dc(int technology)
{
    for (int n = 1; n < MAXDC; n++)
        if (!dcs[n].used) { memset(&dcs[n], 0, sizeof dcs[n]); dcs[n].used = 1; dcs[n].technology = technology; return H(0x1000 + n); }
    return NULL;
}

API int stub_dc_record(void *h, char *buffer, int size)
{
    DC *d = dc(h);
    if (!d) return -1;
    snprintf(buffer, size, "%s", d->record ? d->record : "");
    return (int)d->length;
}

API void *GetDC(void *h) { return stub_create_dc(1); }

static void *newobj(int kind, int style, int width, unsigned color)
{
    for (int n = 1; n < MAXOBJ; n++)
        if (!objs[n].used) { objs[n] = (Obj){ 1, kind, style, width, color }; return H(0x2000 + n); }
    return NULL;
}

API void *CreatePen(int style, int width, unsigned color) { return newobj(1, style, width, color); }
API void *CreateSolidBrush(unsigned color) { return newobj(2, 0, 0, color); }
API int DeleteObject(void *h) { Obj *o = obj(h); if (!o) return 0; o->used = 0; return 1; }

API void *SelectObject(void *hdc, void *h)
{
    DC *d = dc(hdc);
    Obj *o = obj(h);
    if (!d || !o) return NULL;
    int *slot = o->kind == 1 ? &d->pen : &d->brush;
    int old = *slot;
    *slot = N(h);
    if (o->kind == 1) record(d, "SelectPen %d %d %06X", o->style, o->width, o->color);
    else record(d, "SelectBrush %06X", o->color);
    return H(old);
}

API int GetObjectA(void *h, int size, void *out)
{
    Obj *o = obj(h);
    int pen[4], brush[3];
    if (!o) return 0;
    if (o->kind == 1) {                                        /* LOGPEN */
        pen[0] = o->style; pen[1] = o->width; pen[2] = 0; pen[3] = (int)o->color;
        if (size > (int)sizeof pen) size = sizeof pen;
        memcpy(out, pen, size);
    } else {                                                   /* LOGBRUSH */
        brush[0] = 0; brush[1] = (int)o->color; brush[2] = 0;
        if (size > (int)sizeof brush) size = sizeof brush;
        memcpy(out, brush, size);
    }
    return size;
}

API int GetDeviceCaps(void *hdc, int index) { DC *d = dc(hdc); return d && index == 2 ? d->technology : 0; }
API unsigned SetBkColor(void *hdc, unsigned c) { DC *d = dc(hdc); if (!d) return 0; unsigned o = d->bk; d->bk = c; record(d, "SetBkColor %06X", c); return o; }
API unsigned SetTextColor(void *hdc, unsigned c) { DC *d = dc(hdc); if (!d) return 0; unsigned o = d->text; d->text = c; record(d, "SetTextColor %06X", c); return o; }
API unsigned SetTextAlign(void *hdc, unsigned a) { DC *d = dc(hdc); if (!d) return 0; unsigned o = d->align; d->align = a; record(d, "SetTextAlign %u", a); return o; }
API int MoveToEx(void *hdc, int x, int y, void *old) { DC *d = dc(hdc); if (!d) return 0; record(d, "MoveTo %d %d", x, y); return 1; }
API int LineTo(void *hdc, int x, int y) { DC *d = dc(hdc); if (!d) return 0; record(d, "LineTo %d %d", x, y); return 1; }
API int DrawIcon(void *hdc, int x, int y, void *icon) { DC *d = dc(hdc); if (!d) return 0; record(d, "DrawIcon %d %d %d", x, y, N(icon)); return 1; }

API int TextOutA(void *hdc, int x, int y, const char *s, int n)
{
    DC *d = dc(hdc);
    if (!d) return 0;
    record(d, "TextOut %d %d %.*s", x, y, n, s);
    return 1;
}

/* a fixed 8 x 16 pixel font */
API int GetTextMetricsA(void *hdc, int *tm)
{
    memset(tm, 0, 11 * sizeof(int) + 9);
    tm[0] = 16; tm[1] = 13; tm[2] = 3; tm[5] = 8; tm[6] = 8; tm[7] = 400;
    return dc(hdc) != NULL;
}

/* ---- kernel32: files and folders ---- */

static int copy_file(const char *from, const char *to, int failIfExists)
{
    char buffer[8192];
    ssize_t n;
    int in = open(from, O_RDONLY), out;
    if (in < 0) return 0;
    out = open(to, O_WRONLY | O_CREAT | O_TRUNC | (failIfExists ? O_EXCL : 0), 0644);
    if (out < 0) { close(in); return 0; }
    while ((n = read(in, buffer, sizeof buffer)) > 0)
        if (write(out, buffer, n) != n) { n = -1; break; }
    close(in);
    close(out);
    return n == 0;
}

API int CopyFileA(const char *from, const char *to, int failIfExists) { return copy_file(from, to, failIfExists); }
API int MoveFileA(const char *from, const char *to) { return access(to, F_OK) != 0 && rename(from, to) == 0; }
API int DeleteFileA(const char *path) { return unlink(path) == 0; }
API int CreateDirectoryA(const char *path, void *security) { return mkdir(path, 0755) == 0; }
API int SetCurrentDirectoryA(const char *path) { return chdir(path) == 0; }

/* ---- wininet: FTP on a local folder (the server name) ---- */

#define MAXNET 32
typedef struct { int used, connection; char root[512], cwd[512]; } Net;
static Net nets[MAXNET];

static void *newnet(int connection, const char *root)
{
    for (int n = 1; n < MAXNET; n++)
        if (!nets[n].used) {
            nets[n] = (Net){ 1, connection };
            snprintf(nets[n].root, sizeof nets[n].root, "%s", root ? root : "");
            return H(0x4000 + n);
        }
    return NULL;
}

static Net *net(void *h) { int n = N(h) - 0x4000; return n > 0 && n < MAXNET && nets[n].used ? &nets[n] : NULL; }

API void *InternetOpenA(const char *agent, unsigned access, const char *proxy, const char *bypass, unsigned flags) { return newnet(0, NULL); }

API void *InternetConnectA(void *session, const char *server, unsigned short port, const char *user, const char *password,
                           unsigned service, unsigned flags, unsigned context)
{
    struct stat st;
    if (!net(session) || stat(server, &st) != 0 || !S_ISDIR(st.st_mode)) return NULL;
    return newnet(1, server);
}

API int InternetCloseHandle(void *h) { Net *c = net(h); if (!c) return 0; c->used = 0; return 1; }

/* a remote path: absolute from the root, or relative to the current directory */
static void remote(Net *c, const char *name, char *out, size_t size)
{
    if (name[0] == '/') snprintf(out, size, "%s%s", c->root, name);
    else snprintf(out, size, "%s%s/%s", c->root, c->cwd, name);
}

API int FtpSetCurrentDirectoryA(void *h, const char *dir)
{
    Net *c = net(h);
    char path[1100], cwd[512];
    struct stat st;
    if (!c || !c->connection) return 0;
    remote(c, dir, path, sizeof path);
    if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode)) return 0;
    if (dir[0] == '/') snprintf(cwd, sizeof cwd, "%s", dir);
    else snprintf(cwd, sizeof cwd, "%s/%s", c->cwd, dir);
    strcpy(c->cwd, cwd);
    return 1;
}

API int FtpCreateDirectoryA(void *h, const char *dir)
{
    Net *c = net(h);
    char path[1100];
    if (!c || !c->connection) return 0;
    remote(c, dir, path, sizeof path);
    return mkdir(path, 0755) == 0;
}

API int FtpPutFileA(void *h, const char *local, const char *name, unsigned flags, unsigned context)
{
    Net *c = net(h);
    char path[1100];
    if (!c || !c->connection) return 0;
    remote(c, name, path, sizeof path);
    return copy_file(local, path, 0);
}

API int FtpGetFileA(void *h, const char *name, const char *local, int failIfExists, unsigned attributes,
                    unsigned flags, unsigned context)
{
    Net *c = net(h);
    char path[1100];
    if (!c || !c->connection) return 0;
    remote(c, name, path, sizeof path);
    return copy_file(path, local, failIfExists);
}
