// The plot, axis, real-time bar and window/dialog structs, with the fields the code names and the
// offsets it reads. Windows and dialogs start as MyWindow/MyDialogBox do: a vtable slot, then the
// window handle at +4.
using System.Runtime.InteropServices;

/// <summary>
/// Declaration order gives plotNORMAL, plotHIGH_LOW and plotPRECIP_MIN_MAX the values 0, 1 and 2.
/// </summary>
internal enum PlotType { plotNORMAL, plotHIGH_LOW, plotPRECIP_MIN_MAX }
/// <summary>
/// SetPlotSpan stores one of these in PlotManager.span and then invalidates the graph window. The
/// summarize dialog maps its span to one of three radio buttons through SpanToButton and
/// ButtonToSpan.
/// </summary>
internal enum PlotSpan { plotDAY, plotWEEK, plotMONTH, plotYEAR, plotALL }

internal struct PlotDC { internal int textColor, lineColor; }

// A plotted variable: its values (-32768 for none), the dates its data begins and ends, and the
// highest and lowest value FindHigh..FindPrecipLow found.
internal unsafe struct PlotVariable
{
    internal int negate;
    /// <summary>
    /// FirstStartingVariable compares dataFile with IsBefore, and LastEndingVariable compares
    /// dataEnd with IsAfter.
    /// </summary>
    internal DateTime dataFile, dataEnd;
    /// <summary>
    /// Entries equal to -32768 are skipped when the highest and lowest values are found.
    /// </summary>
    internal float* values;
    internal int numValues;
    /// <summary>
    /// These are only written when at least one of the numValues entries holds a value; otherwise
    /// FindHighLow returns -1 and leaves them as they were. For example, values {2.5, -32768, 1.0}
    /// give high 2.5 and low 1.0, and FindPrecipLow then lowers low to 0.
    /// </summary>
    internal float high, low;
}

internal unsafe struct PlotVariables
{
    /// <summary>
    /// Seventeen pointer slots, each stored as a long. The indexer casts a slot to and from
    /// PlotVariable*, and indexes 0 to 16 address the slots.
    /// </summary>
    fixed long p[17];
    internal PlotVariable* this[int i] { get => (PlotVariable*)p[i]; set => p[i] = (long)value; }
}

internal unsafe struct Plot
{
    internal PlotType type;
    internal PlotVariables varID;
    /// <summary>
    /// FirstStartingVariable and LastEndingVariable scan varID[0] to varID[varCount - 1] with index
    /// 0 as the first candidate, so a varCount of 0 or 1 yields 0.
    /// </summary>
    internal int varCount, isMulti, negateAll, reverseTextYIncrease, showVar;
    internal fixed sbyte subTitle[64];
    internal HDC__* g_h_dc;
    internal PlotDC offscreenDC;
    internal int intTextHeight, plotLeft, plotRight, plotTop;
}

internal unsafe struct PlotColorMap
{
    internal fixed uint plotPenColor[7];
    internal uint backgroundPenColor, borderPenColor, interiorLineColor, dateLegendTextColor;
}

internal unsafe struct PlotColorMaps
{
    PlotColorMap m0, m1, m2, m3;
    /// <summary>
    /// Returns a reference to the i-th of the four maps m0 to m3, reached by pointer arithmetic
    /// from m0. This relies on the sequential layout placing them one after another, so i runs from
    /// 0 to 3.
    /// </summary>
    internal ref PlotColorMap this[int i] { get { fixed (PlotColorMap* p = &m0) return ref p[i]; } }
}

internal struct StandardPlotColors { internal PlotColorMaps colorMap; }

internal unsafe struct WindowHandles
{
    fixed long h[21];
    internal HWND__* this[int i] { get => (HWND__*)h[i]; set => h[i] = (long)value; }
}

internal unsafe struct IconHandles
{
    fixed long h[6];
    internal HICON__* this[int i] { get => (HICON__*)h[i]; set => h[i] = (long)value; }
}

/// <summary>
/// Pack = 4 keeps the handle directly after the 4-byte vtable slot, at +4, even where pointers take
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct MyWindow { internal int vtable; internal HWND__* g_h_wnd; }
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct MyMDIChildWindow { internal int vtable; internal HWND__* g_h_wnd; }
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct MyDialogBox { internal int vtable; internal HWND__* m_hWnd; }

[StructLayout(LayoutKind.Sequential, Pack = 4)]
internal unsafe struct PlotLegendWindow { internal int vtable; internal HWND__* g_h_wnd; internal int page; internal WindowHandles varCheck; }

