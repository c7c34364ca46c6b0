using System.Runtime.InteropServices;
using Xunit;

// The settings and the stand-in's windows are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Memory on the program's own heap (the stand-in's, below 2 GiB), as the C++ code allocated it.
static unsafe class Native
{
    /// <summary>
    /// calloc zero-fills, so every field a test does not set starts at zero.
    /// </summary>
    public static T* New<T>(int count = 1) where T : unmanaged => (T*)Module1.calloc((uint)count, (uint)sizeof(T));

    public static sbyte* Str(string s)
    {
        // Length + 1 leaves the terminator already zeroed. Each char is cut to one byte, so only
        // ASCII text comes through unchanged.
        var p = (sbyte*)Module1.calloc(1, (uint)s.Length + 1);
        for (var i = 0; i < s.Length; i++) p[i] = (sbyte)s[i];
        return p;
    }

    public static string Text(sbyte* s) => new string(s);

    [DllImport("win32")] public static extern int stub_window_info(HWND__* h, int field);
    [DllImport("win32")] public static extern int stub_message_box(sbyte* buffer, int size);
    [DllImport("win32")] public static extern HDC__* stub_create_dc(int technology);
    [DllImport("win32")] public static extern int stub_dc_record(HDC__* h, sbyte* buffer, int size);
    [DllImport("win32")] public static extern int stub_proc_handle(System.IntPtr fn);

    public static string Record(HDC__* dc)
    {
        var buffer = stackalloc sbyte[16384];
        stub_dc_record(dc, buffer, 16384);
        return new string(buffer);
    }

    public static string LastMessageBox()
    {
        var buffer = stackalloc sbyte[512];
        stub_message_box(buffer, 512);
        return new string(buffer);
    }

    /// <summary>
    /// The id travels in the menu argument, as Win32 does for child windows.
    /// </summary>
    public static HWND__* Window(string cls, HWND__* parent = null, int id = 0) =>
        Module1.CreateWindowExA(0, Str(cls), Str(""), 0x10000000, 0, 0, 100, 20, parent, (HMENU__*)id, null, null);
}
