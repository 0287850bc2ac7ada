using System.ComponentModel;

namespace MelviDex.ImageViewer
{
    partial class POImageToolbar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
  
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.printImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ddZoomLevel = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.rotateLeft = new System.Windows.Forms.ToolStripButton();
            this.rotateRight = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printImage,
            this.toolStripSeparator1,
            this.ddZoomLevel,
            this.toolStripSeparator2,
            this.rotateLeft,
            this.rotateRight});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(636, 29);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // printImage
            // 
            this.printImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printImage.Image = global::MelviDex.Properties.Resources.PrintHS;
            this.printImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printImage.Name = "printImage";
            this.printImage.Size = new System.Drawing.Size(23, 26);
            this.printImage.Text = "toolStripButton1";
            this.printImage.ToolTipText = "Print";
            this.printImage.Visible = false;
            this.printImage.Click += new System.EventHandler(this.printImage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            this.toolStripSeparator1.Visible = false;
            // 
            // ddZoomLevel
            // 
            this.ddZoomLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddZoomLevel.Items.AddRange(new object[] {
            "Fit Best",
            "Full Size",
            "Stretch"});
            this.ddZoomLevel.Name = "ddZoomLevel";
            this.ddZoomLevel.Size = new System.Drawing.Size(121, 29);
            this.ddZoomLevel.ToolTipText = "Zoom Levels";
            this.ddZoomLevel.SelectedIndexChanged += new System.EventHandler(this.ddZoomLevel_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // rotateLeft
            // 
            this.rotateLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotateLeft.Image = global::MelviDex.Properties.Resources.RotateLeft_16x;
            this.rotateLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateLeft.Name = "rotateLeft";
            this.rotateLeft.Size = new System.Drawing.Size(23, 26);
            this.rotateLeft.Text = "toolStripButton1";
            this.rotateLeft.ToolTipText = "Rotate Left";
            this.rotateLeft.Click += new System.EventHandler(this.rotateLeft_Click);
            // 
            // rotateRight
            // 
            this.rotateRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotateRight.Image = global::MelviDex.Properties.Resources.RotateRight_16x;
            this.rotateRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateRight.Name = "rotateRight";
            this.rotateRight.Size = new System.Drawing.Size(23, 26);
            this.rotateRight.Text = "toolStripButton1";
            this.rotateRight.ToolTipText = "Rotate Right";
            this.rotateRight.Click += new System.EventHandler(this.rotateRight_Click);
            // 
            // POImageToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Name = "POImageToolbar";
            this.Size = new System.Drawing.Size(636, 29);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton printImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton rotateLeft;
        private System.Windows.Forms.ToolStripButton rotateRight;
        private System.Windows.Forms.ToolStripComboBox ddZoomLevel;





    }
}
