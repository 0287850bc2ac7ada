/*
 * Shows a logo window with a wait message while the supplied VersionHelper downloads a new
 * version, then sets DialogResult. The download starts from the Shown event, once the window is
 * visible, and a one-shot flag keeps it from running twice.
 */
using System;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace

namespace MelviDex
{
    public class SplashDownload : RenneTro.ProcessOrganizer.QuataVo
    {
        private readonly VersionHelper _versionHelper;
        private System.ComponentModel.IContainer components;
        private Label label1;
        /// <summary>
        /// Cleared on the first Shown, so showing the form again never repeats the download.
        /// </summary>
        private bool _firsttime = true;

        public SplashDownload(VersionHelper versionhelper)
        {
            InitializeComponent();
            _versionHelper = versionhelper;
        }

        private void Splash_Activated(object sender, EventArgs e)
        {
        }

        private void SplashDownload_Load(object sender, EventArgs e)
        {
        }

        private void SplashDownload_Shown(object sender, EventArgs e)
        {
            if (_firsttime)
            {
                _firsttime = false;
                if (_versionHelper.DownloadNewVersion())
                {
                    MessageBox.Show(
                        "Download completed.  New version has been placed on your desktop.  Please uninstall the existing version and install the new version.", "Download Complete");
                }

                // This is set whether or not the download succeeded, so callers always get OK.
                // Under ShowDialog it also closes the form.
                DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label1.Location = new System.Drawing.Point(150, 175);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(278, 19);
            label1.TabIndex = 0;
            label1.Text = "Downloading New Version....Please Wait";
            // 
            // SplashDownload
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImage = Properties.Resources.POLogo;
            BackgroundImageLayout = ImageLayout.Center;
            ClientSize = new System.Drawing.Size(601, 217);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SplashDownload";
            // 
            // 
            // 
            RootElement.ApplyShapeToControl = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "RadForm1";
            ThemeName = "Windows7";
            TransparencyKey = System.Drawing.Color.GreenYellow;
            Activated += new EventHandler(Splash_Activated);
            Load += new EventHandler(SplashDownload_Load);
            Shown += new EventHandler(SplashDownload_Shown);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
