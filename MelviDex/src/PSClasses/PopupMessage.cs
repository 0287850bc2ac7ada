// A dialog no file of the first commit holds: FrmWorkOrder shows a client's instructions in it
// (new PopupMessage(text, caption), ShowDialog). It shows the text read-only with an OK button.
using System;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using Telerik.WinControls.UI;

namespace MelviDex.PSClasses
{
    /// <summary>Shows a message, read-only, under the given caption.</summary>
    public class PopupMessage : QuataVo
    {
        private MbguiTextBox txtMessage;
        private RadButton btnOk;

        public PopupMessage(string pMessage, string pCaption)
        {
            InitializeComponent();
            // A null caption or message is shown as blank text.
            Text = pCaption ?? "";
            txtMessage.Text = pMessage ?? "";
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // btnOk is both AcceptButton and CancelButton, so Enter, Escape and a click all end
            // the dialog with OK. The button's own DialogResult is OK as well.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            txtMessage = new MbguiTextBox();
            btnOk = new RadButton();
            SuspendLayout();
            // 
            // txtMessage
            // 
            txtMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMessage.IsReadOnly = true;
            txtMessage.Location = new System.Drawing.Point(12, 12);
            txtMessage.Multiline = true;
            txtMessage.Name = "txtMessage";
            txtMessage.Size = new System.Drawing.Size(396, 170);
            txtMessage.TabIndex = 1;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(318, 192);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(90, 24);
            btnOk.TabIndex = 0;
            btnOk.Text = "OK";
            btnOk.Click += BtnOkClick;
            // 
            // PopupMessage
            // 
            AcceptButton = btnOk;
            CancelButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(420, 228);
            Controls.Add(txtMessage);
            Controls.Add(btnOk);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PopupMessage";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ThemeName = "Windows7";
            ResumeLayout(false);
        }
    }
}
