/*
 * Declares, in one partial class, the managed entry points through which this program calls native
 * code. These cover the Win32 window, GDI, dialog, menu, printing and file APIs, the C runtime in
 * msvcrt.dll, C++ library members exported by msvcp80.dll, Winsock, WinINet, and native functions
 * that carry no DllImport and run as unmanaged code. A few small managed methods sit among the
 * imports: CenterWindow, MyInvalidateRect and one ErrorMessage overload wrap Win32 calls, and a
 * series of one-line methods retype a pointer, pass it to IteratorBaseAuxInit and retype the
 * result. The static fields at the top carry FixedAddressValueType, so their storage keeps one
 * address for the life of the application domain and native code can hold pointers to them. Many
 * imports come in pairs whose order matters, such as GetDC with ReleaseDC, SelectObject before
 * DeleteObject, FindFirstFileA with FindClose, StartDocA through EndDoc, and InternetOpenA and
 * InternetConnectA with InternetCloseHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// ctz is an int pinned by FixedAddressValueType: its address does not move during garbage
	/// collection, so a pointer to it can be handed to native code and kept there.
	/// </summary>
	[FixedAddressValueType]
	internal static int ctz;

	/// <summary>
	/// cuc, cuh, cum and cup share the type k.Progress.State and the same pinning. A native caller
	/// that stores the address of one of them reads the field's storage directly rather than a
	/// snapshot taken at call time.
	/// </summary>
	[FixedAddressValueType]
	internal static k.Progress.State cuc;

	[FixedAddressValueType]
	internal static bool cue;

	[FixedAddressValueType]
	internal static k.Progress.State cuh;

	[FixedAddressValueType]
	internal static int cuj;

	[FixedAddressValueType]
	internal static k.Progress.State cum;

	[FixedAddressValueType]
	internal static k.Progress.State cup;

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Each of these two fields points at a slot holding a delegate*&lt;void&gt;, a function
	/// pointer that takes no arguments and returns nothing. Pointer arithmetic on them moves in
	/// steps of one function-pointer size, which is four bytes in a 32-bit process.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// The pinning fixes where this pointer value is stored, not the memory it points at; whatever
	/// cvg addresses has its own lifetime.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* cvg;

	[FixedAddressValueType]
	internal static int cvh;

	/// <summary>
	/// Has no DllImport, so it is not looked up in a named DLL. MethodImplOptions.Unmanaged marks
	/// its body as native code, and PreserveSig passes the uint return through unchanged. Every
	/// import below that lacks DllImport is declared the same way. SuppressUnmanagedCodeSecurity,
	/// here and on the other members, drops the runtime's per-call stack walk for unmanaged-code
	/// permission.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint _WinMainCRTStartup();

	/// <summary>
	/// Sets the DC's current position used by LineTo without drawing; p3 may be null when the
	/// earlier position is not wanted. StdCall matches the Win32 API convention, and SetLastError =
	/// true makes the runtime save the thread's error code after the call for
	/// Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int MoveToEx(HDC__* p0, int p1, int p2, tagPOINT* p3);

	/// <summary>
	/// Appends p1 onto the end of p0 in place and returns p0. p0 must already hold a
	/// null-terminated string and have room for both strings plus one terminator. Cdecl matches
	/// msvcrt's convention, in which the caller pops the arguments.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strcat(sbyte* p0, sbyte* p1);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double fabs(double p0);

	/// <summary>
	/// p2 counts characters without any terminator, and p3 receives width and height in logical
	/// units for the font currently selected into p0; passing strlen of the text measures all of
	/// it.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetTextExtentPoint32A(HDC__* p0, sbyte* p1, int p2, tagSIZE* p3);

	/// <summary>
	/// Draws from the current position set by MoveToEx to (p1, p2), leaving out the end point
	/// itself, and then makes (p1, p2) the new current position, so successive LineTo calls draw a
	/// connected polyline.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int LineTo(HDC__* p0, int p1, int p2);

	/// <summary>
	/// Copies string resource p1 of module p0 into p2, writing at most p3 - 1 characters plus a
	/// terminator, and returns the count copied without the terminator, or 0 when the resource is
	/// absent.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int LoadStringA(HINSTANCE__* p0, uint p1, sbyte* p2, int p3);

	/// <summary>
	/// Takes a COLORREF laid out as 0x00BBGGRR and returns the previous text color, which can be
	/// passed back later to restore the DC; pure red is 0x000000FF.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SetTextColor(HDC__* p0, uint p1);

	/// <summary>
	/// p1 selects which capability of the device behind p0 is returned, so the same call yields
	/// pixels per inch or page size depending on the index.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetDeviceCaps(HDC__* p0, int p1);

	/// <summary>
	/// Returns the previous background color. The color is painted only while the background mode
	/// is opaque; SetBkMode with 1 (TRANSPARENT) leaves the background untouched.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SetBkColor(HDC__* p0, uint p1);

	/// <summary>
	/// Frees a pen, brush, font or other GDI object. It returns 0 for an object still selected into
	/// a DC, so SelectObject must put the old object back first. Stock objects from GetStockObject
	/// need no deletion.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteObject(void* p0);

	/// <summary>
	/// Puts p1 into p0 and returns the object it replaced. Keeping that return value and selecting
	/// it back before DeleteObject lets the new object be freed and leaves the DC as it was.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* SelectObject(HDC__* p0, void* p1);

	/// <summary>
	/// Copies p1 with its terminator into p0 and returns p0; p0 must hold strlen(p1) + 1 bytes, so
	/// "ABC" needs 4.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strcpy(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Counts bytes before the first null byte, so "ABC" gives 3; the terminator is not included.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	/// <summary>
	/// p0 is the pen style, p1 the width in logical units and p2 a COLORREF. The pen lasts until
	/// DeleteObject, which must come after it has been deselected.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HPEN__* CreatePen(int p0, int p1, uint p2);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetWindowTextA(HWND__* p0, sbyte* p1);

	/// <summary>
	/// Fills p1 with the metrics of the font selected into p0 at the moment of the call, so it must
	/// follow the SelectObject of the font it is meant to describe.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetTextMetricsA(HDC__* p0, tagTEXTMETRICA* p1);

	/// <summary>
	/// Returns the previous alignment flags; the flags decide which point of the text TextOutA
	/// places at its coordinates.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SetTextAlign(HDC__* p0, uint p1);

	/// <summary>
	/// p1 to p4 are x, y, width and height. A nonzero p5 repaints at once, while zero leaves the
	/// window to the next paint cycle.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

	/// <summary>
	/// p4 is the character count of p3, so p3 need not be null-terminated; placement follows the
	/// SetTextAlign flags of p0.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int TextOutA(HDC__* p0, int p1, int p2, sbyte* p3, int p4);

	/// <summary>
	/// Bound by a C++ mangled export name of msvcp80.dll, so EntryPoint must match the export
	/// exactly. ThisCall passes p0 as the object pointer in a register rather than on the stack.
	/// </summary>
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ezx(std.az* p0);

	/// <summary>
	/// Uses the same binding pattern as ezx; it receives the std.az object as its this pointer and
	/// returns an sbyte*.
	/// </summary>
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?c_str@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBEPBDXZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* ezy(std.az* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	/// <summary>
	/// Also bound to free, so an array from newArray is released as one raw block with no
	/// per-element cleanup.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void deleteArray(void* p0);

	/// <summary>
	/// A ThisCall into msvcp80.dll on a std.exception*, bound by mangled name like ezx.
	/// </summary>
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1exception@std@@UAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void faa(std.exception* p0);

	/// <summary>
	/// Closes a descriptor from _open or _sopen_s and returns 0, or -1 when p0 is not an open
	/// descriptor.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _close(int p0);

	/// <summary>
	/// Copies at most p3 characters of p2 into p0, whose capacity is p1. Unlike strncpy it
	/// terminates the result, and it returns 0 on success or an error code when the copy does not
	/// fit.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strncpy_s(sbyte* p0, uint p1, sbyte* p2, uint p3);

	/// <summary>
	/// Writes p2 bytes from p1 to descriptor p0 and returns the count written or -1; a count below
	/// p2 is possible when the disk fills.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _write(int p0, void* p1, uint p2);

	/// <summary>
	/// Writes the current directory into p0, a buffer of p1 bytes, and returns p0, or null when the
	/// path plus terminator does not fit.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* _getcwd(sbyte* p0, int p1);

	/// <summary>
	/// p1 is the path, p2 the open flags, p3 the sharing mode and p4 the permission bits. On
	/// success it stores the descriptor through p0 and returns 0; on failure it returns an error
	/// code and stores -1.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _sopen_s(int* p0, sbyte* p1, int p2, int p3, int p4);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FindClose(void* p0);

	/// <summary>
	/// On failure it returns INVALID_HANDLE_VALUE, the all-bits-set pointer, rather than null, so a
	/// null test misses it. A valid handle is walked with FindNextFileA and must be closed with
	/// FindClose.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

	/// <summary>
	/// Returns the number of bytes read, 0 at end of file and -1 on error. For a 10-byte file read
	/// with p2 = 8, the calls give 8, then 2, then 0.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _read(int p0, void* p1, uint p2);

	/// <summary>
	/// Calls the target window procedure, waits for it and returns its result. PostMessageA,
	/// declared further down, queues the message instead and returns at once.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Blocks until the box is closed and returns the ID of the pressed button. p3 holds the button
	/// and icon flags, and a null p2 gets the system's default caption.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

	/// <summary>
	/// Bound to strstr. It returns a pointer into p0 at the first occurrence of p1, or null when
	/// there is none; the result shares p0's storage.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strstr", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* feh(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Copies up to p1 bytes describing GDI object p0 into p2 and returns the count stored; with p2
	/// null it returns the size needed.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetObjectA(void* p0, int p1, void* p2);

	/// <summary>
	/// fac takes a RealTimeManager* and returns one, and fae takes one and returns nothing; both
	/// use the no-DllImport binding described at _WinMainCRTStartup.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern RealTimeManager* fac(RealTimeManager* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fad(BulletinData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fae(RealTimeManager* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern BulletinData* faf(BulletinData* p0, BulletinData* p1);

	/// <summary>
	/// fag has two overloads bound to different mangled exports. C# picks one by the compile-time
	/// type of p1, so an sbyte* argument and a std.az* argument reach different native functions,
	/// although both return std.az*.
	/// </summary>
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??4?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAEAAV01@PBD@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.az* fag(std.az* p0, sbyte* p1);

	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??4?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QAEAAV01@ABV01@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.az* fag(std.az* p0, std.az* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fah(std.df* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fai(std.dh* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void faj(std.dj* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fak(std.dl* p0);

	/// <summary>
	/// Retypes p0 as std._Iterator_base_aux*, calls IteratorBaseAuxInit and retypes the returned
	/// pointer. Nothing is copied: whatever IteratorBaseAuxInit reads or writes through the pointer
	/// lands at the start of the std.dx object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.dx* fal(std.dx* p0) => (std.dx*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	/// <summary>
	/// Uses the same retype-and-call pattern as fal, here for std.dy.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.dy* fam(std.dy* p0) => (std.dy*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	/// <summary>
	/// Uses the same pattern as fal for std.dz.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.dz* fan(std.dz* p0) => (std.dz*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	/// <summary>
	/// Uses the same pattern as fal for std.ea.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.ea* fao(std.ea* p0) => (std.ea*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	/// <summary>
	/// Bound to malloc, so it returns null rather than throwing when memory runs out, and its
	/// blocks go back through delete or free. p0 is a byte count, not an element count.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint p0);

	/// <summary>
	/// This is the first of the C runtime's C++ exception helpers; it and the other __Cxx imports
	/// are Cdecl, while _CxxThrowException further down is declared StdCall.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Returns the current calendar time as a 64-bit count of seconds, and also stores it through
	/// p0 when p0 is not null.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long _time64(long* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Raises a native C++ exception for object p0 described by throw information p1. It is
	/// StdCall, unlike the Cdecl runtime imports around it.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Rounds toward negative infinity: floor(2.5) is 2.0 and floor(-2.5) is -3.0.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double floor(double p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _invalid_parameter_noinfo();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// fap has three overloads on std.exception*: one taking a second std.exception*, one taking an
	/// sbyte**, and one with no extra argument. The sbyte** form wants the address of a char
	/// pointer, so callers pass &amp;ptr, not ptr.
	/// </summary>
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0exception@std@@QAE@ABV01@@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* fap(std.exception* p0, std.exception* p1);

	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0exception@std@@QAE@ABQBD@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* fap(std.exception* p0, sbyte** p1);

	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0exception@std@@QAE@XZ", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* fap(std.exception* p0);

	/// <summary>
	/// Copies p3 bytes from p2 to p0 even when the regions overlap. p1 is p0's capacity, and the
	/// call returns 0 on success or an error code when p3 exceeds it, as with p1 = 8 and p3 = 10.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memmove_s(void* p0, uint p1, void* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void faq(std.eq* p0);

	/// <summary>
	/// Uses the same retype-and-call pattern as fal, for std.et.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.et* far(std.et* p0) => (std.et*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	/// <summary>
	/// Bound to strchr. It returns a pointer into p0 at the first byte equal to p1, or null;
	/// searching for 0 returns the terminator's address.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strchr", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* fei(sbyte* p0, int p1);

	/// <summary>
	/// Centers p0 over its parent's window rectangle while keeping its size. Both rectangles come
	/// from GetWindowRect, so the offsets are worked out in screen coordinates.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static void CenterWindow(HWND__* p0)
	{
		tagRECT r, pr;
		GetWindowRect(p0, &r);
		GetWindowRect(GetParent(p0), &pr);
		// Width and height come from the edge differences; a window with left 100 and right 300 is
		// 200 wide.
		int w = r.right - r.left, h = r.bottom - r.top;
		// Each offset is half the leftover space, using integer division. A 200x100 window over a
		// parent at (100,50)-(900,650) goes to x = 100 + (800 - 200) / 2 = 400 and y = 50 + (600 -
		// 100) / 2 = 300. A window wider than its parent gets a negative offset and starts left of
		// the parent. The final 0 skips immediate repainting.
		MoveWindow(p0, pr.left + (pr.right - pr.left - w) / 2, pr.top + (pr.bottom - pr.top - h) / 2, w, h, 0);
	}

	/// <summary>
	/// Returns nonzero on success; on failure the reason is in the saved last error.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteFileA(sbyte* p0);

	/// <summary>
	/// ErrorMessage has four overloads chosen by argument types: (sbyte*), (HWND__*, uint),
	/// (HWND__*, sbyte*) and (uint, sbyte*). Only the (HWND__*, uint) form has a managed body in
	/// this class.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ErrorMessage(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fas(Station* p0);

	/// <summary>
	/// Returns nonzero when the user picks a file, with the path written to the buffer named in p0.
	/// A return of 0 means cancel or failure, and CommDlgExtendedError then returns 0 for a plain
	/// cancel.
	/// </summary>
	[DllImport("comdlg32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetOpenFileNameA(tagOFNA* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PalmVantageBufferToDatabase(byte* p0, short p1, short p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IEBinaryFileToDatabase(sbyte* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int abs(int p0);

	/// <summary>
	/// p2 is the origin: 0 for the start, 1 for the current position and 2 for the end. The call
	/// returns the new offset or -1, so _lseek(fd, 0, 2) yields the file length; the int offset
	/// limits positions to 2^31 - 1.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _lseek(int p0, int p1, int p2);

	/// <summary>
	/// Returns 0 when no entries remain, with ERROR_NO_MORE_FILES as the last error, which tells
	/// the normal end apart from a real failure.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FindNextFileA(void* p0, _WIN32_FIND_DATAA* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void GlobalCommandMessage(uint p0, uint p1);

	/// <summary>
	/// LogMessage has two overloads, one taking two strings and one taking a uint and a string; the
	/// argument types pick which native function runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int LogMessage(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Compares ignoring case and returns a negative, zero or positive result like strcmp, so "abc"
	/// and "ABC" compare equal; _strcmpi further down compares the same way.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int stricmp(sbyte* p0, sbyte* p1);

	/// <summary>
	/// A nonzero p2 makes the copy fail when the target p1 names already exists; 0 overwrites it.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CopyFileA(sbyte* p0, sbyte* p1, int p2);

	/// <summary>
	/// The argument must be EOF or a value in 0..255. A byte held in an sbyte reads as negative
	/// above 127, so it must be masked first; 0xB0 read as -80 becomes 176.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int isdigit(int p0);

	/// <summary>
	/// The sign of the result follows the first differing byte: strcmp("abc", "abd") is negative,
	/// and equal strings give 0.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcmp(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Sets p2 bytes of p0 to the low byte of p1 and returns p0, so memset(p, 0x141, 4) fills four
	/// bytes with 0x41.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* p0, int p1, uint p2);

	/// <summary>
	/// Returns 0 on success or -1, with errno EEXIST when the directory is already there; a path
	/// whose parent is missing also fails.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _mkdir(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetProgramDir();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* _strupr(sbyte* p0);

	/// <summary>
	/// Skips leading whitespace and reads an optional sign and digits, stopping at the first other
	/// character, so "42abc" gives 42. Text with no leading number gives 0, the same as "0".
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int atoi(sbyte* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* malloc(uint p0);

	/// <summary>
	/// Returns a descriptor or -1; p2 supplies permission bits, which matter only when the flags in
	/// p1 create the file.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _open(sbyte* p0, int p1, int p2);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int close(int p0);

	/// <summary>
	/// A null p0 does nothing; any other value must be a live block from this runtime's allocators.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* p0);

	/// <summary>
	/// The U1 return marshaling reads the native bool as one byte. The default four-byte BOOL rule
	/// would also read three bytes the native code did not set, so a false could arrive as true;
	/// fau, fav, fba, fbb, fcs, fct and the Ok checkers below use the same rule.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool fat(Station* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool fau(Station* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool fav(Station* p0, short p1, uint p2);

	/// <summary>
	/// Flushes and closes the stream; the _iobuf pointer must not be used afterwards.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fclose(_iobuf* p0);

	/// <summary>
	/// Returns null when the file cannot be opened in mode p1. Mode "r" fails for a missing file,
	/// and "w" truncates an existing one.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _iobuf* fopen(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Reads at most p1 - 1 bytes, stopping after a newline that it keeps, and terminates p0. It
	/// returns null at end of file or on error. With p1 = 5 and the line "abcdefg\n", one call
	/// yields "abcd" and the next yields "efg\n".
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int remove(sbyte* p0);

	/// <summary>
	/// Writes p0 without adding a newline and returns a non-negative value, or EOF on error.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fputs(sbyte* p0, _iobuf* p1);

	/// <summary>
	/// Another malloc binding. p0 is a byte count, so n elements need n times the element size.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* newArray(uint p0);

	/// <summary>
	/// Turns nonzero only after a read has tried to go past the end. It stays 0 after the last line
	/// is read, so a loop that tests it before reading makes one more, failing read.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int feof(_iobuf* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fputc(int p0, _iobuf* p1);

	/// <summary>
	/// Fills p0 with the current time in UTC; GetLocalTime below fills the same fields in the local
	/// time zone.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void GetSystemTime(_SYSTEMTIME* p0);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void GetLocalTime(_SYSTEMTIME* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fax(int p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fay(byte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void faz(HDC__* p0, HWND__* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int FindConsoleType(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetVantageDateTime();

	/// <summary>
	/// Looks up entry p1 in StringTable, shows it in a modal box owned by p0, then frees the ANSI
	/// copy.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static void ErrorMessage(HWND__* p0, uint p1)
	{
		// StringToHGlobalAnsi copies the managed string into unmanaged memory as ANSI bytes with a
		// terminator, the form MessageBoxA reads.
		IntPtr text = Marshal.StringToHGlobalAnsi(StringTable[p1]);
		// 48 is 0x30, MB_ICONEXCLAMATION, with the default OK button, and the null caption gives
		// the system's default title. The call blocks until the box is dismissed.
		MessageBoxA(p0, (sbyte*)text, null, 48u);
		// The buffer is released only after MessageBoxA has returned; freeing it earlier would
		// leave the box reading freed memory.
		Marshal.FreeHGlobal(text);
	}

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ErrorMessage(HWND__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool fba(Station* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool fbb(Station* p0);

	/// <summary>
	/// Returns the previous cursor, and a null p0 removes the cursor from the screen.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HICON__* SetCursor(HICON__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fbc(SerialSession* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int LogMessage(uint p0, sbyte* p1);

	/// <summary>
	/// A DC from GetDC or GetWindowDC must go back through ReleaseDC with the same window.
	/// GetWindowDC covers the whole window including the frame, while GetDC covers only the client
	/// area.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HDC__* GetDC(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void Inform(HWND__* p0, uint p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ReleaseDC(HWND__* p0, HDC__* p1);

	/// <summary>
	/// Returns null when p0 has no child control with ID p1.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* GetDlgItem(HWND__* p0, int p1);

	/// <summary>
	/// Sets the dialog's result to p1 and marks it to close once the dialog procedure returns; the
	/// window is not destroyed during this call.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int EndDialog(HWND__* p0, int p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DispatchMessageA(tagMSG* p0);

	/// <summary>
	/// With a null p0, p1 is a predefined system cursor ID passed as a pointer value; such cursors
	/// are shared and are not destroyed.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SpinCups();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern EventManagerClass* fbd(EventManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbe(EventManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbf(std.fz* p0);

	/// <summary>
	/// Uses the same retype-and-call pattern as fal, for std.ga.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.ga* fbg(std.ga* p0) => (std.ga*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbh(std.gc* p0);

	/// <summary>
	/// Uses the same pattern as fal for std.gl.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.gl* fbi(std.gl* p0) => (std.gl*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbj(std.hc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbk(std.he* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbl(std.hg* p0);

	/// <summary>
	/// Uses the same pattern as fal for std.ho; fbn and fbo below do the same for std.hp and
	/// std.hq.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.ho* fbm(std.ho* p0) => (std.ho*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.hp* fbn(std.hp* p0) => (std.hp*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.hq* fbo(std.hq* p0) => (std.hq*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbp(std.hv* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* fbq(Station* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbr(std.ib* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbs(std.id* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbt(std.ig* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbu(std.ii* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fbv(std.ik* p0);

	/// <summary>
	/// Uses the same pattern as fal for std.ix.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.ix* fbw(std.ix* p0) => (std.ix*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.iy* fbx(std.iy* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.iz* fby(std.iz* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ja* fbz(std.ja* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.jb* fca(std.jb* p0);

	/// <summary>
	/// Sets the thread's error code. Setting 0 before SetWindowLongA lets a zero return be told
	/// apart from a failure, because that function leaves the code alone on success.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetLastError(uint p0);

	/// <summary>
	/// Changes the directory for the whole process, so relative paths given to fopen, _open and the
	/// file APIs resolve against it from then on.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetCurrentDirectoryA(sbyte* p0);

	/// <summary>
	/// A null p1 gives default security. The call fails with ERROR_ALREADY_EXISTS when the
	/// directory exists, and fails when the parent is missing.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NoMemoryError();

	/// <summary>
	/// A return above 31 means success; 0 to 31 are error codes. p1 is the show-window command for
	/// the new program.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WinExec(sbyte* p0, uint p1);

	/// <summary>
	/// Sends message p2 to child control p1 of dialog p0, as SendMessageA would on the handle from
	/// GetDlgItem.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SendDlgItemMessageA(HWND__* p0, int p1, uint p2, uint p3, int p4);

	/// <summary>
	/// Returns -1 on failure, or a handle for _findnext64i32, which returns 0 for each further
	/// match and -1 when none remain. The 64i32 form fills _finddata64i32_t with 64-bit times and
	/// 32-bit sizes.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _findfirst64i32(sbyte* p0, _finddata64i32_t* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AllBlanks(sbyte* p0);

	/// <summary>
	/// Returns the window that had the focus before, or null.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* SetFocus(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool FloatOk(sbyte* p0, float* p1);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _strcmpi(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Copies at most p2 bytes and pads with zeros when p1 is shorter, but adds no terminator when
	/// p1 is p2 bytes or longer. strncpy(dst, "ABCDE", 3) leaves "ABC" with no terminator.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _findnext64i32(int p0, _finddata64i32_t* p1);

	/// <summary>
	/// Returns the address of the calling thread's errno, which calls such as _open and _mkdir set.
	/// It should be read right after the failing call, since later runtime calls can change it.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int* _errno();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool LongOk(sbyte* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void GiveUpCpu();

	/// <summary>
	/// p3 counts the terminator, so with p3 = 4 and text "Hello", p2 receives "Hel". The return is
	/// the number of characters copied, not counting the terminator.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetDlgItemTextA(HWND__* p0, int p1, sbyte* p2, int p3);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetDlgItemTextA(HWND__* p0, int p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern InternetConfiguration* fcb(InternetConfiguration* p0, Station* p1);

	/// <summary>
	/// On failure it returns null and leaves p0's block intact, so writing the result straight over
	/// p0 loses the block. On success the block may move, and pointers into the old address are no
	/// longer valid.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* realloc(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fcc(ProgConfigData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern Station* fcd(Station* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fce(Station* p0);

	/// <summary>
	/// Returns 0 for WM_QUIT, -1 on error and a positive value otherwise, so a message loop should
	/// continue only while the result is above 0. A null p1 takes messages for any window of the
	/// calling thread.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3);

	/// <summary>
	/// Closes the matching BeginPaint from the same WM_PAINT handling; the DC BeginPaint returned
	/// is released here, not through ReleaseDC.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int EndPaint(HWND__* p0, tagPAINTSTRUCT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ChangeFrameMenu(HMENU__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ShowHelp(HWND__* p0, uint p1, uint p2);

	/// <summary>
	/// Fills up to but not including the right and bottom edges: a rectangle of 0,0,10,10 paints
	/// pixels 0 through 9 in each direction.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

	/// <summary>
	/// Left and top are 0, so right and bottom give the client width and height.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetClientRect(HWND__* p0, tagRECT* p1);

	/// <summary>
	/// Reads the thread's live error code. For imports declared with SetLastError = true,
	/// Marshal.GetLastWin32Error returns the copy the runtime saved right after the call, which
	/// later runtime work cannot change.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetLastError();

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HDC__* BeginPaint(HWND__* p0, tagPAINTSTRUCT* p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetWindowTextA(HWND__* p0, sbyte* p1, int p2);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetWindowLongA(HWND__* p0, int p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DefWindowProcA(HWND__* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// An MDI child's window procedure passes unhandled messages here rather than to
	/// DefWindowProcA, which leaves MDI behavior such as child maximize and the window menu to the
	/// system.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DefMDIChildProcA(HWND__* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Returns a shared stock object that may be selected into any DC and needs no DeleteObject.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* GetStockObject(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ErrorMessage(uint p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fcf(Station* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TwoDigitYear(int p0);

	/// <summary>
	/// Leaves non-letters unchanged and has the same 0..255-or-EOF argument range as isdigit.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int toupper(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool IntOk(sbyte* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern FileBrowser* fcg(FileBrowser* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void PopDir();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void PushDir();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SetStationDir();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern NoaaMonthBrowser* fch(NoaaMonthBrowser* p0, sbyte* p1);

	/// <summary>
	/// Creates a font from p0. Like pens and brushes, it must be deselected before DeleteObject
	/// frees it.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HFONT__* CreateFontIndirectA(tagLOGFONTA* p0);

	/// <summary>
	/// 1 is TRANSPARENT and 2 is OPAQUE; the return is the previous mode.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetBkMode(HDC__* p0, int p1);

	/// <summary>
	/// Outlines with the current pen and fills with the current brush inside the bounding box
	/// p1..p4; Rectangle below follows the same rule.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int Ellipse(HDC__* p0, int p1, int p2, int p3, int p4);

	/// <summary>
	/// Returns at once whether or not a message is waiting. A p4 of 1 (PM_REMOVE) takes the message
	/// off the queue, and 0 leaves it there.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PeekMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HBRUSH__* CreateSolidBrush(uint p0);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int EndPage(HDC__* p0);

	[DllImport("comdlg32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint CommDlgExtendedError();

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetWindowRect(HWND__* p0, tagRECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void MoveToLowerHalfOfScreen(HWND__* p0);

	/// <summary>
	/// Returns nonzero when the user picks a color, which is written into the structure as a
	/// COLORREF.
	/// </summary>
	[DllImport("comdlg32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ChooseColorA(tagCHOOSECOLORA* p0);

	/// <summary>
	/// p4 is reserved and passed as 0, and p6 may be null. With the TPM_RETURNCMD flag the call
	/// returns the chosen command rather than posting it to p5.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int TrackPopupMenu(HMENU__* p0, uint p1, int p2, int p3, int p4, HWND__* p5, tagRECT* p6);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HDC__* GetWindowDC(HWND__* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IsIconic(HWND__* p0);

	/// <summary>
	/// Returns 0xFFFFFFFF when the position holds a submenu or does not exist.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetMenuItemID(HMENU__* p0, int p1);

	[DllImport("comdlg32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetSaveFileNameA(tagOFNA* p0);

	/// <summary>
	/// Invalidates the whole client area of p0 by passing a null rectangle. A nonzero p1 also
	/// erases the background at the next BeginPaint. The paint itself comes later through the
	/// message loop unless UpdateWindow forces it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static void MyInvalidateRect(HWND__* p0, int p1)
	{
		InvalidateRect(p0, null, p1);
	}

	/// <summary>
	/// Sends mouse input to p0 even outside its area until ReleaseCapture, so each SetCapture needs
	/// a matching release.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* SetCapture(HWND__* p0);

	/// <summary>
	/// Returns null when the item at p1 has no submenu. The submenu belongs to its parent, and
	/// destroying the parent destroys it too.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HMENU__* GetSubMenu(HMENU__* p0, int p1);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StartPage(HDC__* p0);

	/// <summary>
	/// p2 chooses whether p1 is a command ID or a position; deleting an item that opens a submenu
	/// destroys that submenu as well.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteMenu(HMENU__* p0, uint p1, uint p2);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* GetParent(HWND__* p0);

	/// <summary>
	/// Used for DCs made by creation calls, such as the printer DC PrintDlgA returns; DCs from
	/// GetDC go through ReleaseDC instead.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteDC(HDC__* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HFONT__* MyGetFont(HDC__* p0, sbyte* p1, int p2, int p3);

	/// <summary>
	/// Returns null on success and the handle itself on failure, the reverse of most release calls
	/// here.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* GlobalFree(void* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DrawIcon(HDC__* p0, int p1, int p2, HICON__* p3);

	/// <summary>
	/// p1 picks the bar: 0 for horizontal, 1 for vertical and 2 for a scroll-bar control. The last
	/// argument of SetScrollRange and SetScrollPos requests a redraw.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetScrollRange(HWND__* p0, int p1, int p2, int p3, int p4);

	/// <summary>
	/// Draws by XOR, so a second call with the same rectangle erases the first.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DrawFocusRect(HDC__* p0, tagRECT* p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HMENU__* GetMenu(HWND__* p0);

	/// <summary>
	/// p0 is the frequency in hertz and p1 the duration in milliseconds; the call returns only when
	/// the tone ends.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int Beep(uint p0, uint p1);

	/// <summary>
	/// p0 is an int, the same type SetWindowLongA returns, so the old window procedure saved when
	/// subclassing can be passed here to forward messages unchanged.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CallWindowProcA(int p0, HWND__* p1, uint p2, uint p3, int p4);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InvalidateRect(HWND__* p0, tagRECT* p1, int p2);

	/// <summary>
	/// Returns the previous value at index p1, or 0 on failure; a previous value of 0 also returns
	/// 0, which SetLastError(0) before the call tells apart.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetWindowLongA(HWND__* p0, int p1, int p2);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int Rectangle(HDC__* p0, int p1, int p2, int p3, int p4);

	/// <summary>
	/// A print job runs StartDocA once, then a StartPage and EndPage pair per page, then EndDoc.
	/// StartDocA returns a positive job ID, or 0 or less on failure.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StartDocA(HDC__* p0, _DOCINFOA* p1);

	/// <summary>
	/// Returns null on failure. p8 is the parent or owner, p9 the menu or child ID, and p11 the
	/// creation data delivered with WM_CREATE.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* CreateWindowExA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetScrollPos(HWND__* p0, int p1, int p2, int p3);

	/// <summary>
	/// Returns the item's previous state, or -1 when the item does not exist.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int EnableMenuItem(HMENU__* p0, uint p1, uint p2);

	/// <summary>
	/// Returns 0xFFFFFFFF when the item does not exist.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetMenuState(HMENU__* p0, uint p1, uint p2);

	[DllImport("comdlg32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PrintDlgA(tagPDA* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetSysColor(int p0);

	/// <summary>
	/// p3 counts the terminator, and the return is the number of characters copied.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetMenuStringA(HMENU__* p0, uint p1, sbyte* p2, int p3, uint p4);

	/// <summary>
	/// p2 is 0 for unchecked, 1 for checked and 2 for indeterminate; IsDlgButtonChecked returns the
	/// same values.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CheckDlgButton(HWND__* p0, int p1, uint p2);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ShowWindow(HWND__* p0, int p1);

	/// <summary>
	/// A popup menu that is not attached to a window or another menu must be freed with
	/// DestroyMenu.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HMENU__* CreatePopupMenu();

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FrameRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint IsDlgButtonChecked(HWND__* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetLandscape(tagPDA* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int AppendMenuA(HMENU__* p0, uint p1, uint p2, sbyte* p3);

	/// <summary>
	/// Returns -1 on failure.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetMenuItemCount(HMENU__* p0);

	/// <summary>
	/// Queues the message and returns at once, so memory its parameters point at must stay valid
	/// until the receiver handles it.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PostMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void MoveToUpperHalfOfScreen(HWND__* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int ReleaseCapture();

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IsWindowVisible(HWND__* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InsertMenuA(HMENU__* p0, uint p1, uint p2, uint p3, sbyte* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int SaveProgramConfig();

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetROP2(HDC__* p0, int p1);

	/// <summary>
	/// Sends WM_PAINT straight to the window procedure, bypassing the queue, when the update region
	/// is not empty, so a call after MyInvalidateRect repaints at once.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int UpdateWindow(HWND__* p0);

	/// <summary>
	/// Returns nonzero when the window was disabled before the call; the return does not report
	/// success or failure.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int EnableWindow(HWND__* p0, int p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DestroyMenu(HMENU__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ArchiveBrowser* fci(ArchiveBrowser* p0, int p1, int p2, DataList* p3);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int EndDoc(HDC__* p0);

	/// <summary>
	/// p3 requests a redraw, and the return is the thumb position after the change.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetScrollInfo(HWND__* p0, int p1, tagSCROLLINFO* p2, int p3);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetScrollPos(HWND__* p0, int p1);

	/// <summary>
	/// Returns the previous check state, or 0xFFFFFFFF when the item does not exist.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint CheckMenuItem(HMENU__* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SaveWindowSize(HWND__* p0, int* p1);

	/// <summary>
	/// A null p1 removes the clip region. IntersectClipRect can only narrow the region, so clearing
	/// it here first lets a new IntersectClipRect start from the full area.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SelectClipRgn(HDC__* p0, HRGN__* p1);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int IntersectClipRect(HDC__* p0, int p1, int p2, int p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern SerialPortManager* fcj(SerialPortManager* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fck(SerialPortManager* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fcl(std.lj* p0);

	/// <summary>
	/// Uses the same retype-and-call pattern as fal, for std.lp.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.lp* fcm(std.lp* p0) => (std.lp*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	/// <summary>
	/// p1 is the total capacity of p0. With p0 holding "abc" and p1 = 6, appending "de" fits in
	/// exactly 6 bytes with the terminator, while "def" returns an error code.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcat_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// p2 is the base, where 0 reads a prefix, so "0x1F" gives 31; p1 receives the first unparsed
	/// character. An out-of-range value gives 0xFFFFFFFF with errno set to ERANGE.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strtoul(sbyte* p0, sbyte** p1, int p2);

	/// <summary>
	/// Returns text in a Winsock-owned buffer that the next call on the same thread overwrites, so
	/// it must be copied before another call.
	/// </summary>
	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* inet_ntoa(in_addr p0);

	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint inet_addr(sbyte* p0);

	/// <summary>
	/// Swaps to network byte order on a little-endian host, so htonl(1) is 0x01000000; htons below
	/// maps 80 to 0x5000, and ntohs undoes it.
	/// </summary>
	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint htonl(uint p0);

	/// <summary>
	/// Returns null on failure. Each success raises the module's load count, and each needs one
	/// FreeLibrary.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* LoadLibraryA(sbyte* p0);

	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WSAGetLastError();

	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ushort htons(ushort p0);

	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ushort ntohs(ushort p0);

	/// <summary>
	/// p1 is the capacity of p0; the call returns an error code when the source plus its terminator
	/// needs more than p1 bytes.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// Returns the length without the terminator. If p1 is too small it returns the size needed
	/// including the terminator, so a result of p1 or more means nothing usable was written.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetSystemDirectoryA(sbyte* p0, uint p1);

	/// <summary>
	/// p0 is the port in network byte order, so a host-order number goes through htons first; the
	/// servent it returns is Winsock storage for the calling thread.
	/// </summary>
	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern servent* getservbyport(int p0, sbyte* p1);

	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern servent* getservbyname(sbyte* p0, sbyte* p1);

	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void WSASetLastError(int p0);

	/// <summary>
	/// The returned hostent lives in Winsock's per-thread storage and is overwritten by the next
	/// such call on the thread; null means failure, with WSAGetLastError giving the reason.
	/// </summary>
	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern hostent* gethostbyaddr(sbyte* p0, int p1, int p2);

	[DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern hostent* gethostbyname(sbyte* p0);

	/// <summary>
	/// Returns p0 times p1 zeroed bytes, so calloc(10, 4) gives 40 zero bytes, or null on failure.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* calloc(uint p0, uint p1);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FreeLibrary(HINSTANCE__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void PickSerialPort(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetupAutoDownload(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetUnits(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetupWeatherlinkIP(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetupStation(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetupTransmitters(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fcn(std.me* p0);

	/// <summary>
	/// Uses the same retype-and-call pattern as fal, for std.mg.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public unsafe static std.mg* fco(std.mg* p0) => (std.mg*)IteratorBaseAuxInit((std._Iterator_base_aux*)p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetLatLong(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetBarometer(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetWindCupSize(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetTempExCal(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetRainCal(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetTime(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void MenuSetTotalRain(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetHumExCal(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetTempHumCal(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetArchive(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetAutoClear(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetSkinFactor(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetAlarms(HWND__* p0);

	/// <summary>
	/// The two regions must not overlap; memmove_s handles overlapping copies.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// Fails when the destination name already exists.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int MoveFileA(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Takes radians, so 30 degrees must first become 30 * π / 180 ≈ 0.5236; cos below takes
	/// radians as well.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sin(double p0);

	/// <summary>
	/// Accepts inputs from -1 to 1 and returns NaN outside that range; acos below has the same
	/// domain.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double asin(double p0);

	/// <summary>
	/// Parses the leading number and ignores the rest, so "3.5kg" gives 3.5; text with no number
	/// gives 0.0.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double atof(sbyte* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double acos(double p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void Inform(sbyte* p0);

	/// <summary>
	/// The sign of the result follows p0: fmod(7, 3) is 1 and fmod(-7, 3) is -1.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double fmod(double p0, double p1);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double cos(double p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DestroyWindow(HWND__* p0);

	/// <summary>
	/// p1 must equal the ID given to SetTimer for the same window p0.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int KillTimer(HWND__* p0, uint p1);

	/// <summary>
	/// Returns a brush owned by the system, which is not passed to DeleteObject.
	/// </summary>
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HBRUSH__* GetSysColorBrush(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fcp(WeatherUndergroundData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WeatherUndergroundData* fcq(WeatherUndergroundData* p0, WeatherUndergroundData* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void MyStrnCpy(sbyte* p0, sbyte* p1, int p2);

	/// <summary>
	/// exp(2) is about 7.389; log below is the natural logarithm, returns negative infinity for 0
	/// and NaN for negative input.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double exp(double p0);

	/// <summary>
	/// Returns the descriptor's current offset, the same value as _lseek(p0, 0, 1), or -1 on error.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int tell(int p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double log(double p0);

	/// <summary>
	/// pow(2, 10) is 1024; a negative base with a non-integer exponent gives NaN.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double pow(double p0, double p1);

	/// <summary>
	/// Splits p0 into parts with the same sign: modf(-3.75, &amp;i) returns -0.75 and stores -3.0
	/// in i.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double modf(double p0, double* p1);

	/// <summary>
	/// Copies p1 into p0 with no length limit, so p0 must hold strlen(p1) + 1 bytes, as with
	/// strcpy.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* lstrcpyA(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Closes handles from InternetOpenA and InternetConnectA; connection handles are closed before
	/// the session handle they came from.
	/// </summary>
	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InternetCloseHandle(void* p0);

	/// <summary>
	/// Opens a WinINet session and returns its handle, or null; p1 is the access type and p4 the
	/// flags.
	/// </summary>
	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* InternetOpenA(sbyte* p0, uint p1, sbyte* p2, sbyte* p3, uint p4);

	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FtpSetCurrentDirectoryA(void* p0, sbyte* p1);

	/// <summary>
	/// p1 is the local file and p2 the remote name on connection p0; p3 sets the transfer type. It
	/// returns nonzero on success.
	/// </summary>
	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FtpPutFileA(void* p0, sbyte* p1, sbyte* p2, uint p3, uint p4);

	/// <summary>
	/// p1 is the remote file and p2 the local path. A nonzero p3 makes the call fail when the local
	/// file exists.
	/// </summary>
	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FtpGetFileA(void* p0, sbyte* p1, sbyte* p2, int p3, uint p4, uint p5, uint p6);

	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FtpCreateDirectoryA(void* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetPartialPath(int p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// p2 is in and out: the buffer size on entry and the characters written on return.
	/// </summary>
	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FtpGetCurrentDirectoryA(void* p0, sbyte* p1, uint* p2);

	/// <summary>
	/// Returns the server's last response text for the thread. If p2 is too small the call fails
	/// and p2 receives the size needed.
	/// </summary>
	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InternetGetLastResponseInfoA(uint* p0, sbyte* p1, uint* p2);

	/// <summary>
	/// p2 is the server port, 21 for standard FTP, and p5 the service type. The handle it returns
	/// is the p0 that the Ftp functions above take.
	/// </summary>
	[DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* InternetConnectA(void* p0, sbyte* p1, ushort p2, sbyte* p3, sbyte* p4, uint p5, uint p6, uint p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Delay(short p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void fcr(Station* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool fcs(Station* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool fct(Station* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte fcu(Station* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short fcv(SerialSession* p0);

	/// <summary>
	/// Both bool parameters of fcw pass as one byte each through U1, as they do for fcz.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern float fcw(BulletinData* p0, uint p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern float fcx(BulletinData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern float fcy(BulletinData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern float fcz(BulletinData* p0, uint p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int fda(RealTimeManager* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte fdb(ProgConfigData* p0);

	/// <summary>
	/// Returns an int so that EOF (-1) stays distinct from the byte 0xFF, read as 255.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int getc(_iobuf* p0);

	/// <summary>
	/// fwrite and fread return whole items, not bytes. fread(buf, 4, 10, f) on 22 remaining bytes
	/// returns 5, and the 2 leftover bytes do not count as an item.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// Returns the runtime's stream array, whose elements 0, 1 and 2 are stdin, stdout and stderr.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _iobuf* __iob_func();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int putc(int p0, _iobuf* p1);

	/// <summary>
	/// Compares at most p2 bytes, so strncmp("abcd", "abxy", 2) is 0.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strncmp(sbyte* p0, sbyte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	/// <summary>
	/// p0 is in milliseconds; 0 gives up the rest of the time slice to threads that are ready to
	/// run.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void fdc(string p0, System.Exception p1);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void fdc(string p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void fdd();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void fde(System.Exception p0, System.Exception p1);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void fdf(System.EventHandler p0);

	/// <summary>
	/// Runs the runtime's exit-time cleanup without ending the process.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	/// <summary>
	/// _encode_pointer and _decode_pointer are inverses, so a stored value is decoded before use;
	/// _encoded_null below gives the encoded form of null, which stored values are compared against
	/// rather than against null itself.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();
}
