// MyDialogBox, the dialogs' base: its destroy step does nothing more than the other bases', and its
// dialog procedure answers 0 (not handled) to what the dialog itself does not handle.
internal partial class Module1
{
    internal unsafe static void OnInitDialog(MyDialogBox* _this)
    {
    }

    internal unsafe static int DialogProc(MyDialogBox* _this, HWND__* hDlg, uint wMsg, uint wParam, int lParam)
    {
        return 0;
    }
}
