/*
 * Dialog that takes an email address and asks the server to email the user a new password. Send
 * checks that the box is not blank, then passes the address, the global service account
 * credentials and the server URI to MbUser.ForgotPasswordEmail. On success it confirms and closes;
 * on failure it logs the error, reports it and stays open. Validating trims the typed text, and
 * Cancel or Esc ends the dialog with DialogResult.Cancel.
 */
using log4net;
using log4net.Config;
using System;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Login
{
    /// <summary>
    /// Forgot Password page.
    /// </summary>
    public partial class FrmForgotPassword : QuataVo
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type so entries can be
        /// filtered by class.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Disposed in Dispose only when disposing is true and the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Windows7Theme windows7Theme1;
        private RadLabel lblNewPassword;
        private RadButton btnCancel;
        private RadButton btnSendEmail;
        private MbguiMaskedEditBox txtEmailAddress;

        /// <summary>
        /// FrmForgotPassword constructor.
        /// </summary>
        public FrmForgotPassword()
        {
            // Builds the controls and attaches every event handler, so no handler can fire before
            // this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Control leaves this handler in one of three ways: blank input (form stays open), a
        /// successful request (form closes) or an exception (form stays open).
        /// </summary>
        private void BtnSendEmailClick(object sender, System.EventArgs e)
        {
            try
            {
                // Whitespace-only input counts as missing. The form stays open and the server is
                // not called.
                if (string.IsNullOrWhiteSpace(txtEmailAddress.Text))
                {
                    // The theme is set before each Show so the box matches the application theme.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You need to provide a valid email address.  Please type in an email address before clicking Send New Password.", "MISSING EMAIL", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                // Any exception from this call goes to the catch below. The form then stays open
                // so the user can try again.
                MbUser.ForgotPasswordEmail(txtEmailAddress.Text, MbGlobals.Mbserviceaccountusername, MbGlobals.Mbserviceaccountpassword, MbGlobals.Mbserveruri);

                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An email with your new password has been sent.", "FORGOT PASSWORD EMAIL",
                    System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
                // Close runs only after the request succeeds.
                Close();
            }
            catch (Exception ex)
            {
                // The log entry includes the address that was typed, so failures can be traced to
                // the request.
                Logger.Error((MbUtility.Logit("SendEmail", "Error: " + ex.Message, txtEmailAddress.Text, -1)));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "An email cannot be sent at this time.  Connection with the server failed.  Please try again or contact your administrator.",
                    "SERVER ERROR", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// btnCancel already carries DialogResult.Cancel, so this assigns the same value. On a
        /// modal dialog, setting DialogResult ends it.
        /// </summary>
        private void BtnCancelClick(object sender, System.EventArgs e)
        {
            // Esc also arrives here, because btnCancel is the form's CancelButton and carries
            // DialogResult.Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void txtEmailAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Blanks around the address are dropped. The box never keeps the focus, so Cancel and
            // Esc still close the form; BtnSendEmailClick reports a missing address.
            if (txtEmailAddress.Text != null && txtEmailAddress.Text != txtEmailAddress.Text.Trim())
            {
                txtEmailAddress.Text = txtEmailAddress.Text.Trim();
            }
        }

        private void FrmPasswordResetLoad(object sender, System.EventArgs e)
        {
        }

        private void frmForgotPassword_Shown(object sender, System.EventArgs e)
        {
            // Focus is set on Shown because the control cannot take focus before the form is
            // visible. TabStop is false on this box, so tabbing would never reach it.
            txtEmailAddress.Focus();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization and managed objects are
            // left untouched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout batch the property setting, so
        /// PerformLayout lays the form out once at the end. The right edges line up: the box spans
        /// 13+345=358, and btnSendEmail spans 232+126=358.
        /// </summary>
        private void InitializeComponent()
        {
            windows7Theme1 = new Windows7Theme();
            lblNewPassword = new RadLabel();
            btnCancel = new RadButton();
            btnSendEmail = new RadButton();
            txtEmailAddress = new MbguiMaskedEditBox();
            ((System.ComponentModel.ISupportInitialize)lblNewPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSendEmail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmailAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // lblNewPassword
            // 
            lblNewPassword.Location = new System.Drawing.Point(12, 24);
            lblNewPassword.Name = "lblNewPassword";
            lblNewPassword.Size = new System.Drawing.Size(79, 16);
            lblNewPassword.TabIndex = 2;
            lblNewPassword.Text = "Email Address";
            lblNewPassword.ThemeName = "Windows7";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(152, 87);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(74, 24);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.ThemeName = "Windows7";
            btnCancel.Click += new System.EventHandler(BtnCancelClick);
            // 
            // btnSendEmail
            // 
            btnSendEmail.Location = new System.Drawing.Point(232, 87);
            btnSendEmail.Name = "btnSendEmail";
            btnSendEmail.Size = new System.Drawing.Size(126, 24);
            btnSendEmail.TabIndex = 3;
            btnSendEmail.Text = "Send New Password";
            btnSendEmail.ThemeName = "Windows7";
            btnSendEmail.Click += new System.EventHandler(BtnSendEmailClick);
            // 
            // txtEmailAddress
            // 
            txtEmailAddress.Location = new System.Drawing.Point(13, 41);
            txtEmailAddress.MaskType = MaskType.EMail;
            txtEmailAddress.Name = "txtEmailAddress";
            txtEmailAddress.RootElement.UseDefaultDisabledPaint = false;
            txtEmailAddress.Size = new System.Drawing.Size(345, 20);
            txtEmailAddress.TabIndex = 1;
            txtEmailAddress.TabStop = false;
            txtEmailAddress.ThemeName = "Windows7";
            txtEmailAddress.Validating += new System.ComponentModel.CancelEventHandler(txtEmailAddress_Validating);
            // 
            // FrmForgotPassword
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(380, 123);
            Controls.Add(txtEmailAddress);
            Controls.Add(btnSendEmail);
            Controls.Add(btnCancel);
            Controls.Add(lblNewPassword);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "FrmForgotPassword";
            RootElement.ApplyShapeToControl = true;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Password Reset";
            ThemeName = "Windows7";
            Load += new System.EventHandler(FrmPasswordResetLoad);
            Shown += new System.EventHandler(frmForgotPassword_Shown);
            ((System.ComponentModel.ISupportInitialize)lblNewPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSendEmail).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmailAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
