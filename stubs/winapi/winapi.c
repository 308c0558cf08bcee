/*
 * Stand-in for the Windows API functions the project calls by P/Invoke (kernel32, user32, shell32),
 * for Mono on Linux. Mono maps the DLL names here by <dllmap> (NX_Fit_Lib.dll.config, the
 * programs' .exe.config; fragment in dllmap.config).
 *
 *   kernel32  QueryPerformanceCounter / QueryPerformanceFrequency  (007 LTimer)
 *   user32    SendMessage, SetParent        -> Mono's own System.Windows.Forms.XplatUI
 *             GetWindowText                 -> System.Windows.Forms.Control.FromHandle(h).Text
 *             DestroyIcon                   (icon handles on Mono belong to the managed Icon)
 *   shell32   SHGetFolderPath(CSIDL_FONTS)  -> a folder holding a Debian CJK font as msgothic.ttc
 *
 * The user32 calls run inside the calling Mono process through the embedding API; the symbols
 * come from the mono executable, so this library is not linked against libmono.
 *
 * Build: gcc -shared -fPIC -O2 $(pkg-config --cflags mono-2) -o libnx2kwinapi.so winapi.c
 */
#include <stdint.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>
#include <mono/jit/jit.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/image.h>
#include <mono/metadata/object.h>
#include <mono/metadata/threads.h>

/* ---- kernel32 ---- */

/* 10 MHz, as on current Windows: LTimer multiplies the count by 1000 before dividing. */
#define QPC_FREQUENCY 10000000LL

short QueryPerformanceCounter(int64_t *count)
{
    struct timespec ts;
    if (clock_gettime(CLOCK_MONOTONIC, &ts) != 0)
        return 0;
    *count = (int64_t)ts.tv_sec * QPC_FREQUENCY + ts.tv_nsec / (1000000000LL / QPC_FREQUENCY);
    return 1;
}

short QueryPerformanceFrequency(int64_t *freq)
{
    *freq = QPC_FREQUENCY;
    return 1;
}

/* ---- user32 (hand-on to System.Windows.Forms inside this Mono process) ---- */

static MonoMethod *swf_method(const char *klass_name, const char *method, int nparams)
{
    MonoImage *image;
    MonoClass *klass;

    mono_thread_attach(mono_get_root_domain());
    image = mono_image_loaded("System.Windows.Forms");
    if (image == NULL)
        return NULL;
    klass = mono_class_from_name(image, "System.Windows.Forms", klass_name);
    if (klass == NULL)
        return NULL;
    return mono_class_get_method_from_name(klass, method, nparams);
}

static MonoObject *swf_invoke(MonoMethod *m, void *obj, void **args)
{
    MonoObject *exc = NULL;
    MonoObject *ret;

    if (m == NULL)
        return NULL;
    ret = mono_runtime_invoke(m, obj, args, &exc);
    return exc != NULL ? NULL : ret;
}

static intptr_t unbox_intptr(MonoObject *o)
{
    return o == NULL ? 0 : *(intptr_t *)mono_object_unbox(o);
}

/* XplatUI.SendMessage(IntPtr, Msg, IntPtr, IntPtr): delivered to the target's WndProc (on its own
 * thread if it has another one); the WndProc result comes back. */
intptr_t SendMessage(intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    static MonoMethod *m;
    void *args[4] = { &hwnd, &msg, &wparam, &lparam };

    if (m == NULL)
        m = swf_method("XplatUI", "SendMessage", 4);
    return unbox_intptr(swf_invoke(m, NULL, args));
}

/* XplatUI.SetParent(IntPtr, IntPtr) */
uint32_t SetParent(intptr_t child, intptr_t parent)
{
    static MonoMethod *m;
    void *args[2] = { &child, &parent };

    if (m == NULL)
        m = swf_method("XplatUI", "SetParent", 2);
    return (uint32_t)unbox_intptr(swf_invoke(m, NULL, args));
}

/* Text of the control behind the handle, as UTF-8 (Mono's ANSI), cut to fit at a character
 * boundary; returns the number of characters copied. */
int32_t GetWindowText(intptr_t hwnd, char *buf, int32_t max)
{
    static MonoMethod *from_handle, *get_text;
    void *args[1] = { &hwnd };
    MonoObject *control;
    MonoObject *text;
    char *utf8;
    int32_t len, i, chars = 0;

    if (buf == NULL || max <= 0)
        return 0;
    buf[0] = '\0';
    if (from_handle == NULL)
        from_handle = swf_method("Control", "FromHandle", 1);
    if (get_text == NULL)
        get_text = swf_method("Control", "get_Text", 0);
    control = swf_invoke(from_handle, NULL, args);
    if (control == NULL)
        return 0;
    text = swf_invoke(mono_object_get_virtual_method(control, get_text), control, NULL);
    if (text == NULL)
        return 0;
    utf8 = mono_string_to_utf8((MonoString *)text);
    len = (int32_t)strlen(utf8);
    if (len > max - 1) {
        len = max - 1;
        while (len > 0 && ((unsigned char)utf8[len] & 0xC0) == 0x80)
            len--;
    }
    memcpy(buf, utf8, len);
    buf[len] = '\0';
    mono_free(utf8);
    for (i = 0; i < len; i++)
        if (((unsigned char)buf[i] & 0xC0) != 0x80)
            chars++;
    return chars;
}

/* On Mono an icon handle is the native bitmap of a managed Icon, which frees it itself; there is
 * no separate icon object to destroy. Only a null handle fails, as on Windows. */
int32_t DestroyIcon(intptr_t hicon)
{
    return hicon != 0;
}

/* ---- shell32 ---- */

#define CSIDL_FONTS 0x0014
#define S_OK 0
#define E_INVALIDARG ((int32_t)0x80070057)
#define E_FAIL ((int32_t)0x80004005)

/* The folder the font link is made in; the caller passes a MAX_PATH (260) buffer. */
#define FONTS_DIR "/tmp/nx2k-fonts"

/* TrueType outlines first: iTextSharp.LGPLv2.Core's CFF subsetter fails on the CID-keyed Noto CJK. */
static const char *const cjk_fonts[] = {
    "/usr/share/fonts/truetype/wqy/wqy-zenhei.ttc",
    "/usr/share/fonts/opentype/noto/NotoSansCJK-Regular.ttc",
    "/usr/share/fonts/opentype/noto/NotoSerifCJK-Regular.ttc",
    NULL
};

int32_t SHGetFolderPath(intptr_t owner, int32_t folder, intptr_t token, uint32_t flags, char *path)
{
    char link[256];
    ssize_t n;
    int i;

    if ((folder & 0xFF) != CSIDL_FONTS || path == NULL)
        return E_INVALIDARG;
    for (i = 0; cjk_fonts[i] != NULL && access(cjk_fonts[i], R_OK) != 0; i++)
        ;
    if (cjk_fonts[i] == NULL)
        return E_FAIL;
    /* (re)link when missing or pointing at another candidate than the first one installed */
    n = readlink(FONTS_DIR "/msgothic.ttc", link, sizeof link - 1);
    if (n < 0 || (link[n] = 0, strcmp(link, cjk_fonts[i]) != 0)) {
        mkdir(FONTS_DIR, 0755);
        unlink(FONTS_DIR "/msgothic.ttc");
        if (symlink(cjk_fonts[i], FONTS_DIR "/msgothic.ttc") != 0 && access(FONTS_DIR "/msgothic.ttc", R_OK) != 0)
            return E_FAIL;
    }
    strcpy(path, FONTS_DIR);
    return S_OK;
}
