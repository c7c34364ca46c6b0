// The app dialogs' steps that their dispatchers call; issue 8 fills them.
internal partial class Module1
{
    internal unsafe static int InitDialog(CalcKFactorDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int OnOK(CalcKFactorDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int InitDialog(FuelReportDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int OnOK(FuelReportDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int InitDialog(FuelEstimateDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int OnOK(FuelEstimateDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int EditFocusLost(FuelEstimateDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int SelectAll(FuelEstimateDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int InitDialog(FuelDemandDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int OnOK(FuelDemandDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static void OnEditFocus(FuelDemandDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static void OnSelectall(FuelDemandDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static void OnClear(FuelDemandDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static void OnQuitfuelst(FuelDemandDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static bool InitDialog(LongMessageDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int InitDialog(NoaaSetupDialog* _this) { throw new System.NotImplementedException("issue 8"); }
    internal unsafe static int OnOK(NoaaSetupDialog* _this) { throw new System.NotImplementedException("issue 8"); }
}
