/*
 * Shows a borderless logo window, centred on screen and kept out of the taskbar. Whenever it gains
 * focus, it passes activation to an open login form if one exists.
 */
using System;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace

namespace MelviDex
{
    public class Splash : RenneTro.ProcessOrganizer.QuataVo
    {
        private System.ComponentModel.IContainer components;

        public Splash()
        {
            InitializeComponent();
        }

        private void Splash_Activated(object sender, EventArgs e)
        {
            foreach (var frm in Application.OpenForms)
            {
                // This is an exact type match, so subclasses of the login form are skipped. The
                // loop stops at the first match.
                if (frm.GetType() == typeof(Login.FrmLogin))
                {
                    ((Form) frm).Activate();
                    return;
                }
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
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // Splash
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImage = Properties.Resources.POLogo;
            BackgroundImageLayout = ImageLayout.Center;
            ClientSize = new System.Drawing.Size(601, 217);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Splash";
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
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
