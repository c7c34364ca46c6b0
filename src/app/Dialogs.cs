// The app dialogs' own steps that their dispatchers call. A dialog starts only with its window
// (InitDialog answers -1 without one); the fuel report first reads its data file (which its date
// names); the fuel estimate takes a number in its edit 1474 (OK and leaving the edit are refused
// otherwise) and selects its text when asked; the demand dialog accepts OK only while a customer
// number is free, and Clear empties its customer numbers.
internal partial class Module1
{
    /// <summary>
    /// Sent with 0 and -1, EM_SETSEL selects all of the edit's text.
    /// </summary>
    private const uint EM_SETSEL = 0xB1;

    internal unsafe static int InitDialog(CalcKFactorDialog* _this)
    {
        return _this->m_hWnd == null ? -1 : 0;
    }

    internal unsafe static int OnOK(CalcKFactorDialog* _this)
    {
        return 0;
    }

    internal unsafe static int InitDialog(FuelReportDialog* _this)
    {
        // The date is copied into the file before the read, so the read uses it.
        if (_this->m_hWnd == null || ReadPublicData(_this->file, _this->date) == -1)
        {
            return -1;
        }
        return 0;
    }

    internal unsafe static int OnOK(FuelReportDialog* _this)
    {
        return 0;
    }

    internal unsafe static int InitDialog(FuelEstimateDialog* _this)
    {
        return _this->m_hWnd == null ? -1 : 0;
    }

    internal unsafe static int OnOK(FuelEstimateDialog* _this)
    {
        return EditFocusLost(_this);
    }

    internal unsafe static int EditFocusLost(FuelEstimateDialog* _this)
    {
        // GetWindowTextA null-terminates within 32 bytes, so longer text is cut to 31 characters.
        sbyte* text = stackalloc sbyte[32];
        GetWindowTextA(GetDlgItem(_this->m_hWnd, 1474), text, 32);
        float value;
        // Parsed with the invariant culture, so only a decimal point is accepted.
        return float.TryParse(new string(text), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? 0 : -1;
    }

    internal unsafe static int SelectAll(FuelEstimateDialog* _this)
    {
        SendDlgItemMessageA(_this->m_hWnd, 1474, EM_SETSEL, 0U, -1);
        return 0;
    }

    internal unsafe static int InitDialog(FuelDemandDialog* _this)
    {
        return _this->m_hWnd == null ? -1 : 0;
    }

    internal unsafe static int OnOK(FuelDemandDialog* _this)
    {
        // OK is refused only when every customer number is taken.
        return FindUnusedNumber(_this) == -1 ? -1 : 0;
    }

    internal unsafe static void OnEditFocus(FuelDemandDialog* _this)
    {
        SendDlgItemMessageA(_this->m_hWnd, 1306, EM_SETSEL, 0U, -1);
    }

    internal unsafe static void OnSelectall(FuelDemandDialog* _this)
    {
        SendDlgItemMessageA(_this->m_hWnd, 1306, EM_SETSEL, 0U, -1);
    }

    internal unsafe static void OnClear(FuelDemandDialog* _this)
    {
        // The customer-number list sits 12 ints into the dialog, with its count at int 16.
        DeleteLongs((Longs*)((int*)_this + 12));
    }

    internal unsafe static void OnQuitfuelst(FuelDemandDialog* _this)
    {
        EndDialog(_this->m_hWnd, 2);
    }

    internal unsafe static bool InitDialog(LongMessageDialog* _this)
    {
        return _this->m_hWnd != null;
    }

    internal unsafe static int InitDialog(NoaaSetupDialog* _this)
    {
        return _this->m_hWnd == null ? -1 : 0;
    }

    internal unsafe static int OnOK(NoaaSetupDialog* _this)
    {
        return 0;
    }
}
