// A dialog no file of the first commit holds: the company screen asks in it from which date a
// changed interest rate or payment terms apply to the open invoices (new PopupCalendar(),
// ShowDialog, EffectiveDate). It offers today's date; OK returns the date chosen.
using System;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using Telerik.WinControls.UI;

namespace MelviDex.PSClasses
{
    /// <summary>Asks for an effective date.</summary>
    public class PopupCalendar : QuataVo
    {
        private RadLabel lblEffectiveDate;
        private MbguiDateTimeUc dtpEffectiveDate;
        private RadButton btnOk;
        private RadButton btnCancel;

        /// <summary>The date chosen; null when none was entered.</summary>
        public DateTime? EffectiveDate { get; private set; }

        public PopupCalendar()
        {
            InitializeComponent();
            // The picker starts at today, so pressing OK without changing it still returns a date.
            dtpEffectiveDate.CalendarDate = DateTime.Today;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // EffectiveDate takes the picker's date only here, so callers should check for
            // DialogResult.OK before reading it.
            EffectiveDate = dtpEffectiveDate.CalendarDate;
            // btnOk has no DialogResult of its own, so this assignment is what ends ShowDialog
            // with OK. Enter also reaches this handler through AcceptButton.
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Clearing the date means a dialog shown again after an earlier OK reports no date.
            EffectiveDate = null;
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            lblEffectiveDate = new RadLabel();
            dtpEffectiveDate = new MbguiDateTimeUc();
            btnOk = new RadButton();
            btnCancel = new RadButton();
            SuspendLayout();
            // 
            // lblEffectiveDate
            // 
            lblEffectiveDate.Location = new System.Drawing.Point(12, 16);
            lblEffectiveDate.Name = "lblEffectiveDate";
            lblEffectiveDate.Size = new System.Drawing.Size(90, 18);
            lblEffectiveDate.TabIndex = 3;
            lblEffectiveDate.Text = "Effective Date";
            // 
            // dtpEffectiveDate
            // 
            dtpEffectiveDate.Location = new System.Drawing.Point(110, 12);
            dtpEffectiveDate.Name = "dtpEffectiveDate";
            dtpEffectiveDate.Size = new System.Drawing.Size(150, 22);
            dtpEffectiveDate.TabIndex = 0;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(94, 52);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 24);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.Click += BtnOkClick;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(180, 52);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 24);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.Click += BtnCancelClick;
            // 
            // PopupCalendar
            // 
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(276, 88);
            Controls.Add(lblEffectiveDate);
            Controls.Add(dtpEffectiveDate);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PopupCalendar";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Effective Date";
            ThemeName = "Windows7";
            ResumeLayout(false);
        }
    }
}
