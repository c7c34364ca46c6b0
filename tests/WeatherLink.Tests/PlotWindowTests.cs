/*
 * Drives the plot windows' message procedures and the plot dialogs' procedures directly, calling
 * each with hand-made messages and checking the effects through Module1's window calls and the
 * Native helpers: window text, button check states, list contents, recorded drawing calls and the
 * per-window values Native.stub_window_info reports. Each test builds its own frame, dialog and
 * control windows and points the dialog structure's m_hWnd at the dialog before calling its
 * procedure. Module1's static fields oldEditProc, oldTitleProc and plotControlWindow are shared by
 * the tests, and each is set here before a procedure that reads it.
 */
using System.Runtime.InteropServices;
using Xunit;

// The plot windows' procedures and the plot dialogs; the test plays Windows' part.
public unsafe class PlotWindowTests
{
    /// <summary>
    /// Window-procedure signature the recorder lambda is marshalled to, so that it can be installed
    /// on a window with SetWindowLongA.
    /// </summary>
    delegate int WndProc(HWND__* h, uint message, uint wParam, int lParam);
    /// <summary>
    /// Every message the recorder gets, as (message, wParam, lParam); it is static and outlives
    /// each test, so a test clears it before asserting on it.
    /// </summary>
    static readonly System.Collections.Generic.List<(uint, uint, int)> received = new System.Collections.Generic.List<(uint, uint, int)>();
    /// <summary>
    /// Kept in a static readonly field so the delegate stays reachable, and its function pointer
    /// stays valid, while a window uses it as its procedure; it answers 0 to every message.
    /// </summary>
    static readonly WndProc recorder = (h, m, w, l) => { received.Add((m, w, l)); return 0; };

    /// <summary>
    /// A top-level 800 by 600 window with no parent, used as the parent of dialogs and controls.
    /// </summary>
    static HWND__* Frame() => Module1.CreateWindowExA(0, Native.Str("FRAME"), Native.Str(""), 0x10000000, 0, 0, 800, 600, null, null, null, null);
    static HWND__* Dialog(HWND__* frame) => Module1.CreateWindowExA(0, Native.Str("DIALOG"), Native.Str(""), 0, 10, 10, 200, 100, frame, null, null, null);
    static HWND__* Item(HWND__* dialog, string cls, int id) => Native.Window(cls, dialog, id);
    /// <summary>
    /// Sends 240 (BM_GETCHECK) to the control with this id: 1 when checked, 0 when not.
    /// </summary>
    static int Checked(HWND__* dialog, int id) => Module1.SendDlgItemMessageA(dialog, id, 240u, 0u, 0);

    [Fact]
    public void EditAndTitleProcedures()
    {
        var parent = Frame();
        // Index -4 (GWL_WNDPROC) swaps the parent's procedure for the recorder, so whatever the
        // edit procedures send to their parent lands in received.
        Module1.SetWindowLongA(parent, -4, Native.stub_proc_handle(Marshal.GetFunctionPointerForDelegate(recorder)));
        var edit = Item(parent, "EDIT", 7);
        // MinMaxEditProc passes messages on to oldEditProc, so it must hold the edit control's own
        // procedure before the first call.
        Module1.oldEditProc = Module1.GetWindowLongA(edit, -4);
        // Each character goes in as 0x102 (WM_CHAR); only digits, '-' and '.' reach the control,
        // so "1a-.x9" leaves "1-.9".
        foreach (var c in "1a-.x9")
            Module1.MinMaxEditProc(edit, 0x102, c, 0);
        var text = stackalloc sbyte[32];
        Module1.GetWindowTextA(edit, text, 32);
        Assert.Equal("1-.9", Native.Text(text));
        // Backspace also reaches the control and deletes the last character, so "1-.9" becomes
        // "1-.".
        Module1.MinMaxEditProc(edit, 0x102, 8, 0);   // backspace
        Module1.GetWindowTextA(edit, text, 32);
        Assert.Equal("1-.", Native.Text(text));
        received.Clear();
        // Enter, sent as key-down 0x100, is answered with 0 and becomes exactly one message to the
        // parent: 273 (WM_COMMAND) with wParam 504 and the edit's handle as lParam.
        Assert.Equal(0, Module1.MinMaxEditProc(edit, 0x100, 0x0D, 0));
        Assert.Equal((273u, 504u, (int)edit), Assert.Single(received));

        var title = Item(parent, "EDIT", 8);
        // TitleProc forwards to oldTitleProc the same way, so that is set first; the character 'T'
        // reaches the control unchanged.
        Module1.oldTitleProc = Module1.GetWindowLongA(title, -4);
        Module1.TitleProc(title, 0x102, 'T', 0);
        Module1.GetWindowTextA(title, text, 32);
        Assert.Equal("T", Native.Text(text));
        Module1.TitleProc(title, 0x100, 0x0D, 0);
        // Enter in the title edit shows up on the parent, as a value of 1 at the stub's index 8.
        Assert.Equal(1, Native.stub_window_info(parent, 8));
    }

