// The Windows SDK's handles, structs and constants that the code uses, with their Win32 fields and values.
using System.Runtime.InteropServices;

/// <summary>
/// These empty structs serve only as pointer targets, so HWND__*, HDC__* and the other handles are
/// distinct types that can't be swapped for one another.
/// </summary>
internal struct HWND__ { }
internal struct HDC__ { }
internal struct HPEN__ { }
internal struct HBRUSH__ { }
internal struct HFONT__ { }
internal struct HICON__ { }
internal struct HMENU__ { }
internal struct HRGN__ { }
internal struct HINSTANCE__ { }

internal struct tagPOINT { internal int x, y; }
internal struct tagSIZE { internal int cx, cy; }
internal struct tagRECT { internal int left, top, right, bottom; }
/// <summary>
/// wParam and lParam are 32 bits wide here, as uint and int.
/// </summary>
internal unsafe struct tagMSG { internal HWND__* hwnd; internal uint message; internal uint wParam; internal int lParam; internal uint time; internal tagPOINT pt; }
internal unsafe struct tagDRAWITEMSTRUCT { internal uint CtlType, CtlID, itemID, itemAction, itemState; internal HWND__* hwndItem; internal HDC__* hDC; internal tagRECT rcItem; internal uint itemData; }
internal unsafe struct tagPAINTSTRUCT { internal HDC__* hdc; internal int fErase; internal tagRECT rcPaint; internal int fRestore, fIncUpdate; internal fixed byte rgbReserved[32]; }
internal struct tagTEXTMETRICA { internal int tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth, tmMaxCharWidth, tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY; internal byte tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar, tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet; }
/// <summary>
/// lfFaceName holds 32 chars including the terminating zero, so a face name can be at most 31
/// characters.
/// </summary>
internal unsafe struct tagLOGFONTA { internal int lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight; internal byte lfItalic, lfUnderline, lfStrikeOut, lfCharSet, lfOutPrecision, lfClipPrecision, lfQuality, lfPitchAndFamily; internal fixed sbyte lfFaceName[32]; }
/// <summary>
/// Win32 requires cbSize to be set to the struct's size before the struct is passed to the
/// scroll-info calls.
/// </summary>
internal struct tagSCROLLINFO { internal uint cbSize, fMask; internal int nMin, nMax; internal uint nPage; internal int nPos, nTrackPos; }
internal struct _SYSTEMTIME { internal ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; }
internal unsafe struct _SECURITY_ATTRIBUTES { internal uint nLength; internal void* lpSecurityDescriptor; internal int bInheritHandle; }
internal unsafe struct _WIN32_FIND_DATAA { internal uint dwFileAttributes; internal ulong ftCreationTime, ftLastAccessTime, ftLastWriteTime; internal uint nFileSizeHigh, nFileSizeLow, dwReserved0, dwReserved1; internal fixed sbyte cFileName[260]; internal fixed sbyte cAlternateFileName[14]; }
/// <summary>
/// The times are 64-bit and size is 32-bit; name holds up to 259 characters plus its terminator.
/// </summary>
internal unsafe struct _finddata64i32_t { internal uint attrib; internal long time_create, time_access, time_write; internal uint size; internal fixed sbyte name[260]; }
internal struct _iobuf { }
internal struct _DOCINFOA { }
internal struct _EXCEPTION_POINTERS { }
internal struct _s__ThrowInfo { }
internal struct tagCHOOSECOLORA { }
internal struct tagOFNA { }
internal struct tagPDA { }
internal struct hostent { }
internal struct servent { }
internal struct in_addr { internal uint S_addr; }

// sockaddr_in and addrinfo as the 32-bit build lays them out (calloc'd as 16 and 32 bytes); the pointers
// are kept in 4-byte slots, which the low heap of the stand-in makes possible.
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct sockaddr_in { internal short sin_family; internal ushort sin_port; internal int sin_addr; }

/// <summary>
/// Four ints and a uint, then three 4-byte pointer slots, give 8 × 4 = 32 bytes, the size calloc'd
/// for it.
/// </summary>
internal unsafe struct addrinfo
{
    internal int ai_flags, ai_family, ai_socktype, ai_protocol;
    internal uint ai_addrlen;
    /// <summary>
    /// Pointers are stored as 32-bit ints and the properties cast on each get and set, so an
    /// address must fit in 32 bits or its high part is dropped.
    /// </summary>
    int canonname, addr, next;
    internal sbyte* ai_canonname { get => (sbyte*)canonname; set => canonname = (int)value; }
    internal sockaddr_in* ai_addr { get => (sockaddr_in*)addr; set => addr = (int)value; }
    internal addrinfo* ai_next { get => (addrinfo*)next; set => next = (int)value; }
}

/// <summary>
/// Standard Win32 message numbers, compared against the message field of tagMSG or a dialog
/// procedure's wMsg.
/// </summary>
internal static class WindowMessage
{
    internal const uint WM_KEYDOWN = 0x0100;
    internal const uint WM_CHAR = 0x0102;
    internal const uint WM_INITDIALOG = 0x0110;
    internal const uint WM_COMMAND = 0x0111;
}

/// <summary>
/// The Enter key's virtual-key code, as carried in wParam of WM_KEYDOWN.
/// </summary>
internal static class VirtualKeys { internal const uint VK_RETURN = 0x0D; }
/// <summary>
/// These flags combine: TA_CENTER | TA_BASELINE = 6 | 24 = 30 centres text horizontally on its
/// baseline.
/// </summary>
internal static class TextAlignFlags { internal const uint TA_CENTER = 6; internal const uint TA_BASELINE = 24; }
/// <summary>
/// Index for GetWindowLong and SetWindowLong that reads or replaces a window's procedure.
/// </summary>
internal static class WindowLongFlags { internal const int GWL_WNDPROC = -4; }
