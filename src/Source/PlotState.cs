// The window procedures the plot windows replaced (restored by TitleProc's and MinMaxEditProc's
// CallWindowProcA and by DestroyPlotManager) and the open plot control window.
internal unsafe partial class Module1
{
    /// <summary>
    /// Held as an int, the same as oldTitleProc and plotControlWindow.
    /// </summary>
    internal static int oldEditProc;
    internal static int oldTitleProc;
    internal static int plotControlWindow;
}
