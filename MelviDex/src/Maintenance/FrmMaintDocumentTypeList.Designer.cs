namespace MelviDex.Maintenance
{
    partial class FrmMaintDocumentTypeList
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
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkInactive;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
