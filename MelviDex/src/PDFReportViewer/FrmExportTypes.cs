// A dialog no file of the first commit holds: the PDF viewer's Export command offers the
// report's export formats in it (new FrmExportTypes(formats), ShowDialog, SelectedExportType).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;

namespace MelviDex.PDFReportViewer
{
    /// <summary>Lets the user pick one of the given export formats (format, description).</summary>
    public class FrmExportTypes : QuataVo
    {
        private RadLabel lblExportType;
        private MbguiDropDownList ddlExportType;
        private RadButton btnOk;
        private RadButton btnCancel;

        /// <summary>The format chosen; meaningful when the dialog returns OK.</summary>
        public MBFormatType SelectedExportType { get; private set; }

        /// <summary>
        /// Each option becomes a list item that shows its description and keeps its format as the
        /// item's value, in the dictionary's enumeration order.
        /// </summary>
        public FrmExportTypes(Dictionary<MBFormatType, string> pExportOptions)
        {
            InitializeComponent();
            foreach (var option in pExportOptions)
            {
                ddlExportType.Items.Add(new RadListDataItem(option.Value, option.Key));
            }
            if (ddlExportType.Items.Count > 0)
            {
                ddlExportType.SelectedIndex = 0;
            }
            // With no formats the Export button stays disabled, so the dialog can only be
            // cancelled and SelectedExportType keeps its default.
            btnOk.Enabled = ddlExportType.Items.Count > 0;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // Without a selection the click does nothing and the dialog stays open.
            if (ddlExportType.SelectedIndex < 0) return;
            // The value is the MBFormatType stored in the constructor, so the cast holds; setting
            // DialogResult closes the modal dialog.
            SelectedExportType = (MBFormatType)ddlExportType.Items[ddlExportType.SelectedIndex].Value;
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Esc reaches this too, since btnCancel is the form's CancelButton.
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            lblExportType = new RadLabel();
            ddlExportType = new MbguiDropDownList();
            btnOk = new RadButton();
            btnCancel = new RadButton();
            SuspendLayout();
            // 
            // lblExportType
            // 
            lblExportType.Location = new System.Drawing.Point(12, 16);
            lblExportType.Name = "lblExportType";
            lblExportType.Size = new System.Drawing.Size(70, 18);
            lblExportType.TabIndex = 3;
            lblExportType.Text = "Export As";
            // 
            // ddlExportType
            // 
            ddlExportType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ddlExportType.Location = new System.Drawing.Point(90, 14);
            ddlExportType.Name = "ddlExportType";
            ddlExportType.Size = new System.Drawing.Size(200, 20);
            ddlExportType.TabIndex = 0;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(124, 50);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 24);
            btnOk.TabIndex = 1;
            btnOk.Text = "Export";
            btnOk.Click += BtnOkClick;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(210, 50);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 24);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.Click += BtnCancelClick;
            // 
            // FrmExportTypes
            // 
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(304, 86);
            Controls.Add(lblExportType);
            Controls.Add(ddlExportType);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmExportTypes";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Export Report";
            ThemeName = "Windows7";
            ResumeLayout(false);
        }
    }
}
