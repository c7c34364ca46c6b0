/*
 * Helpers for plot windows that work on raw `Plot`, window and dialog structures through pointers
 * and Win32 calls. The date and high/low scans walk a plot's `varID` array. For a multiplot, they
 * visit the variable chosen by `FirstStartingVariable` or `LastEndingVariable` first, and they
 * stop at the first -1 from the per-variable routine. The edit and title subclass procedures fall
 * through to the shared `oldEditProc` and `oldTitleProc`, and `DestroyPlotManager` restores
 * `oldTitleProc` on the title window. Each dialog procedure handles its own control ids and hands
 * every other message to `DialogProc`. The rest set up colours, brushes, legend check boxes and
 * toolbar focus.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    // find most recent date of the data of a given plot
    internal static unsafe void FindNewestDate(Plot* plot, DateTime* newDate)
    {
        // High/low plots get `aHour` forced to 1 before the comparison. The loop then only moves
        // `newDate` forward when a variable's `dataEnd` is later, so the caller's starting value
        // acts as a floor.
        if (plot->type == PlotType.plotHIGH_LOW)
            newDate->aHour = 1;
        for (int i = 0; i < plot->varCount; i = i + 1)
            if (IsAfter(&plot->varID[i]->dataEnd, newDate))
                CopyDateTime(newDate, &plot->varID[i]->dataEnd);
    }
    
    // find earliest date of a given plot
    internal static unsafe void FindOldestDate(Plot* plot, DateTime* firstDate)
    {
        // With no variables, `firstDate` is left exactly as the caller passed it. A multiplot
        // takes its start from the variable picked by `FirstStartingVariable`, not from the first
        // slot.
        if (plot->varCount > 0)
            if (plot->isMulti != 0)
                CopyDateTime(firstDate, &plot->varID[FirstStartingVariable(plot)]->dataFile);
            else
                CopyDateTime(firstDate, &plot->varID[0]->dataFile);  // not a multiplot, use first var for start date
    }
    
    // find highest value, non precipmin/max
    internal static unsafe int FindHighs(Plot* plot)
    {
        int i;
        int maxVarNo;
        var result= 0;
        // A single plot scans every variable in order. Any -1 aborts at once, so variables after
        // the failing one are not scanned.
        if (plot->isMulti == 0)
        {
            for (i = 0; i < plot->varCount; i = i + 1)
                if (FindHigh(plot->varID[i]) == -1)
                {
                    result= -1; // error
                    return result;
                }
        }
        else
        {
            // For a multiplot, the variable chosen by `LastEndingVariable` is scanned before all
            // the others and then skipped in the loop. Each variable is still visited exactly
            // once, only in a different order.
            maxVarNo = LastEndingVariable(plot);
            if (FindHigh(plot->varID[maxVarNo]) == -1)
            {
                result= -1; // error
                return result;
            }
            for (i = 0; i < plot->varCount; i = i + 1)
                if (maxVarNo != i)
                    if (FindHigh(plot->varID[i]) == -1)
                    {
                        result= -1; // error
                        return result;
                    }
        }
        return result;
    }
    
    // find lowest value, non precipmin/max
    internal static unsafe int FindLows(Plot* plot)
    {
        int i;
        int maxVarNo;
        var result= 0;
        // Same shape as `FindHighs`, but per variable it calls `FindLow`. A multiplot starts from
        // `FirstStartingVariable` instead of the last-ending one.
        if (plot->isMulti == 0)
        {
            for (i = 0; i < plot->varCount; i = i + 1)
                if (FindLow(plot->varID[i]) == -1)
                {
                    result= -1; // error
                    return result;
                }
        }
        else
        {
            // `maxVarNo` here holds the first-starting variable even though the name suggests a
            // maximum.
            maxVarNo = FirstStartingVariable(plot);
            if (FindLow(plot->varID[maxVarNo]) == -1)
            {
                result= -1; // error
                return result;
            }
            for (i = 0; i < plot->varCount; i = i + 1)
                if (maxVarNo != i)
                    if (FindLow(plot->varID[i]) == -1)
                    {
                        result= -1; // error
                        return result;
                    }
        }
        return result;
    }
    
    // find highest value, should only be used for precipmin/max type
    internal static unsafe int FindPrecipHighs(Plot* plot)
    {
        int i;
        int maxVarNo;
        var result= 0;
        // Mirrors `FindHighs` exactly, calling `FindPrecipHigh` per variable. The multiplot case
        // again starts from `LastEndingVariable`.
        if (plot->isMulti == 0)
        {
            for (i = 0; i < plot->varCount; i = i + 1)
                if (FindPrecipHigh(plot->varID[i]) == -1)
                {
                    result= -1; // error
                    return result;
                }
        }
        else
        {
            maxVarNo = LastEndingVariable(plot);
            if (FindPrecipHigh(plot->varID[maxVarNo]) == -1)
            {
                result= -1; // error
                return result;
            }
            for (i = 0; i < plot->varCount; i = i + 1)
                if (maxVarNo != i)
                    if (FindPrecipHigh(plot->varID[i]) == -1)
                    {
                        result= -1; // error
                        return result;
                    }
        }
        return result;
    }
    
    //find lowest value, should only be used for precipmin/max type
    internal static unsafe int FindPrecipLows(Plot* plot)
    {
        int i;
        int maxVarNo;
        var result= 0;
        // Mirrors `FindLows`, calling `FindPrecipLow`. The multiplot case starts from
        // `FirstStartingVariable` and then visits the rest once each.
        if (plot->isMulti == 0)
        {
            for (i = 0; i < plot->varCount; i = i + 1)
                if (FindPrecipLow(plot->varID[i]) == -1)
                {
                    result= -1; // error
                    return result;
                }
        }
        else
        {
            maxVarNo = FirstStartingVariable(plot);
            if (FindPrecipLow(plot->varID[maxVarNo]) == -1)
            {
                result= -1; // error
                return result;
            }
            for (i = 0; i < plot->varCount; i = i + 1)
                if (maxVarNo != i)
                    if (FindPrecipLow(plot->varID[i]) == -1)
                    {
                        result= -1; // error
                        return result;
                    }
        }
        return result;
    }

    /* add another variable to plot - -1 returned if max # of plotvars */
    internal static unsafe int AddPlotVariable(Plot *plot, PlotVariable *v)
    {
        int result;

        // A null variable and a full plot (15 slots) both give -1 and leave the plot unchanged. On
        // success, the slot index the variable was stored in is returned.
        if (v == null)
        {
            result= -1; //failure
        }
        else if (plot->varCount == 15)
        {
            result= -1; //failure
        }
        else
        {
            int saveVarCount = plot->varCount;
            plot->varID[plot->varCount] = v;
            plot->varCount++;
            // Each added variable inherits the plot-wide negate flag at the moment it is added;
            // later changes to `negateAll` are not pushed back here.
            v->negate = plot->negateAll;
            // Adding the second variable sets `reverseTextYIncrease` and leaves `showVar` alone.
            // Every other count points `showVar` at the new last slot. For example, going from 2
            // to 3 variables makes `showVar` 2.
            if (plot->varCount == 2)
                plot->reverseTextYIncrease = 1;
            else
                plot->showVar = plot->varCount - 1;
            result= saveVarCount;
        }
    
        return result;
    }

    /* adjust showvar after var is removed */
    internal static unsafe void AdjustShowVar(Plot* plot, int *showVar, int removedVar)
    {
        // Keeps `showVar` pointing at the same variable after slot `removedVar` is taken out. For
        // example, `showVar` 4 with `removedVar` 2 becomes 3; `showVar` 1 stays 1; if the shown
        // variable itself is removed, it resets to 0.
        if (*showVar < removedVar)
        {
            return;
        }
        else if (*showVar == removedVar)
        {
            *showVar = 0;
        }
        else
        {
            (*showVar)--;
        }
    }

    /* output subtitle, e.g. "pressure" at middle of top of plot area */
    internal static unsafe void DrawSubtitle(Plot* plot)
    {
        int x, y;

        // An empty subtitle draws nothing and leaves the DC's alignment and text colour untouched.
        if (strlen(plot->subTitle) == 0)
        {
            return; //nothing to print
        }
        // Centre and baseline alignment make the x, y below the midpoint of the text's baseline
        // rather than its top-left corner.
        SetTextAlign(plot->g_h_dc, TextAlignFlags.TA_CENTER | TextAlignFlags.TA_BASELINE);
        SetTextColor(plot->g_h_dc, (uint)plot->offscreenDC.textColor);
        // For example, `plotLeft` 10, `plotRight` 110, `intTextHeight` 12 and `plotTop` 20 put the
        // baseline at x 60, y 38.
        x = plot->plotLeft + (plot->plotRight - plot->plotLeft) / 2;
        y = (int)(1.5 * plot->intTextHeight + plot->plotTop);   /* 1-1/2 text heights below plotTop */
        TextOutA(plot->g_h_dc, x, y, plot->subTitle, (int)strlen(plot->subTitle));
    }

    /* true if the stack is empty */
    internal static unsafe int IsStackEmpty(Stack *stack)
    {
        // Returns an int flag, 1 or 0, rather than a bool, and only looks at `entryCount`.
        int result;

        if (stack->entryCount == 0)
        {
            result= 1; //true
        }
        else
        {
            result= 0; //false
        }
        return result;
    }

    /// <summary>
    /// Draws only the four edges with the DC's current pen, as a closed path starting and ending at
    /// the top-left corner. The interior is left unpainted, and the current position ends back at
    /// (left, top).
    /// </summary>
    internal static unsafe void MyRectangle(HDC__* hDC, tagRECT *r)
    {
        MoveToEx(hDC, r->left, r->top, null);
        LineTo(hDC, r->right, r->top);
        LineTo(hDC, r->right, r->bottom);
        LineTo(hDC, r->left, r->bottom);
        LineTo(hDC, r->left, r->top);
    }

    /// <summary>
    /// Builds a packed list of strings, each followed by its own 0, with the whole list ending in
    /// an extra 0. For example, putting "ab" at n 0 writes 'a','b',0,0 and returns 3. The next call
    /// at 3 then overwrites that trailing 0 with its first character.
    /// </summary>
    internal static unsafe int FillAt(sbyte *s, int n, sbyte *newStr)
    {
        /* string will have newStr appended starting at s[n], terminated by an extra 0 */
        /* returned is n + strlen(newStr) + 1 -- position of buffer for another string */
        strcpy(&s[n], newStr);
        s[n + strlen(newStr) + 1] = 0;
        return n + (int)strlen(newStr) + 1;
    }

    /* gets rid of all blanks in s */
    internal static unsafe sbyte *RemoveBlanks(sbyte *s)
    {
        int fromChar, toChar;

        toChar = 0;
        // Compacts in place with two indices. `toChar` never passes `fromChar`, so characters are
        // only copied backwards. For example, "a b c" becomes "abc". Only the space character is
        // removed; tabs and other whitespace stay.
        for (fromChar = 0; s[fromChar] != 0; fromChar++)
        {
            if (s[fromChar] == ' ')
            {
                continue;
            }
            else
            {
                s[toChar] = s[fromChar];
                toChar++;
            }
        }

        // The terminator is rewritten at the new end because the compacted string is shorter than
        // the original.
        s[toChar] = 0;
        return s;
    }

    /* compile standard plot colorset */
    internal static unsafe void LoadDefaultColors(StandardPlotColors* plotColorSet)
    {
        // All four colour maps get identical defaults: pens 0 to 4 share one colour, pens 5 and 6
        // share another, and the background, border, interior-line and date-legend colours share a
        // third.
        for (int ind = 0; ind < 4; ind++)
        {
            plotColorSet->colorMap[ind].plotPenColor[0]= 0x00000000;
            plotColorSet->colorMap[ind].plotPenColor[1]= 0x00000000;
            plotColorSet->colorMap[ind].plotPenColor[2]= 0x00000000;
            plotColorSet->colorMap[ind].plotPenColor[3]= 0x00000000;
            plotColorSet->colorMap[ind].plotPenColor[4]= 0x00000000;
            plotColorSet->colorMap[ind].plotPenColor[5]= 0x00404040;
            plotColorSet->colorMap[ind].plotPenColor[6]= 0x00404040;
            plotColorSet->colorMap[ind].backgroundPenColor= 0x00C0C0C0;
            plotColorSet->colorMap[ind].borderPenColor= 0x00C0C0C0;
            plotColorSet->colorMap[ind].interiorLineColor= 0x00C0C0C0;
            plotColorSet->colorMap[ind].dateLegendTextColor= 0x00C0C0C0;
        }
    }


    /// <summary>
    /// Edit subclass procedure. It depends on `oldEditProc` already holding the edit control's
    /// previous procedure, because every message that is not filtered goes there.
    /// </summary>
    internal static unsafe int MinMaxEditProc(HWND__* hWnd, uint message, uint wParam, int lParam)
    {
        uint character;
        
        // Enter is turned into a `WM_COMMAND` with id 504 sent to the parent, passing this edit's
        // handle as `lParam`. The key itself never reaches the edit control.
        if (message == WindowMessage.WM_KEYDOWN)
            if (wParam == VirtualKeys.VK_RETURN)
            {
                SendMessageA(GetParent(hWnd), (int)WindowMessage.WM_COMMAND, 504u, (int)hWnd);
                return 0;
            }
        if (message == WindowMessage.WM_CHAR)
        {
            character = wParam;
            // Only backspace (8), '-' (45), digits and '.' are passed on. Every other character is
            // swallowed by returning 0, but text pasted in by other means is not filtered here.
            switch (character)
            {
                case 8:
                case 45:
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case '.':
                    break;
                default:
                    return 0;
            }
        }
        return CallWindowProcA(oldEditProc, hWnd, message, wParam, lParam);
    }

    /// <summary>
    /// Title subclass procedure. Enter moves focus to the parent instead of reaching the control;
    /// all else goes to `oldTitleProc`, which `DestroyPlotManager` puts back on the title window.
    /// </summary>
    internal static unsafe int TitleProc(HWND__* hWnd, uint message, uint wParam, int lParam)
    {
        if (message == WindowMessage.WM_KEYDOWN)
            if (wParam == VirtualKeys.VK_RETURN)
            {
                SetFocus(GetParent(hWnd));
                return 0;
            }
        return CallWindowProcA(oldTitleProc, hWnd, message, wParam, lParam);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ToggleCheck(HWND__* hWnd)
    {
        bool result;
        // Reads the button's check state with message 240. It then sends 241 with the opposite
        // state and returns the new state, true meaning it is now checked.
        if (SendMessageA(hWnd, 240u, 0u, 0) != 0)
        {
            SendMessageA(hWnd, 241u, 0u, 0);
            result= false;
        }
        else
        {
            SendMessageA(hWnd, 241u, 1u, 0);
            result= true;
        }
        return result;
    }

    internal static unsafe void InitPlotLegendWindow(PlotLegendWindow* legend)
    {
        OnInitDialog((MyWindow*)legend);
    }

    
    internal static unsafe void dxu(PlotLegendWindow* legend)
    {
    }

    /* check or uncheck vars */
    internal static unsafe void CheckLegendVariable(PlotLegendWindow* legend, int varNo, [MarshalAs(UnmanagedType.U1)]bool @checked)
    {
        int page;
        int ind;
        int first;
    
        // The legend shows 21 variables (3 columns of 7) starting at `page * 7`, so the page
        // scrolls by one column of 7. For example, with `page` 1, `first` is 7 and `varNo` 16 maps
        // to offset 9, which is column 1, row 2, check box 9. Variables outside that window are
        // ignored.
        first= legend->page * 7;
        if (varNo < first || varNo >= first + 7 * 3)
        {
            return; //not in range
        }
        varNo = varNo - first;
        page = varNo / 7;
        ind = varNo % 7;
        if (@checked == true)
        {
            SendMessageA(legend->varCheck[page * 7 + ind], 241u, 1u, 0);
        }
        else
        {
            SendMessageA(legend->varCheck[page * 7 + ind], 241u, 0u, 0);
        }
    }
    
    internal static unsafe void ShowLegend(PlotLegendWindow* legend, int showState)
    {
        ShowWindow(legend->g_h_wnd, showState);
    }

    internal static unsafe void UncheckLegendVariables(PlotLegendWindow* legend)
    {
        int page;
        int ind;

        // Walks all 21 check boxes and sends the uncheck message only to those whose query with
        // 240 reports nonzero.
        for (page = 0; page < 3; page++)
            for (ind = 0; ind < 7; ind++)
                if (SendMessageA(legend->varCheck[page * 7 + ind], 240u, 0u, 0) != 0)
                    SendMessageA(legend->varCheck[page * 7 + ind], 241u, 0u, 0);
    }

    internal static unsafe void InitPlotChildWindow(PlotChildWindow* child)
    {
        OnInitDialog((MyWindow*)child);
    }
    internal static unsafe void InitChooseDateDialog(ChooseDateDialog* dialog)
    {
        OnInitDialog((MyDialogBox*)dialog);
    }
    internal static unsafe void HideToolbars(PlotChildWindow* child)
    {
        // The four toolbars are not hidden; they are moved to the origin with zero size, and
        // `repaint` is passed as 0. The invalidate afterwards makes the window redraw over the
        // space they used.
        MoveWindow(child->g_h_toolbar, 0, 0, 0, 0, 0);
        MoveWindow(child->g_h_toolbar2, 0, 0, 0, 0, 0);
        MoveWindow(child->g_h_minMaxToolbar, 0, 0, 0, 0, 0);
        MoveWindow(child->g_h_legend3Toolbar, 0, 0, 0, 0, 0);
        MyInvalidateRect(child->g_h_wnd, 0);
    }
    
    /* called by toolbar; set focus to the toolbar of the given tool */
    internal static unsafe void FocusToolbar(PlotChildWindow *child, ushort toolId)
    {
        // Each of the four tool ids moves focus to one toolbar; any other id does nothing.
        if (toolId == 40103)
        {
            SetFocus(child->g_h_toolbar);
        }
        else if (toolId == 40109)
        {
            SetFocus(child->g_h_toolbar2);
        }
        else if (toolId == 40104)
        {
            SetFocus(child->g_h_minMaxToolbar);
        }
        else if (toolId == 40105)
        {
            SetFocus(child->g_h_legend3Toolbar);
        }
    }

    /* update the graph win that contains the plot win -- to home, current, overview, day etc. */
    internal static unsafe void SetParentPlotSpan(PlotChildWindow* child, PlotSpan pS)
    {
        // The span is forwarded to the window stored in `parentWin`, not applied to this child
        // directly.
        SetPlotSpan(child->parentWin, pS);
    }
    internal static unsafe void InitPlotManager(PlotManager* manager)
    {
        OnInitDialog((MyMDIChildWindow*)manager);
    }
    
    /* destructor */
    internal static unsafe void DestroyPlotManager(PlotManager* manager)
    {
        // Teardown clears `minMaxSet`, removes the plot menu, puts back the title procedure, frees
        // the brush, clears `plotControlWindow` and finally destroys and deletes the data list.
        // `plotMenu` and `p` are only acted on when set.
        manager->minMaxSet= 0;
        if (manager->plotMenu != 0)
        {
            // Which menu position holds the plot menu depends on whether the first item of the
            // first submenu has an id of 61440 or more. In that case the plot menu is deleted at
            // position 5, otherwise at 4.
            if (GetMenuItemID(GetSubMenu(manager->g_h_menu, 0), 0) >= 61440u)
            {
                DeleteMenu(manager->g_h_menu, 5u, 1024u);
            }
            else
            {
                DeleteMenu(manager->g_h_menu, 4u, 1024u);
            }
            manager->plotMenu= 0;
        }
        // Restores the title control's window procedure to `oldTitleProc`, undoing the subclass
        // that routes Enter through `TitleProc`.
        SetWindowLongA(manager->g_h_title, (int)WindowLongFlags.GWL_WNDPROC, oldTitleProc);
        if (manager->brush != null)
        {
            DeleteObject(manager->brush);
        }
        plotControlWindow= 0;

        DataList* p = manager->p;

        // The data list is destroyed before it is deleted, and only when the manager owns one.
        if (p != null)
        {
            DestroyDataList(p);
            delete(p);
        }
    }

    /// <summary>
    /// Owner-draw handler that picks between `icons[0]` and `icons[1]` from bit 1 of `itemState`,
    /// drawing at the item DC's origin. `ead` and `eag` below do the same with icon pairs 2/3 and
    /// 4/5.
    /// </summary>
    internal static unsafe void eac(PlotManager* manager, tagDRAWITEMSTRUCT *iS)
    {
        if ((iS->itemState & 1) != 0)
        {
        /* down */
            DrawIcon(iS->hDC, 0, 0, manager->icons[1]);
        }
        else
        {
            DrawIcon(iS->hDC, 0, 0, manager->icons[0]);
        }
    }

    internal static unsafe void ead(PlotManager *manager, tagDRAWITEMSTRUCT *iS)
    {
        if ((iS->itemState & 1) != 0)
        {
        /* down */
            DrawIcon(iS->hDC, 0, 0, manager->icons[3]);
        }
        else
        {
            DrawIcon(iS->hDC, 0, 0, manager->icons[2]);
        }
    }

    internal static unsafe void eag(PlotManager *manager, tagDRAWITEMSTRUCT *iS)
    {
        if ((iS->itemState & 1) != 0)
        {
        /* down */
            DrawIcon(iS->hDC, 0, 0, manager->icons[5]);
        }
        else
        {
            DrawIcon(iS->hDC, 0, 0, manager->icons[4]);
        }
    }

    internal static unsafe void UpdateBackgroundBrush(PlotManager* manager)
    {
        // The plot and control windows are repainted before the brush is swapped, and the manager
        // window is invalidated after the new brush exists.
        RepaintPlotWindow(manager->underlyingWINID);
        RepaintControlWindow(manager->ctlsWINID);
        // The manager owns one brush at a time, so the old one is deleted before it is replaced.
        if (manager->brush != null)
        {
            DeleteObject(manager->brush);
        }
        // Starts from the current colour set's background. Colour sets 1 and 2 override it with
        // 0x00FFFFFF unless their own monochrome flag (`plotMonochrome` or `screenMonochrome`) is
        // set. For example, `colorSetInd` 2 with `screenMonochrome` 0 gives 0x00FFFFFF; any other
        // index keeps the set's colour.
        uint backColor = (uint)manager->colorSets[manager->colorSetInd].backgroundPenColor;
        if (manager->colorSetInd == 1)
        {
            if (manager->plotMonochrome == 0)
            {
                backColor= 0x00FFFFFF;
            }
        }
        else if (manager->colorSetInd == 2)
        {
            if (manager->screenMonochrome == 0)
            {
                backColor= 0x00FFFFFF;
            }
        }
        // make brush
        manager->brush= CreateSolidBrush(backColor);

        MyInvalidateRect(manager->g_h_wnd, 0);
    }

    /* create the greyscale from the RGB color passed */
    internal static uint MakeGreyscale(uint color)
    {
        byte greyB;
        uint newColor;
        double exactGrey;
        byte B, G, R;
    
        /* color is COLORREF */
        B= (byte)(color & 0xFF); //take low 8 bits
        G= (byte)((color & 0xFF00) >> 8);
        R= (byte)((color & 0xFF0000) >> 16);
        // Weights blue .35, green .45 and red .20, rounds half up and caps at 235. For example,
        // 0x00102030 gives B 48, G 32, R 16, so 16.8 + 14.4 + 3.2 = 34.4, rounding to 34 and
        // giving 0x00222222. Pure white would give 255 and is cut to 235.
        exactGrey= B * .35 + G * .45 + R * .20;
        greyB= (byte)(uint)floor(exactGrey + .5);
        if (greyB > 235)
            greyB = 235; /* don't use white since bg color is white */
    
        // The same grey byte goes into all three channels, so the result is always a neutral grey
        // in the same layout as the input.
        newColor= (uint)greyB | ((uint)greyB << 8) | ((uint)greyB << 16);
        
        return newColor;
    }

    internal static unsafe void InitOverlayDateDialog(ChooseOverlayDateDialog* dialog)
    {
        OnInitDialog((MyDialogBox*)dialog);
    }
    internal static unsafe void RemoveChosenDate(ChooseOverlayDateDialog* dialog)
    {
        int dateTime;
    
        // if the list is empty, do nothing
        if (SendDlgItemMessageA(dialog->m_hWnd, 1013, LB_GETCOUNT, 0, 0) == 0)
            return;
    
        // A negative selection index means nothing is selected in list 1013. That case shows
        // message 61636 instead of removing an entry; an empty list returns silently before this
        // point.
        dateTime= SendDlgItemMessageA(dialog->m_hWnd, 1013, LB_GETCURSEL, 0, 0);
        if (dateTime >= 0)
        {
            SendDlgItemMessageA(dialog->m_hWnd, 1013, 0x182, (uint)dateTime, 0);
        }
        else
        {
            ErrorMessage(dialog->m_hWnd, 61636);
        }
    }
    internal static unsafe void ClearChosenDates(ChooseOverlayDateDialog* dialog)
    {
        // Empties list 1013 with one message; no confirmation is asked.
        SendDlgItemMessageA(dialog->m_hWnd, 1013, 0x184, 0, 0);
    }
    internal static unsafe int OverlayDateDialogProc(ChooseOverlayDateDialog* dialog, HWND__* hWnd, uint message, uint wParam, int lParam)
    {
        /* messages not handled here are passed to the parent */
        int notification;

        switch (message)
        {
            case WindowMessage.WM_INITDIALOG:
                // `dateSetID` 8 fills the list with years; every other value fills it with days.
                // Returning 1 here skips `DialogProc` for this message.
                if (dialog->dateSetID == 8)
                {
                    FillYearList(dialog);
                }
                else
                {
                    FillDayList(dialog);
                }
                CenterWindow(hWnd);
                return 1; //true
            
            case WindowMessage.WM_COMMAND:
                // The notification code is the high word of `wParam` and the control id is the low
                // word. Notification 2 on list 1013 removes an entry and on list 1012 adds one;
                // buttons 1121 and 1140 do the same without a notification check.
                notification = (ushort)((wParam & 0xffff0000) >> 16);
                switch ((ushort)wParam)
                {
                    case 1013:
                        if (notification == 2)
                        {
                            RemoveChosenDate(dialog);
                        }
                        break;
                    case 1012:
                        if (notification == 2)
                        {
                            AddChosenDate(dialog);
                        }
                        break;
                    case 1086:
                        ClearChosenDates(dialog);
                        break;
                    case 1121:
                        RemoveChosenDate(dialog);
                        break;
                    case 1140:
                        AddChosenDate(dialog);
                        break;
                    case 1:
                        // If `TakeChosenDates` returns -1, the dialog stays open but the message
                        // still counts as handled.
                        if (TakeChosenDates(dialog) == -1)
                        {
                            return 1; //true: handled
                        }
                        EndDialog(hWnd, 1);
                        return 1; //true
                    case 4:
                        // Id 4 closes the dialog with the same result as OK, but sets
                        // `overlayAllB` and skips `TakeChosenDates`.
                        dialog->overlayAllB= 1;
                        EndDialog(hWnd, 1);
                        return 1; //true
                    case 2:
                        EndDialog(hWnd, 2);
                        return 1; //true
                }
                break;
        }
        // Any command or message not returned above, including unhandled control ids, reaches
        // `DialogProc`.
        return DialogProc((MyDialogBox*)dialog, hWnd, message, wParam, lParam);
    }
    internal static unsafe void InitPrintOptionDialog(PlotPrintOptionDialog* dialog)
    {
        OnInitDialog((MyDialogBox*)dialog);
    }
    internal static unsafe void ShowPrintOptions(PlotPrintOptionDialog* dialog)
    {
        // Each option is a pair of radio buttons, 1038/1455 and 1039/1456. One of each pair is
        // checked from the stored flags, and the others are not unchecked here.
        if (dialog->isBW != 0)
        {
            SendDlgItemMessageA(dialog->m_hWnd, 1038, 241u, 1u, 0);
        }
        else
        {
            SendDlgItemMessageA(dialog->m_hWnd, 1455, 241u, 1u, 0);
        }
        if (dialog->downloadColors != 0)
        {
            SendDlgItemMessageA(dialog->m_hWnd, 1039, 241u, 1u, 0);
        }
        else
        {
            SendDlgItemMessageA(dialog->m_hWnd, 1456, 241u, 1u, 0);
        }
    }
    internal static unsafe void ReadPrintOptions(PlotPrintOptionDialog* dialog)
    {
        int b;
        int c;
        // Only a return of exactly 1 from the first button of each pair counts as set, so the
        // flags come out as 0 or 1.
        if (SendDlgItemMessageA(dialog->m_hWnd, 1038, 240u, 0u, 0) == 1)
            c = 1;
        else
            c = 0;
        dialog->isBW= (sbyte)c;
        if (SendDlgItemMessageA(dialog->m_hWnd, 1039, 240u, 0u, 0) == 1)
        {
            b= 1;
        }
        else
        {
            b= 0;
        }
        dialog->downloadColors = (sbyte)b;
    }
    internal static unsafe int PrintOptionDialogProc(PlotPrintOptionDialog* dialog, HWND__* hWnd, uint message, uint wParam, int lParam)
    {
        int result;
        switch (message)
        {
            case WindowMessage.WM_INITDIALOG: //receive when box is created
                ShowPrintOptions(dialog);
                CenterWindow(hWnd);
                result= 1; //true
                break;
            
            case WindowMessage.WM_COMMAND: //receive when button in the window is pressed
                // The whole `wParam` is compared, so ids 1 and 2 only match when the high word is
                // 0. Any other command falls to `DialogProc`.
                switch (wParam)
                {
                    case 1: //ok
                        // The options are read back before the dialog ends, so the `dialog` fields
                        // hold the user's choice once the OK result is returned. Cancel leaves
                        // them as they were.
                        ReadPrintOptions(dialog);
                        EndDialog(hWnd, 1);
                        result= 1; //true
                        break;
                    case 2: //cancel
                        EndDialog(hWnd, 2);
                        result= 1; //true
                        break;
                    default:
                        result= DialogProc((MyDialogBox*)dialog, hWnd, message, wParam, lParam);
                        break;
                }
                break;
            default:
                result= DialogProc((MyDialogBox*)dialog, hWnd, message, wParam, lParam);
                break;
        }
        return result;
    }
    
    internal static unsafe void InitSummarizeOptionsDialog(SummarizeOptionsDialog* dialog)
    {
        OnInitDialog((MyDialogBox*)dialog);
    }
    /// <summary>
    /// Year maps to button 1 and all to button 2; every other span maps to 0. `ButtonToSpan` maps 0
    /// to month, so a day span round-trips to month.
    /// </summary>
    internal static unsafe int SpanToButton(SummarizeOptionsDialog* dialog, PlotSpan span)
    {
        int result;

        if (span == PlotSpan.plotYEAR)
        {
            result= 1;
        }
        else if (span == PlotSpan.plotALL)
        {
            result= 2;
        }
        else
        {
            result= 0;
        }
        return result;
    }

    internal static unsafe PlotSpan ButtonToSpan(SummarizeOptionsDialog* dialog, int span)
    {
        PlotSpan result;

        if (span == 1)
        {
            result= PlotSpan.plotYEAR;
        }
        else if (span == 2)
        {
            result= PlotSpan.plotALL;
        }
        else
        {
            result= PlotSpan.plotMONTH;
        }
        return result;
    }

    internal static unsafe int SummarizeOptionsDialogProc(SummarizeOptionsDialog* dialog, HWND__* hWnd, uint message, uint wParam, int lParam)
    {
        switch (message)
        {
            // Unlike the other dialogs here, this handler returns 0 after showing the span and
            // centring.
            case WindowMessage.WM_INITDIALOG:
                ShowSummarizeSpan(dialog);
                CenterWindow(hWnd);
                return 0; //false
            
            case WindowMessage.WM_COMMAND:

                switch (wParam)
                {
                    // Button 1038 disables 1502 and enables 1201, 1503, 1203 and 1504. Button 1505
                    // does the reverse, so the two groups are never enabled together by these
                    // handlers.
                    case 1038:
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1502), 0);
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1201), 1);
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1503), 1);
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1203), 1);
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1504), 1);
                        break;
                    case 1:
                        // The span is read back before the dialog ends; cancel ends it without
                        // reading.
                        ReadSummarizeSpan(dialog);
                        EndDialog(hWnd, 1);
                        return 1; //true
                    case 2:
                        EndDialog(hWnd, 2);
                        return 1; //true
                    case 1505:
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1502), 1);
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1201), 0);
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1503), 0);
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1203), 0);
                        EnableWindow(GetDlgItem(dialog->m_hWnd, 1504), 0);
                        break;
                }
                break;
        }
        // The enable and disable commands break out to here, so `DialogProc` also sees them.
        return DialogProc((MyDialogBox*)dialog, hWnd, message, wParam, lParam);
    }

    internal static unsafe void SetBarColors(RealTimeBar* bar)
    {
        // Sets all five entries of each pen array and `mouseMode`. Both bar DCs take their line
        // colour from `lineColor`, so it is assigned first.
        bar->lineColor = 0x00FF0000;
        bar->barDC[0].textColor = 0x00FFFFFF;
        bar->barDC[0].lineColor = bar->lineColor;
        bar->barDC[1].textColor = 0x00FFFFFF;
        bar->barDC[1].lineColor = bar->lineColor;
        bar->goodPen[0] = 0xFF;
        bar->goodPen[1] = 0x80;
        bar->goodPen[2] = 0xFF;
        bar->goodPen[3] = 0x80;
        bar->goodPen[4] = 0xFF;
        bar->edgePen[0] = 0x00FFFFFF;
        bar->edgePen[1] = 0x00FFFFFF;
        bar->edgePen[2] = 0x00FFFFFF;
        bar->edgePen[3] = 0x00FFFFFF;
        bar->edgePen[4] = 0x00FFFFFF;
        bar->highlightPen[0] = 0x00FFFFFF;
        bar->highlightPen[1] = 0x00FFFFFF;
        bar->highlightPen[2] = 0x00FFFFFF;
        bar->highlightPen[3] = 0x00FFFFFF;
        bar->highlightPen[4] = 0x00FFFFFF;
        bar->badPen[0] = 0x00FFFFFF;
        bar->badPen[1] = 0x00FFFFFF;
        bar->badPen[2] = 0x00FFFFFF;
        bar->badPen[3] = 0x00FFFFFF;
        bar->badPen[4] = 0x00FFFFFF;
        bar->mouseMode = 2;
    }
    
    internal static unsafe void SetBarMonochrome(RealTimeBar* bar)
    {
        // Only entries 0 to 2 of each pen array change. Entries 3 and 4 and `mouseMode` keep
        // whatever was set before, for example by `SetBarColors`. `lineColor` is set before it is
        // copied to both DCs.
        bar->goodPen[0] = 0x00C0C0C0;
        bar->goodPen[1] = 0xFF;
        bar->goodPen[2] = 0x00C0C0C0;
        bar->lineColor = 0x00FFFFFF;
        bar->barDC[0].textColor = 0x00000000;
        bar->barDC[1].textColor = 0x00000000;
        bar->barDC[0].lineColor = bar->lineColor;
        bar->barDC[1].lineColor = bar->lineColor;
        bar->edgePen[0] = 0x00000000;
        bar->edgePen[1] = 0x00000000;
        bar->edgePen[2] = 0x00000000;
        bar->highlightPen[0] = 0x00000000;
        bar->highlightPen[1] = 0x00000000;
        bar->highlightPen[2] = 0x00000000;
        bar->badPen[0] = 0x00000000;
        bar->badPen[1] = 0x00000000;
        bar->badPen[2] = 0x00000000;
    }
}
