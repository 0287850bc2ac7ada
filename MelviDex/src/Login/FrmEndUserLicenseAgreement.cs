using RenneTro.ProcessOrganizer;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Login
{
    /// <summary>
    /// Displays the End User Agreement for entitled use of the applications for the Process Organizer.
    /// </summary>
    public class FrmEndUserLicenseAgreement : QuataVo
    {
        private System.ComponentModel.IContainer components;
        private Windows7Theme windows7Theme1;
        private RadRichTextEditor rteEULA;
        private RadButton btnAgree;
        private RadButton btnDoNotAgree;

        /// <summary>
        /// Default consructor for FrmEndUserLicenseAgreement.
        /// </summary>
        public FrmEndUserLicenseAgreement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves the acceptance of end user agreement for a user for windows applications.
        /// </summary>
        /// <param name="sender">The object triggering the event.</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnAgree_Click(object sender, System.EventArgs e)
        {
            // The acceptance is saved before DialogResult is set, because setting it closes the
            // modal dialog. If saving throws, the dialog stays open and no result is returned.
            MbApplication.MUser.SaveUserEula("WINDOWS", true);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// Saves the non-acceptance of the end user agreement and closes out the application.
        /// </summary>
        /// <param name="sender">The object triggering the event.</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnDoNotAgree_Click(object sender, System.EventArgs e)
        {
            MbApplication.MUser.SaveUserEula("WINDOWS", false);
            // The refusal is recorded first. Cancel then tells the caller that the agreement was
            // not accepted.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Finds the entitled end user agreement to be viewed.
        /// </summary>
        /// <param name="sender">The object triggering the event.</param>
        /// <param name="e">Arguments of the event.</param>
        private void frmEndUserLicenseAgreement_Load(object sender, System.EventArgs e)
        {
            // "WINDOWS" must match the key passed to SaveUserEula, so the text shown and the
            // answer recorded belong to the same agreement. This replaces the designer placeholder
            // text.
            var eula = MbApplication.MUser.GetEula("WINDOWS");

            rteEULA.Text = eula.AgreementText;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this check keeps Dispose from
            // dereferencing null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            windows7Theme1 = new Windows7Theme();
            rteEULA = new RadRichTextEditor();
            btnAgree = new RadButton();
            btnDoNotAgree = new RadButton();
            ((System.ComponentModel.ISupportInitialize)rteEULA).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnAgree).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnDoNotAgree).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // rteEULA
            // 
            rteEULA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rteEULA.BorderColor = System.Drawing.Color.FromArgb(219, 223, 230);
            rteEULA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rteEULA.IsContextMenuEnabled = false;
            rteEULA.IsReadOnly = true;
            rteEULA.IsSelectionMiniToolBarEnabled = false;
            rteEULA.Location = new System.Drawing.Point(12, 12);
            rteEULA.Name = "rteEULA";
            rteEULA.SelectionFill = System.Drawing.Color.FromArgb(128, 101, 170, 255);
            rteEULA.Size = new System.Drawing.Size(619, 433);
            rteEULA.TabIndex = 0;
            rteEULA.Text = "End User";
            rteEULA.ThemeName = "Windows7";
            // 
            // btnAgree
            // 
            btnAgree.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAgree.Location = new System.Drawing.Point(480, 461);
            btnAgree.Name = "btnAgree";
            btnAgree.Size = new System.Drawing.Size(110, 24);
            btnAgree.TabIndex = 1;
            btnAgree.Text = "Agree";
            btnAgree.ThemeName = "Windows7";
            btnAgree.Click += new System.EventHandler(btnAgree_Click);
            // 
            // btnDoNotAgree
            // 
            btnDoNotAgree.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnDoNotAgree.Location = new System.Drawing.Point(13, 461);
            btnDoNotAgree.Name = "btnDoNotAgree";
            btnDoNotAgree.Size = new System.Drawing.Size(110, 24);
            btnDoNotAgree.TabIndex = 2;
            btnDoNotAgree.Text = "Do NOT Agree";
            btnDoNotAgree.ThemeName = "Windows7";
            btnDoNotAgree.Click += new System.EventHandler(btnDoNotAgree_Click);
            // 
            // FrmEndUserLicenseAgreement
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(643, 501);
            Controls.Add(btnDoNotAgree);
            Controls.Add(btnAgree);
            Controls.Add(rteEULA);
            Name = "FrmEndUserLicenseAgreement";
            RootElement.ApplyShapeToControl = true;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "End User License Agreement";
            ThemeName = "Windows7";
            Load += new System.EventHandler(frmEndUserLicenseAgreement_Load);
            ((System.ComponentModel.ISupportInitialize)rteEULA).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnAgree).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnDoNotAgree).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