    [Fact]
    public void PrintOptionDialog()
    {
        var frame = Frame();
        var hwnd = Dialog(frame);
        foreach (var id in new[] { 1038, 1455, 1039, 1456 }) Item(hwnd, "BUTTON", id);
        var dialog = Native.New<PlotPrintOptionDialog>();
        dialog->m_hWnd = hwnd;
        dialog->isBW = 1;
        // With isBW 1 and downloadColors left 0, 272 (WM_INITDIALOG) returns 1, checks 1038 and
        // 1456 and clears 1455 and 1039.
        Assert.Equal(1, Module1.PrintOptionDialogProc(dialog, hwnd, 272, 0, 0));
        Assert.Equal((1, 0, 0, 1), (Checked(hwnd, 1038), Checked(hwnd, 1455), Checked(hwnd, 1039), Checked(hwnd, 1456)));
        Assert.Equal((300, 250), (Native.stub_window_info(hwnd, 3), Native.stub_window_info(hwnd, 4)));
        // 241 (BM_SETCHECK) with wParam 0 clears 1038 and with 1 checks 1039, the reverse of what
        // init set.
        Module1.SendDlgItemMessageA(hwnd, 1038, 241u, 0u, 0);
        Module1.SendDlgItemMessageA(hwnd, 1039, 241u, 1u, 0);
        // Command 2 returns 1, gives the dialog a stub index-2 value of 2 and leaves isBW and
        // downloadColors as they were, so the changed buttons are not read.
        Assert.Equal(1, Module1.PrintOptionDialogProc(dialog, hwnd, 273, 2, 0));
        Assert.Equal((2, 1, 0), (Native.stub_window_info(hwnd, 2), dialog->isBW, dialog->downloadColors));
        // Command 1 reads the buttons back: 1038 cleared gives isBW 0 and 1039 checked gives
        // downloadColors 1.
        Assert.Equal(1, Module1.PrintOptionDialogProc(dialog, hwnd, 273, 1, 0));
        Assert.Equal((1, 0, 1), (Native.stub_window_info(hwnd, 2), dialog->isBW, dialog->downloadColors));
        // A command id the procedure does not handle returns 0.
        Assert.Equal(0, Module1.PrintOptionDialogProc(dialog, hwnd, 273, 77, 0));
    }

