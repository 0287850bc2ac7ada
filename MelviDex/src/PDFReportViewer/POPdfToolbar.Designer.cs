namespace MelviDex.PDFReportViewer
{
    partial class POPdfToolbar
    {
        private System.ComponentModel.IContainer components = null;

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.printPDF = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.firstPage = new System.Windows.Forms.ToolStripButton();
            this.prevPage = new System.Windows.Forms.ToolStripButton();
            this.lblPageInfo = new System.Windows.Forms.ToolStripLabel();
            this.nextPage = new System.Windows.Forms.ToolStripButton();
            this.lastPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ddZoomLevel = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.txtSearchPDF = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.lblMatches = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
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
            this.printPDF,
            this.toolStripSeparator1,
            this.firstPage,
            this.prevPage,
            this.lblPageInfo,
            this.nextPage,
            this.lastPage,
            this.toolStripSeparator2,
            this.ddZoomLevel,
            this.toolStripSeparator3,
            this.txtSearchPDF,
            this.btnSearch,
            this.lblMatches,
            this.toolStripSeparator4,
            this.rotateLeft,
            this.rotateRight});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(636, 29);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // printPDF
            // 
            this.printPDF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printPDF.Image = global::MelviDex.Properties.Resources.PrintHS;
            this.printPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPDF.Name = "printPDF";
            this.printPDF.Size = new System.Drawing.Size(23, 26);
            this.printPDF.Text = "Print";
            this.printPDF.Click += new System.EventHandler(this.printPDF_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // firstPage
            // 
            this.firstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstPage.Image = global::MelviDex.Properties.Resources.GoToFirstRecord;
            this.firstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.firstPage.Name = "firstPage";
            this.firstPage.Size = new System.Drawing.Size(23, 26);
            this.firstPage.Text = "First Page";
            this.firstPage.Click += new System.EventHandler(this.firstPage_Click);
            // 
            // prevPage
            // 
            this.prevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.prevPage.Image = global::MelviDex.Properties.Resources.GoToPreviousRecord;
            this.prevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prevPage.Name = "prevPage";
            this.prevPage.Size = new System.Drawing.Size(23, 26);
            this.prevPage.Text = "Previous Page";
            this.prevPage.Click += new System.EventHandler(this.prevPage_Click);
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.Size = new System.Drawing.Size(36, 26);
            this.lblPageInfo.Text = "1/100";
            // 
            // nextPage
            // 
            this.nextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextPage.Image = global::MelviDex.Properties.Resources.GoToNextRecord;
            this.nextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextPage.Name = "nextPage";
            this.nextPage.Size = new System.Drawing.Size(23, 26);
            this.nextPage.Text = "Next Page";
            this.nextPage.Click += new System.EventHandler(this.nextPage_Click);
            // 
            // lastPage
            // 
            this.lastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastPage.Image = global::MelviDex.Properties.Resources.GoToLastRecord;
            this.lastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lastPage.Name = "lastPage";
            this.lastPage.Size = new System.Drawing.Size(23, 26);
            this.lastPage.Text = "Last Page";
            this.lastPage.Click += new System.EventHandler(this.lastPage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // ddZoomLevel
            // 
            this.ddZoomLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddZoomLevel.Items.AddRange(new object[] {
            "Fit Width",
            "Fit Height",
            "Fit Best",
            "Zoom 10%",
            "Zoom 25%",
            "Zoom 50%",
            "Zoom 75%",
            "Zoom 100%",
            "Zoom 125%",
            "Zoom 150%",
            "Zoom 200%",
            "Zoom 250%",
            "Zoom 300%"});
            this.ddZoomLevel.Name = "ddZoomLevel";
            this.ddZoomLevel.Size = new System.Drawing.Size(121, 29);
            this.ddZoomLevel.ToolTipText = "Zoom Levels";
            this.ddZoomLevel.SelectedIndexChanged += new System.EventHandler(this.ddZoomLevel_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 29);
            // 
            // txtSearchPDF
            // 
            this.txtSearchPDF.Name = "txtSearchPDF";
            this.txtSearchPDF.Size = new System.Drawing.Size(100, 29);
            this.txtSearchPDF.ToolTipText = "Find";
            this.txtSearchPDF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchPDF_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearch.Image = global::MelviDex.Properties.Resources.search2;
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 26);
            this.btnSearch.Text = "Find Next";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblMatches
            // 
            this.lblMatches.Name = "lblMatches";
            this.lblMatches.Size = new System.Drawing.Size(71, 26);
            this.lblMatches.Text = "0 of 0 found";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
            this.toolStripSeparator4.Visible = false;
            // 
            // rotateLeft
            // 
            this.rotateLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotateLeft.Image = global::MelviDex.Properties.Resources.RotateLeft_16x;
            this.rotateLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateLeft.Name = "rotateLeft";
            this.rotateLeft.Size = new System.Drawing.Size(23, 26);
            this.rotateLeft.Text = "rotateLeft";
            this.rotateLeft.ToolTipText = "Rotate Left";
            this.rotateLeft.Visible = false;
            this.rotateLeft.Click += new System.EventHandler(this.rotateLeft_Click);
            // 
            // rotateRight
            // 
            this.rotateRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotateRight.Image = global::MelviDex.Properties.Resources.RotateRight_16x;
            this.rotateRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateRight.Name = "rotateRight";
            this.rotateRight.Size = new System.Drawing.Size(23, 26);
            this.rotateRight.Text = "Rotate Right";
            this.rotateRight.Visible = false;
            this.rotateRight.Click += new System.EventHandler(this.rotateRight_Click);
            // 
            // POPdfToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.toolStrip1);
            this.Name = "POPdfToolbar";
            this.Size = new System.Drawing.Size(636, 29);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton printPDF;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton firstPage;
        private System.Windows.Forms.ToolStripButton prevPage;
        private System.Windows.Forms.ToolStripLabel lblPageInfo;
        private System.Windows.Forms.ToolStripButton nextPage;
        private System.Windows.Forms.ToolStripButton lastPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox ddZoomLevel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripTextBox txtSearchPDF;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripLabel lblMatches;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton rotateLeft;
        private System.Windows.Forms.ToolStripButton rotateRight;
    }
}
