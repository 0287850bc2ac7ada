/*
 * Shows a read-only window that renders HTML notice text in a paged rich text editor and closes
 * when its button is clicked. The caller must set NoticeInformation before the form loads, because
 * the Load handler imports it only at that point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinForms.Documents.FormatProviders.Html;

namespace MelviDex.MainMenu
{
    public class FrmSystemNotifications : QuataVo
    {
        private System.ComponentModel.IContainer components = null;
        private Windows7Theme windows7Theme1;
        private RadLabel radLabel1;
        private RadButton btnAcknowledge;
        private RadRichTextEditor txtNotices;

        /// <summary>
        /// Only outside code can set this, and only the Load handler reads it, so setting it after
        /// the form has loaded leaves the displayed text unchanged.
        /// </summary>
        public string NoticeInformation { private get; set; }

        public string NoticeAction { get; set; }

        public FrmSystemNotifications()
        {
            InitializeComponent();
        }

        private void btnAcknowledge_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSystemNotifications_Load(object sender, EventArgs e)
        {
            HtmlFormatProvider html = new HtmlFormatProvider();
            // Replaces the editor's whole document with the parsed HTML; because the editor is
            // read-only, this import is where its content is set.
            this.txtNotices.Document = html.Import(NoticeInformation);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnAcknowledge = new Telerik.WinControls.UI.RadButton();
            this.txtNotices = new Telerik.WinControls.UI.RadRichTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAcknowledge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel1.ForeColor = System.Drawing.Color.Green;
            this.radLabel1.Location = new System.Drawing.Point(15, 10);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(64, 20);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Notices:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // btnAcknowledge
            // 
            this.btnAcknowledge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcknowledge.Location = new System.Drawing.Point(373, 297);
            this.btnAcknowledge.Name = "btnAcknowledge";
            this.btnAcknowledge.Size = new System.Drawing.Size(110, 24);
            this.btnAcknowledge.TabIndex = 0;
            this.btnAcknowledge.Text = "Close";
            this.btnAcknowledge.ThemeName = "Windows7";
            this.btnAcknowledge.Click += new System.EventHandler(this.btnAcknowledge_Click);
            // 
            // txtNotices
            // 
            this.txtNotices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotices.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.txtNotices.IsReadOnly = true;
            this.txtNotices.LayoutMode = Telerik.WinForms.Documents.Model.DocumentLayoutMode.Paged;
            this.txtNotices.Location = new System.Drawing.Point(15, 37);
            this.txtNotices.Name = "txtNotices";
            this.txtNotices.SelectionFill = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(101)))), ((int)(((byte)(170)))), ((int)(((byte)(255)))));
            this.txtNotices.Size = new System.Drawing.Size(466, 254);
            this.txtNotices.TabIndex = 2;
            this.txtNotices.ThemeName = "Windows7";
            // 
            // FrmSystemNotifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 329);
            this.Controls.Add(this.txtNotices);
            this.Controls.Add(this.btnAcknowledge);
            this.Controls.Add(this.radLabel1);
            this.Name = "FrmSystemNotifications";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Notifications";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmSystemNotifications_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAcknowledge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