    [Fact]
    public void SummarizeDialog()
    {
        var hwnd = Dialog(Frame());
        foreach (var id in new[] { 1201, 1202, 1203, 1502, 1503, 1504 }) Item(hwnd, "BUTTON", id);
        var dialog = Native.New<SummarizeOptionsDialog>();
        dialog->m_hWnd = hwnd;
        dialog->span = PlotSpan.plotYEAR;
        // With span plotYEAR, 0x110 (WM_INITDIALOG) returns 0 and checks the button
        // SpanToButton(plotYEAR) = 1 past 1201, which is 1202.
        Assert.Equal(0, Module1.SummarizeOptionsDialogProc(dialog, hwnd, 0x110, 0, 0));
        Assert.Equal((0, 1), (Checked(hwnd, 1201), Checked(hwnd, 1202)));
        Module1.SummarizeOptionsDialogProc(dialog, hwnd, 0x111, 1505, 0);
        Assert.Equal((1, 0, 0), (Native.stub_window_info(Module1.GetDlgItem(hwnd, 1502), 0), Native.stub_window_info(Module1.GetDlgItem(hwnd, 1503), 0), Native.stub_window_info(Module1.GetDlgItem(hwnd, 1203), 0)));
        Module1.SummarizeOptionsDialogProc(dialog, hwnd, 0x111, 1038, 0);
        Assert.Equal((0, 1), (Native.stub_window_info(Module1.GetDlgItem(hwnd, 1502), 0), Native.stub_window_info(Module1.GetDlgItem(hwnd, 1504), 0)));
        // Moving the check from 1202 to 1203 selects button index 2, which OK (command 1) turns
        // into plotALL.
        Module1.SendDlgItemMessageA(hwnd, 1202, 241u, 0u, 0);
        Module1.SendDlgItemMessageA(hwnd, 1203, 241u, 1u, 0);
        Assert.Equal(1, Module1.SummarizeOptionsDialogProc(dialog, hwnd, 0x111, 1, 0));
        Assert.Equal((PlotSpan.plotALL, 1), (dialog->span, Native.stub_window_info(hwnd, 2)));
        // Together with the steps above: button 0 is plotMONTH, button 1 is plotYEAR and button 2
        // is plotALL.
        Assert.Equal((1, PlotSpan.plotMONTH), (Module1.SpanToButton(dialog, PlotSpan.plotYEAR), Module1.ButtonToSpan(dialog, 0)));
    }

    /// <summary>
    /// 0x18B (LB_GETCOUNT): the number of entries in the list box with this id.
    /// </summary>
    static int Count(HWND__* hwnd, int list) => Module1.SendDlgItemMessageA(hwnd, list, 0x18B, 0, 0);