[StructLayout(LayoutKind.Sequential, Pack = 4)]
internal unsafe struct PlotChildWindow
{
    internal int vtable;
    internal HWND__* g_h_wnd, g_h_toolbar, g_h_toolbar2, g_h_minMaxToolbar, g_h_legend3Toolbar;
    internal PlotManager* parentWin;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
internal unsafe struct PlotManager
{
    internal int vtable;
    internal HWND__* g_h_wnd;
    internal HWND__* g_h_title;
    internal HMENU__* g_h_menu;
    internal int plotMenu, minMaxSet;
    internal HBRUSH__* brush;
    internal IconHandles icons;
    internal PlotColorMaps colorSets;
    internal int colorSetInd, plotMonochrome, screenMonochrome;
    internal int underlyingWINID, ctlsWINID;
    internal DataList* p;
    /// <summary>
    /// Written by SetPlotSpan before the graph window is repainted.
    /// </summary>
    internal PlotSpan span;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
internal unsafe struct ChooseOverlayDateDialog
{
    internal int vtable;
    internal HWND__* m_hWnd;
    internal int dateSetID, overlayAllB;
    /// <summary>
    /// FillYearList and FillDayList read dates entry by entry until GetDate returns -1.
    /// TakeChosenDates appends each packed date from list 1013 to chosen, in list order.
    /// </summary>
    internal DateList* dates, chosen;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
internal unsafe struct PlotPrintOptionDialog { internal int vtable; internal HWND__* m_hWnd; internal sbyte isBW, downloadColors; }

[StructLayout(LayoutKind.Sequential, Pack = 4)]
internal unsafe struct SummarizeOptionsDialog { internal int vtable; internal HWND__* m_hWnd; internal PlotSpan span; }

[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct ChooseDateDialog { internal int vtable; internal HWND__* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct CalcKFactorDialog { internal int vtable; internal HWND__* m_hWnd; }
// FuelReportDialog: the fuel data file its report reads and the date it reads it for.
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct FuelReportDialog { internal int vtable; internal HWND__* m_hWnd; internal FuelDataFile* file; internal sbyte* date; }
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct FuelEstimateDialog { internal int vtable; internal HWND__* m_hWnd; }
// FuelDemandDialog: the customer numbers (a Longs) at +48.
[StructLayout(LayoutKind.Sequential, Pack = 4, Size = 72)] internal unsafe struct FuelDemandDialog { internal int vtable; internal HWND__* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct LongMessageDialog { internal int vtable; internal HWND__* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct NoaaSetupDialog { internal int vtable; internal HWND__* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Pack = 4)] internal unsafe struct DialSetupDialog { internal int vtable; internal HWND__* m_hWnd; }

// Axes: tick positions from +4, pixels +416, divisions +420, step +424, grid length +428, last-line flag +432,
// start pixel (x) +436, baseline +440, DC +448, grid colour +456, background +460, side +484, label interval +492.
[StructLayout(LayoutKind.Sequential, Size = 496)] internal struct Axis { }
/// <summary>
/// HorizontalAxis has the same 496-byte size as Axis and is reached by the offsets listed above.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 496)] internal struct HorizontalAxis { }

/// <summary>
/// Only these five fields are named. They fall between the background at +460 and the side at +484,
/// and the rest of the 496 bytes is reached by offset.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 496)]
internal struct VerticalAxis
{
    [FieldOffset(464)] internal float maxAxis;
    [FieldOffset(468)] internal float minAxis;
    [FieldOffset(472)] internal int min_tick_value_to_plot;
    [FieldOffset(476)] internal int tick_size;
    [FieldOffset(480)] internal int vert_height;
}

internal unsafe struct RealTimeBarIcon
{
    internal float val1, val2, min, max;
    internal int isWind;
    internal sbyte* iconText;
}

internal unsafe struct PlotDCs
{
    PlotDC d0, d1;
    internal ref PlotDC this[int i] { get { fixed (PlotDC* p = &d0) return ref p[i]; } }
}

internal unsafe struct RealTimeBar
{
    internal int numIcons, index, hasWind, mouseMode;
    internal RealTimeBarIcon* icons;
    internal float maxAxis, minAxis, newMax, newMin, maxAxis2, minAxis2, newMax2, newMin2;
    /// <summary>
    /// Sixteen bar colours and sixteen text colours.
    /// </summary>
    internal fixed int rtb_colors[16], text_colors[16];
    internal HDC__* hdcMain;
    internal int top_edge, extra_space, width_of_thing, bottom_edge_text, TextHeight;
    internal int lineColor;
    internal PlotDCs barDC;
    /// <summary>
    /// Five pens for each of the four kinds.
    /// </summary>
    internal fixed int goodPen[5], edgePen[5], highlightPen[5], badPen[5];
}

internal unsafe struct TextBar
{
    internal fixed sbyte msg[160], dateStr[32];
    internal int clrLo, clrMsg, Style, SizeAdj, DateSty;
}
