// A dialog no file of the first commit holds: the user's profile screen (FrmUserEditProfile)
// asks in it for the current and the new password (new FrmPasswordReset(), ShowDialog,
// CurrentPassword, NewPassword) and changes the password itself. FrmForgotPassword, the other
// "Password Reset" window, only e-mails a new password and has neither property.
using System;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    /// <summary>Asks for the current password and a new one typed twice.</summary>
    public class FrmPasswordReset : QuataVo
    {
        private RadLabel lblCurrentPassword;
        private RadLabel lblNewPassword;
        private RadLabel lblConfirmPassword;
        private MbguiTextBox txtCurrentPassword;
        private MbguiTextBox txtNewPassword;
        private MbguiTextBox txtConfirmPassword;
        private RadButton btnOk;
        private RadButton btnCancel;

        /// <summary>
        /// Stays null until OK passes every check, so a caller that reads it after Cancel gets
        /// null.
        /// </summary>
        public string CurrentPassword { get; private set; }

        public string NewPassword { get; private set; }

        public FrmPasswordReset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The checks run in order and only the first failure is shown. For example, an empty
        /// current password with mismatched new ones reports only the current password. The current
        /// password is rejected only when empty, so spaces pass. The new one needs a non-whitespace
        /// character. The confirmation must match exactly, case included.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            string message = null;
            if (string.IsNullOrEmpty(txtCurrentPassword.Text))
                message = "Please type your current password.";
            else if (string.IsNullOrWhiteSpace(txtNewPassword.Text))
                message = "Please type a new password.";
            else if (txtNewPassword.Text != txtConfirmPassword.Text)
                message = "The new password and its confirmation do not match.";
            if (message != null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(message, "PASSWORD RESET", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                // Returning without setting DialogResult keeps the dialog open so the user can
                // correct the fields.
                return;
            }
            CurrentPassword = txtCurrentPassword.Text;
            NewPassword = txtNewPassword.Text;
            // The properties are set first, so they are ready when ShowDialog returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FrmPasswordResetShown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than the constructor because a control can take focus
            // only once the form is visible.
            txtCurrentPassword.Focus();
        }

        private void InitializeComponent()
        {
            lblCurrentPassword = new RadLabel();
            lblNewPassword = new RadLabel();
            lblConfirmPassword = new RadLabel();
            txtCurrentPassword = new MbguiTextBox();
            txtNewPassword = new MbguiTextBox();
            txtConfirmPassword = new MbguiTextBox();
            btnOk = new RadButton();
            btnCancel = new RadButton();
            SuspendLayout();
            // 
            // lblCurrentPassword
            // 
            lblCurrentPassword.Location = new System.Drawing.Point(12, 16);
            lblCurrentPassword.Name = "lblCurrentPassword";
            lblCurrentPassword.Size = new System.Drawing.Size(110, 18);
            lblCurrentPassword.TabIndex = 5;
            lblCurrentPassword.Text = "Current Password";
            // 
            // txtCurrentPassword
            // 
            txtCurrentPassword.Location = new System.Drawing.Point(130, 14);
            txtCurrentPassword.Name = "txtCurrentPassword";
            txtCurrentPassword.PasswordChar = '*';
            txtCurrentPassword.Size = new System.Drawing.Size(200, 20);
            txtCurrentPassword.TabIndex = 0;
            // 
            // lblNewPassword
            // 
            lblNewPassword.Location = new System.Drawing.Point(12, 44);
            lblNewPassword.Name = "lblNewPassword";
            lblNewPassword.Size = new System.Drawing.Size(110, 18);
            lblNewPassword.TabIndex = 6;
            lblNewPassword.Text = "New Password";
            // 
            // txtNewPassword
            // 
            txtNewPassword.Location = new System.Drawing.Point(130, 42);
            txtNewPassword.Name = "txtNewPassword";
            txtNewPassword.PasswordChar = '*';
            txtNewPassword.Size = new System.Drawing.Size(200, 20);
            txtNewPassword.TabIndex = 1;
            // 
            // lblConfirmPassword
            // 
            lblConfirmPassword.Location = new System.Drawing.Point(12, 72);
            lblConfirmPassword.Name = "lblConfirmPassword";
            lblConfirmPassword.Size = new System.Drawing.Size(110, 18);
            lblConfirmPassword.TabIndex = 7;
            lblConfirmPassword.Text = "Confirm Password";
            // 
            // txtConfirmPassword
            // 
            txtConfirmPassword.Location = new System.Drawing.Point(130, 70);
            txtConfirmPassword.Name = "txtConfirmPassword";
            txtConfirmPassword.PasswordChar = '*';
            txtConfirmPassword.Size = new System.Drawing.Size(200, 20);
            txtConfirmPassword.TabIndex = 2;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(164, 106);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 24);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.Click += BtnOkClick;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(250, 106);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 24);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.Click += BtnCancelClick;
            // 
            // FrmPasswordReset
            // 
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(344, 142);
            Controls.Add(lblCurrentPassword);
            Controls.Add(txtCurrentPassword);
            Controls.Add(lblNewPassword);
            Controls.Add(txtNewPassword);
            Controls.Add(lblConfirmPassword);
            Controls.Add(txtConfirmPassword);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmPasswordReset";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password Reset";
            ThemeName = "Windows7";
            Shown += FrmPasswordResetShown;
            ResumeLayout(false);
        }
    }
}
