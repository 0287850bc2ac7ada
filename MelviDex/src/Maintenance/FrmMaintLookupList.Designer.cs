using RenneTro.ProcessOrganizer.LorriTia;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintLookupList
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadStatusStrip sStripPageNumbers;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGridView gvSearchResults;
        private Telerik.WinControls.UI.CommandBarButton cmdNewRecord;
        private Telerik.WinControls.UI.CommandBarButton cmdEditRecord;
        private Telerik.WinControls.UI.CommandBarButton cmdDeleteRecord;
        private MbguiCheckBox chkInactive;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private MbguiDropDownList ddlLookupType;
        private Telerik.WinControls.UI.RadButton btnSortUp;
        private Telerik.WinControls.UI.RadButton btnSortDown;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel lblStates;
        private MbguiDropDownList ddlStates;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
