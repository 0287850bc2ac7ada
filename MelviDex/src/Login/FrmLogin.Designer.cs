using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;

namespace MelviDex.Login
{
    partial class FrmLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radBtnLogin = new Telerik.WinControls.UI.RadButton();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new MbguiTextBox();
            this.txtUserName = new MbguiTextBox();
            this.lblForgotPassword = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBtnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblForgotPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(61, 211);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(66, 16);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "User Name:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // radBtnLogin
            // 
            this.radBtnLogin.Location = new System.Drawing.Point(209, 271);
            this.radBtnLogin.Name = "radBtnLogin";
            this.radBtnLogin.Size = new System.Drawing.Size(130, 24);
            this.radBtnLogin.TabIndex = 2;
            this.radBtnLogin.Text = "Login";
            this.radBtnLogin.ThemeName = "Windows7";
            this.radBtnLogin.Click += new System.EventHandler(this.RadBtnLoginClick);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(61, 234);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(56, 18);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Default;
            this.txtPassword.Location = new System.Drawing.Point(134, 234);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.RootElement.UseDefaultDisabledPaint = false;
            this.txtPassword.Size = new System.Drawing.Size(205, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.ThemeName = "Windows7";
            // 
            // txtUserName
            // 
            this.txtUserName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Default;
            this.txtUserName.Location = new System.Drawing.Point(134, 206);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.RootElement.UseDefaultDisabledPaint = false;
            this.txtUserName.Size = new System.Drawing.Size(205, 20);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.ThemeName = "Windows7";
            //
            // lblForgotPassword
            // 
            this.lblForgotPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblForgotPassword.ForeColor = System.Drawing.Color.Blue;
            this.lblForgotPassword.Location = new System.Drawing.Point(60, 317);
            this.lblForgotPassword.Name = "lblForgotPassword";
            this.lblForgotPassword.Size = new System.Drawing.Size(177, 18);
            this.lblForgotPassword.TabIndex = 4;
            this.lblForgotPassword.Text = "Forgot your password? (click here)";
            this.lblForgotPassword.Click += new System.EventHandler(this.lblForgotPassword_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MelviDex.Properties.Resources.POLogo;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 182);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.radBtnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 348);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblForgotPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radBtnLogin);
            this.Controls.Add(this.radLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Process Organizer";
            this.ThemeName = "Windows7";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.FrmLogin_Activated);
            this.Deactivate += new System.EventHandler(this.FrmLogin_Deactivate);
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBtnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblForgotPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region ***** Private Control Definitions *****
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton radBtnLogin;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private MbguiTextBox txtUserName;
        private MbguiTextBox txtPassword;
        private Telerik.WinControls.UI.RadLabel lblForgotPassword;
        private PictureBox pictureBox1;
        #endregion
    }
}