    [Fact]
    public void OverlayDateDialog()
    {
        var hwnd = Dialog(Frame());
        Item(hwnd, "LISTBOX", 1012);
        Item(hwnd, "LISTBOX", 1013);
        var dialog = Native.New<ChooseOverlayDateDialog>();
        dialog->m_hWnd = hwnd;
        dialog->dates = Native.New<DateList>();
        dialog->chosen = Native.New<DateList>();
        // AddDate takes month, day, year, the order GetDate below gives them back in.
        Module1.AddDate(dialog->dates, 1, 5, 2023);
        Module1.AddDate(dialog->dates, 2, 6, 2024);
        // Init returns 1 and fills list 1012 with the dates as month/day/year text in the order
        // added; 0x189 (LB_GETTEXT) reads entry 1.
        Assert.Equal(1, Module1.OverlayDateDialogProc(dialog, hwnd, 0x110, 0, 0));
        var text = Native.New<sbyte>(64);
        Module1.SendDlgItemMessageA(hwnd, 1012, 0x189, 1, (int)text);
        Assert.Equal("2/6/2024", Native.Text(text));

        Module1.RemoveChosenDate(dialog);                                         // an empty list: nothing to remove
        Assert.Equal(1, Module1.OverlayDateDialogProc(dialog, hwnd, 0x111, 1, 0));     // OK with no date chosen
        // A refused OK leaves -1 as the dialog's stub index-2 value, against 1 after the accepted
        // OK below.
        Assert.Equal(-1, Native.stub_window_info(hwnd, 2));
        Assert.Equal("Select a date in the list to remove.", Native.LastMessageBox());

        // 0x186 (LB_SETCURSEL) selects entry 1 (2/6/2024), and command 1140 copies the selection
        // into list 1013.
        Module1.SendDlgItemMessageA(hwnd, 1012, 0x186, 1, 0);
        Module1.OverlayDateDialogProc(dialog, hwnd, 0x111, 1140, 0);
        Module1.SendDlgItemMessageA(hwnd, 1012, 0x186, 0, 0);
        // The high word 2 is the list box's double-click notification (LBN_DBLCLK); from 1012 it
        // also copies the selected entry, 1/5/2023, so 1013 holds two dates.
        Module1.OverlayDateDialogProc(dialog, hwnd, 0x111, (2u << 16) | 1012, 0);
        Assert.Equal(2, Count(hwnd, 1013));
        Module1.OverlayDateDialogProc(dialog, hwnd, 0x111, 1121, 0);                   // remove with none selected
        Assert.Equal(2, Count(hwnd, 1013));
        // Entries in 1013 keep the order they were added, 2/6/2024 then 1/5/2023, so
        // double-clicking entry 1 there removes 1/5/2023.
        Module1.SendDlgItemMessageA(hwnd, 1013, 0x186, 1, 0);
        Module1.OverlayDateDialogProc(dialog, hwnd, 0x111, (2u << 16) | 1013, 0);
        Assert.Equal(1, Count(hwnd, 1013));
        // OK now returns 1, and the chosen list holds the remaining 2/6/2024 at index 0.
        Assert.Equal(1, Module1.OverlayDateDialogProc(dialog, hwnd, 0x111, 1, 0));
        int month, day, year;
        Module1.GetDate(dialog->chosen, 0, &month, &day, &year);
        Assert.Equal((2, 6, 2024, 1), (month, day, year, Native.stub_window_info(hwnd, 2)));
        // Command 1086 empties list 1013.
        Module1.OverlayDateDialogProc(dialog, hwnd, 0x111, 1086, 0);
        Assert.Equal(0, Count(hwnd, 1013));

        var years = Dialog(Frame());
        Item(years, "LISTBOX", 1012);
        dialog->m_hWnd = years;
        // With dateSetID 8 the same dates are listed by year, so entry 0 reads 2023 rather than a
        // full date.
        dialog->dateSetID = 8;
        Module1.OverlayDateDialogProc(dialog, years, 0x110, 0, 0);
        Module1.SendDlgItemMessageA(years, 1012, 0x189, 0, (int)text);
        Assert.Equal("2023", Native.Text(text));
        // Command 4 sets overlayAllB and the dialog's stub index-2 value to 1.
        Module1.OverlayDateDialogProc(dialog, years, 0x111, 4, 0);
        Assert.Equal((1, 1), (dialog->overlayAllB, Native.stub_window_info(years, 2)));
        var other = Dialog(Frame());
        // The procedure acts on the window it is passed, not on dialog->m_hWnd: command 2 against
        // another dialog records 2 on that window.
        Module1.OverlayDateDialogProc(dialog, other, 0x111, 2, 0);
        Assert.Equal(2, Native.stub_window_info(other, 2));
    }

