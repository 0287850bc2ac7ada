using RenneTro.ProcessOrganizer.LorriTia;

namespace MelviDex.Login
{
    partial class FrmSecuritySelect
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
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.ddlCompanies = new MbguiDropDownList();
            this.btnSelectCompany = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCompanies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 21);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(102, 16);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Select a Company:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // ddlCompanies
            // 
            this.ddlCompanies.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCompanies.LimitToText = false;
            this.ddlCompanies.Location = new System.Drawing.Point(12, 44);
            this.ddlCompanies.Name = "ddlCompanies";
            this.ddlCompanies.Size = new System.Drawing.Size(415, 20);
            this.ddlCompanies.TabIndex = 1;
            this.ddlCompanies.ThemeName = "Windows7";
            // 
            // btnSelectCompany
            // 
            this.btnSelectCompany.Location = new System.Drawing.Point(292, 104);
            this.btnSelectCompany.Name = "btnSelectCompany";
            this.btnSelectCompany.Size = new System.Drawing.Size(110, 24);
            this.btnSelectCompany.TabIndex = 2;
            this.btnSelectCompany.Text = "Select Company";
            this.btnSelectCompany.ThemeName = "Windows7";
            this.btnSelectCompany.Click += new System.EventHandler(this.btnSelectCompany_Click);
            // 
            // FrmSecuritySelect
            // 
            this.AcceptButton = this.btnSelectCompany;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 147);
            this.Controls.Add(this.btnSelectCompany);
            this.Controls.Add(this.ddlCompanies);
            this.Controls.Add(this.radLabel1);
            this.Name = "FrmSecuritySelect";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Process Organizer";
            this.ThemeName = "Windows7";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSecuritySelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCompanies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region ***** Private Control Definitions *****

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private MbguiDropDownList ddlCompanies;
        private Telerik.WinControls.UI.RadButton btnSelectCompany;

        #endregion
    }
}
