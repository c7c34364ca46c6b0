/*
 * Drives the app dialogs through their dispatchers with window-message numbers (272 WM_INITDIALOG,
 * 273 WM_COMMAND) on stub windows, then reads each dialog's end result from the stub's slot 2. A
 * result of 2 marks a failed init, Cancel or quit, 1 an accepted OK, and -1 a dialog still open.
 * The demand test fills the customer-number list inside the dialog object directly, and the last
 * test checks the report sort callbacks on hand-built records.
 */
using System.IO;
using Xunit;

// The app dialogs' dispatchers, the customer numbers and the report sort callbacks.
public unsafe class AppDialogTests
{
    /// <summary>
    /// Each call makes a fresh parent and dialog window, so a test takes a new one once the
    /// previous dialog has been ended.
    /// </summary>
    static HWND__* Frame() => Module1.CreateWindowExA(0, Native.Str("FRAME"), Native.Str(""), 0, 0, 0, 800, 600, null, null, null, null);
    static HWND__* Dialog() => Module1.CreateWindowExA(0, Native.Str("DIALOG"), Native.Str(""), 0, 0, 0, 200, 100, Frame(), null, null, null);
    static int Result(HWND__* h) => Native.stub_window_info(h, 2);

    [Fact]
    public void DispatchersInitOkAndCancel()
    {
        var noWindow = Dialog();
        var kFactor = Native.New<CalcKFactorDialog>();
        // kFactor has no m_hWnd yet, so InitDialog answers -1 and the dispatcher is expected to
        // end the dialog with 2 while still answering 1.
        Assert.Equal(1, Module1.DialogProc(kFactor, noWindow, 272, 0, 0));
        Assert.Equal(2, Result(noWindow));                                  // init failure
        var hwnd = Dialog();
        kFactor->m_hWnd = hwnd;
        Assert.Equal(1, Module1.DialogProc(kFactor, hwnd, 272, 0, 0));
        Assert.Equal((-1, 300), (Result(hwnd), Native.stub_window_info(hwnd, 3)));
        Assert.Equal(1, Module1.DialogProc(kFactor, hwnd, 273, 1, 0));
        Assert.Equal(1, Result(hwnd));
        // 15 is WM_PAINT, which the dialog does not handle, so the dispatcher answers 0.
        Assert.Equal(0, Module1.DialogProc(kFactor, hwnd, 15, 0, 0));

        var estimate = Native.New<FuelEstimateDialog>();
        estimate->m_hWnd = hwnd = Dialog();
        var edit = Native.Window("EDIT", hwnd, 1474);
        Assert.Equal(0, Module1.DialogProc(estimate, hwnd, 272, 0, 0));
        Assert.Equal(1, Native.stub_window_info(edit, 8));
        Module1.SetWindowTextA(edit, Native.Str("many"));
        // "many" does not parse as a float, so EditFocusLost answers -1 and the result stays -1.
        Assert.Equal(1, Module1.DialogProc(estimate, hwnd, 273, 1, 0));    // OK refused
        Assert.Equal(1, Module1.DialogProc(estimate, hwnd, 273, 1488, 0));
        Assert.Equal(-1, Result(hwnd));
        // Command 1306 selects all of edit 1474; the stub then reports 0 and 4, from the start to
        // the end of the four-letter text.
        Module1.DialogProc(estimate, hwnd, 273, 1306, 0);
        Assert.Equal((0, 4), (Native.stub_window_info(edit, 9), Native.stub_window_info(edit, 10)));
        Module1.SetWindowTextA(edit, Native.Str("12.5"));
        Assert.Equal(0, Module1.DialogProc(estimate, hwnd, 273, 1488, 0));
        Assert.Equal(1, Module1.DialogProc(estimate, hwnd, 273, 1, 0));    // OK accepted
        Assert.Equal(1, Result(hwnd));
        Module1.DialogProc(estimate, hwnd = Dialog(), 273, 2, 0);
        Assert.Equal(2, Result(hwnd));                                      // Cancel

        var report = Native.New<FuelReportDialog>();
        report->m_hWnd = hwnd = Dialog();
        var dir = Path.Combine(Path.GetTempPath(), "wl-fuel-" + System.Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(dir);
        try
        {
            // The file object points at the temporary folder, and the date string names the file
            // ReadPublicData looks for.
            report->file = (FuelDataFile*)Module1.BinaryFileInit((BinaryFile*)Native.New<FuelDataFile>(), Native.Str(dir), Native.Str("fuel"));
            report->date = Native.Str("2024-01-01");
            Module1.DialogProc(report, hwnd, 272, 0, 0);
            // There is no file yet, so ReadPublicData answers -1 and init ends the dialog with 2.
            Assert.Equal(2, Result(hwnd));                                  // no data file
            File.WriteAllBytes(Path.Combine(dir, "2024-01-01"), new byte[1284]);   // the date names the file
            report->m_hWnd = hwnd = Dialog();
            Module1.DialogProc(report, hwnd, 272, 0, 0);
            Assert.Equal(-1, Result(hwnd));
            // After a good read, the file object holds the date name at byte 260.
            Assert.Equal("2024-01-01", Native.Text((sbyte*)report->file + 260));
        }
        finally
        {
            Directory.Delete(dir, true);
        }

        var message = Native.New<LongMessageDialog>();
        Module1.DialogProc(message, hwnd = Dialog(), 272, 0, 0);
        Assert.Equal(2, Result(hwnd));
        var noaa = Native.New<NoaaSetupDialog>();
        noaa->m_hWnd = hwnd = Dialog();
        Module1.DialogProc(noaa, hwnd, 273, 2, 0);
        Assert.Equal(2, Result(hwnd));
    }

    [Fact]
    public void CustomerNumbersAndTheDemandDialog()
    {
        var demand = Native.New<FuelDemandDialog>();
        // The customer numbers live as a Longs at int offset 12 (byte 48) of the dialog, so the
        // test can fill them directly.
        var numbers = (Longs*)((int*)demand + 12);
        Assert.Equal(1, Module1.FindUnusedNumber(demand));
        Module1.AddLong(numbers, 4);
        Module1.AddLong(numbers, 9);
        Assert.Equal(10, Module1.FindUnusedNumber(demand));
        Module1.AddLong(numbers, 99999999);
        Module1.AddLong(numbers, 0);
        Module1.AddLong(numbers, 1);
        // With 0, 1, 4, 9 and 99999999 stored, the expected answer is 2, the smallest positive
        // number not in the list.
        Assert.Equal(2, Module1.FindUnusedNumber(demand));

        var hwnd = Dialog();
        demand->m_hWnd = hwnd;
        var edit = Native.Window("EDIT", hwnd, 1306);
        Module1.SetWindowTextA(edit, Native.Str("1234"));
        Module1.ProcessMessage(demand, hwnd, 273, 1140, 0);
        Assert.Equal(4, Native.stub_window_info(edit, 10));
        Module1.ProcessMessage(demand, hwnd, 273, 1142, 0);
        Assert.Equal(1, Result(hwnd));
        Module1.ProcessMessage(demand, hwnd = Dialog(), 273, 1141, 0);
        // Int 16 of the dialog is the Longs count (int 12 plus 4), so Clear leaves it at 0 and 1
        // is free again.
        Assert.Equal((0, 1), (*((int*)demand + 16), Module1.FindUnusedNumber(demand)));
        demand->m_hWnd = hwnd;
        Module1.ProcessMessage(demand, hwnd, 273, 1143, 0);
        Assert.Equal(2, Result(hwnd));
    }

    [Fact]
    public void ReportsSortByNameAndGallons()
    {
        // Names sit at byte 4 and gallons at byte 44 of each 48-byte record; the callbacks take
        // pointers to record pointers, as from a sorted pointer array.
        var a = (ReportRecord*)Native.New<byte>(48);
        var b = (ReportRecord*)Native.New<byte>(48);
        Module1.strcpy((sbyte*)a + 4, Native.Str("smith"));
        Module1.strcpy((sbyte*)b + 4, Native.Str("JONES"));
        *(float*)((byte*)a + 44) = 12f;
        *(float*)((byte*)b + 44) = 30f;
        Assert.Equal((1, -1, 0), (Module1.CompareNames(&a, &b), Module1.CompareNames(&b, &a), Module1.CompareNames(&a, &a)));
        Assert.Equal((-1, 1, 0), (Module1.CompareGallons(&a, &b), Module1.CompareGallons(&b, &a), Module1.CompareGallons(&b, &b)));
    }
}