    [Fact]
    public void LegendToolbarsAndManager()
    {
        var frame = Frame();
        var legend = Native.New<PlotLegendWindow>();
        // Fills all 21 varCheck slots with buttons whose ids are 100 plus the slot.
        for (var i = 0; i < 21; i++) legend->varCheck[i] = Item(frame, "BUTTON", 100 + i);
        legend->page = 1;
        // On page 1, variable 8 lands in slot 1, so button 101 is the one checked.
        Module1.CheckLegendVariable(legend, 8, true);
        Module1.CheckLegendVariable(legend, 3, true);                               // before the page: not shown
        Assert.Equal((1, 0), (Checked(frame, 101), Checked(frame, 103)));
        // ToggleCheck flips the box and returns its new state: checked goes to false, then back to
        // true.
        Assert.False(Module1.ToggleCheck(legend->varCheck[1]));
        Assert.True(Module1.ToggleCheck(legend->varCheck[1]));
        Module1.UncheckLegendVariables(legend);
        Assert.Equal(0, Checked(frame, 101));

        var child = Native.New<PlotChildWindow>();
        child->g_h_toolbar2 = Item(frame, "BUTTON", 1);
        child->g_h_legend3Toolbar = Item(frame, "BUTTON", 2);
        // 40109 sets the stub index-8 value of g_h_toolbar2 and 40105 that of g_h_legend3Toolbar,
        // so each command picks its own toolbar.
        Module1.FocusToolbar(child, 40109);
        Assert.Equal(1, Native.stub_window_info(child->g_h_toolbar2, 8));
        Module1.FocusToolbar(child, 40105);
        Assert.Equal(1, Native.stub_window_info(child->g_h_legend3Toolbar, 8));

        var manager = Native.New<PlotManager>();
        manager->g_h_wnd = frame;
        child->parentWin = manager;
        // The span is written into the parent manager, and the manager's frame gets a stub index-7
        // value of 1.
        Module1.SetParentPlotSpan(child, PlotSpan.plotWEEK);
        Assert.Equal((PlotSpan.plotWEEK, 1), (manager->span, Native.stub_window_info(frame, 7)));

        // A recording device context: Native.Record returns the drawing calls made on it, one line
        // each.
        var dc = Native.stub_create_dc(1);
        var item = new tagDRAWITEMSTRUCT { hDC = dc, itemState = 1 };
        // Handles 50 to 55 let the drawn handle show which of icons[0..5] was used.
        for (var i = 0; i < 6; i++) manager->icons[i] = (HICON__*)(50 + i);
        // With itemState 1, eac draws icons[1] and ead icons[3]; with itemState 0, eag draws
        // icons[4]; all at 0,0.
        Module1.eac(manager, &item);
        Module1.ead(manager, &item);
        item.itemState = 0;
        Module1.eag(manager, &item);
        Assert.Equal("DrawIcon 0 0 51\nDrawIcon 0 0 53\nDrawIcon 0 0 54\n", Native.Record(dc));

        var plotWin = Frame();
        var controls = Frame();
        manager->underlyingWINID = (int)plotWin;
        manager->ctlsWINID = (int)controls;
        manager->colorSetInd = 1;
        manager->colorSets[1].backgroundPenColor = 0x102030;
        // With plotMonochrome 0 the brush is white (0xFFFFFF) and both windows get a stub index-7
        // value of 1; with 1 it takes colorSets[colorSetInd].backgroundPenColor, here 0x102030.
        Module1.UpdateBackgroundBrush(manager);
        var logBrush = stackalloc int[3];
        // 12 bytes is a LOGBRUSH (style, color, hatch), so logBrush[1] is the brush color.
        Module1.GetObjectA(manager->brush, 12, logBrush);
        Assert.Equal((0xFFFFFF, 1, 1), (logBrush[1], Native.stub_window_info(plotWin, 7), Native.stub_window_info(controls, 7)));
        manager->plotMonochrome = 1;
        Module1.UpdateBackgroundBrush(manager);
        Module1.GetObjectA(manager->brush, 12, logBrush);
        Assert.Equal(0x102030, logBrush[1]);

        // A menu of six items: a popup at position 0, then ids 201 to 205.
        manager->g_h_menu = Module1.CreatePopupMenu();
        var system = Module1.CreatePopupMenu();
        Module1.AppendMenuA(system, 0, 61728, Native.Str("Restore"));
        Module1.AppendMenuA(manager->g_h_menu, 0x10, (uint)system, Native.Str("-"));
        for (var i = 1; i < 6; i++) Module1.AppendMenuA(manager->g_h_menu, 0, (uint)(200 + i), Native.Str("item"));
        manager->plotMenu = 1;
        manager->g_h_title = Item(frame, "EDIT", 9);
        Module1.oldTitleProc = Module1.GetWindowLongA(manager->g_h_title, -4);
        // The title's procedure is set to 99 so that restoring oldTitleProc can be seen.
        Module1.SetWindowLongA(manager->g_h_title, -4, 99);
        var brush = manager->brush;
        Module1.plotControlWindow = 5;
        // With plotMenu set, one item goes, leaving five with 204 at position 4; plotMenu and
        // plotControlWindow become 0, the title gets oldTitleProc back and the brush is deleted,
        // so GetObjectA returns 0.
        Module1.DestroyPlotManager(manager);
        Assert.Equal((5, 204, 0), (Module1.GetMenuItemCount(manager->g_h_menu), (int)Module1.GetMenuItemID(manager->g_h_menu, 4), manager->plotMenu));
        Assert.Equal((Module1.oldTitleProc, 0, 0), (Module1.GetWindowLongA(manager->g_h_title, -4), Module1.GetObjectA(brush, 12, logBrush), Module1.plotControlWindow));
    }
}
