/*
 * Lets the user choose how an attachment image is saved and keeps the choice as a string code in
 * SaveOptionSelected. Load selects the original-format button and sets its code, and each radio
 * handler then writes its own code when its button turns on.
 */
using Telerik.WinControls.UI;

using System;

namespace MelviDex.WorkOrder
{
    public partial class frmATSaveAs : RenneTro.ProcessOrganizer.QuataVo
    {
        public string SaveOptionSelected { get; set; }

        public frmATSaveAs()
        {
            InitializeComponent();
        }

        private void frmATSaveAs_Load(object sender, EventArgs e)
        {
            rbOriginal.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            SaveOptionSelected = "ORIGINAL";
        }

        private void rbOriginal_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The Off event of the button being cleared is ignored, so the code set by the newly
            // selected button stays.
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                SaveOptionSelected = "ORIGINAL";
        }

        private void rbPDFOnly_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                SaveOptionSelected = "PDF";
        }

        private void rbPDFTimeStamp_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                SaveOptionSelected = "PDFTIMESTAMP";
        }
    }
}
