// The overlay-date and summarize dialogs' list and button work, and the plot windows' repaint.
// Overlay dates: list 1012 offers the dialog's dates, list 1013 holds the chosen ones; each item
// keeps its packed date (year << 16 | month << 8 | day) as item data. Strings passed in an lParam
// live on the low heap, so that their address fits the int.
internal unsafe partial class Module1
{
    const uint LB_ADDSTRING = 0x180, LB_GETCURSEL = 0x188, LB_GETTEXT = 0x189, LB_GETCOUNT = 0x18B;
    const uint LB_GETITEMDATA = 0x199, LB_SETITEMDATA = 0x19A;
    // the summarize dialog's span radio buttons: month, year, all (SpanToButton's order)
    static readonly int[] summarizeSpanButtons = { 1201, 1202, 1203 };

    static unsafe void AddOverlayDate(ChooseOverlayDateDialog* dialog, int list, int packed, string text)
    {
        // The heap copy is freed as soon as LB_ADDSTRING returns; the list keeps its own text.
        sbyte* s = CopyText(text, (sbyte*)malloc(64));
        int index = SendDlgItemMessageA(dialog->m_hWnd, list, LB_ADDSTRING, 0, (int)s);
        free(s);
        // Item data goes to the index LB_ADDSTRING returned, so it stays with its text even in a
        // sorted list.
        SendDlgItemMessageA(dialog->m_hWnd, list, LB_SETITEMDATA, (uint)index, packed);
    }

    /* fill the date list with years (date set 8) */
    internal static unsafe void FillYearList(ChooseOverlayDateDialog* dialog)
    {
        int month, day, year;
        // Stops at the first index GetDate rejects with -1; the item data is the packed long at
        // the same index.
        for (uint i = 0; GetDate(dialog->dates, i, &month, &day, &year) != -1; i++)
            AddOverlayDate(dialog, 1012, GetLong((Longs*)dialog->dates, i), year.ToString());
    }

    /* fill the date list with days */
    internal static unsafe void FillDayList(ChooseOverlayDateDialog* dialog)
    {
        int month, day, year;
        for (uint i = 0; GetDate(dialog->dates, i, &month, &day, &year) != -1; i++)
            AddOverlayDate(dialog, 1012, GetLong((Longs*)dialog->dates, i), month + "/" + day + "/" + year);
    }

    /* move the date selected in list 1012 into list 1013 */
    internal static unsafe void AddChosenDate(ChooseOverlayDateDialog* dialog)
    {
        int index = SendDlgItemMessageA(dialog->m_hWnd, 1012, LB_GETCURSEL, 0, 0);
        // LB_GETCURSEL gives a negative value when nothing is selected.
        if (index < 0)
            return;
        sbyte* text = (sbyte*)malloc(64);
        SendDlgItemMessageA(dialog->m_hWnd, 1012, LB_GETTEXT, (uint)index, (int)text);
        // The packed date is carried over with the text, so list 1013 keeps the same value.
        int packed = SendDlgItemMessageA(dialog->m_hWnd, 1012, LB_GETITEMDATA, (uint)index, 0);
        AddOverlayDate(dialog, 1013, packed, new string(text));
        free(text);
    }

    /* take the chosen dates; -1 (dialog stays open) when none is chosen */
    internal static unsafe int TakeChosenDates(ChooseOverlayDateDialog* dialog)
    {
        int count = SendDlgItemMessageA(dialog->m_hWnd, 1013, LB_GETCOUNT, 0, 0);
        // Also catches a negative LB_GETCOUNT error.
        if (count <= 0)
        {
            ErrorMessage(dialog->m_hWnd, 61636);
            return -1;
        }
        // Dates are appended in list order.
        for (int i = 0; i < count; i++)
            AddLong((Longs*)dialog->chosen, SendDlgItemMessageA(dialog->m_hWnd, 1013, LB_GETITEMDATA, (uint)i, 0));
        return 0;
    }

    /* check the radio button of the dialog's span */
    internal static unsafe void ShowSummarizeSpan(SummarizeOptionsDialog* dialog)
    {
        // 241 is BM_SETCHECK and 1 is BST_CHECKED.
        SendDlgItemMessageA(dialog->m_hWnd, summarizeSpanButtons[SpanToButton(dialog, dialog->span)], 241u, 1u, 0);
    }

    /* the span of the checked radio button */
    internal static unsafe void ReadSummarizeSpan(SummarizeOptionsDialog* dialog)
    {
        // 240 is BM_GETCHECK. If several buttons are checked the last one wins, and if none is
        // checked the span stays unchanged.
        for (int i = 0; i < 3; i++)
            if (SendDlgItemMessageA(dialog->m_hWnd, summarizeSpanButtons[i], 240u, 0u, 0) != 0)
                dialog->span = ButtonToSpan(dialog, i);
    }

    /* move the graph window to a span and repaint it */
    internal static unsafe void SetPlotSpan(PlotManager* manager, PlotSpan pS)
    {
        // The span is stored before invalidating so that the repaint draws it.
        manager->span = pS;
        MyInvalidateRect(manager->g_h_wnd, 1);
    }

    /* repaint the plot window by its window id */
    internal static unsafe void RepaintPlotWindow(int winID)
    {
        MyInvalidateRect((HWND__*)winID, 1);
    }

    /* repaint the control window by its window id */
    internal static unsafe void RepaintControlWindow(int winID)
    {
        MyInvalidateRect((HWND__*)winID, 1);
    }
}
