namespace MelviDex.Scanning {
    partial class FrmStandingOrders {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdEdit = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.radSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            this.btnScanNew = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.lbAttachments = new Telerik.WinControls.UI.RadListControl();
            this.splitPanel4 = new Telerik.WinControls.UI.SplitPanel();
            this.chkIsActive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.imgDataEdited = new System.Windows.Forms.PictureBox();
            this.txtTitle = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.ddlCourts = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.lblCourt = new Telerik.WinControls.UI.RadLabel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
            this.pdfViewer = new Telerik.WinControls.UI.RadPdfViewer();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.pdfNavigator = new Telerik.WinControls.UI.RadPdfViewerNavigator();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ddlStates = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer2)).BeginInit();
            this.radSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).BeginInit();
            this.splitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).BeginInit();
            this.splitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDataEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCourts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCourt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).BeginInit();
            this.radScrollablePanel1.PanelContainer.SuspendLayout();
            this.radScrollablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pdfViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pdfNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(866, 30);
            this.radCommandBar1.TabIndex = 0;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdEdit,
            this.cmdSave,
            this.commandBarSeparator1,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdEdit
            // 
            this.cmdEdit.DisplayName = "Edit";
            this.cmdEdit.DrawText = true;
            this.cmdEdit.Image = global::MelviDex.Properties.Resources.Edit16x16;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawText = true;
            this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.Click += new System.EventHandler(this.CmdSaveClick);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdClose
            // 
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close Form";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 30);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer1.Size = new System.Drawing.Size(866, 505);
            this.radSplitContainer1.TabIndex = 1;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            this.radSplitContainer1.ThemeName = "Windows7";
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.radSplitContainer2);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(866, 180);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1407186F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -76);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            this.splitPanel1.ThemeName = "Windows7";
            // 
            // radSplitContainer2
            // 
            this.radSplitContainer2.Controls.Add(this.splitPanel3);
            this.radSplitContainer2.Controls.Add(this.splitPanel4);
            this.radSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer2.Name = "radSplitContainer2";
            this.radSplitContainer2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer2.Size = new System.Drawing.Size(866, 180);
            this.radSplitContainer2.TabIndex = 0;
            this.radSplitContainer2.TabStop = false;
            this.radSplitContainer2.Text = "radSplitContainer2";
            this.radSplitContainer2.ThemeName = "Windows7";
            // 
            // splitPanel3
            // 
            this.splitPanel3.Controls.Add(this.btnScanNew);
            this.splitPanel3.Controls.Add(this.btnView);
            this.splitPanel3.Controls.Add(this.lbAttachments);
            this.splitPanel3.Location = new System.Drawing.Point(0, 0);
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel3.Size = new System.Drawing.Size(323, 180);
            this.splitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.1255201F, 0F);
            this.splitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(-90, 0);
            this.splitPanel3.TabIndex = 0;
            this.splitPanel3.TabStop = false;
            this.splitPanel3.Text = "splitPanel3";
            this.splitPanel3.ThemeName = "Windows7";
            // 
            // btnScanNew
            // 
            this.btnScanNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnScanNew.Location = new System.Drawing.Point(220, 151);
            this.btnScanNew.Name = "btnScanNew";
            this.btnScanNew.Size = new System.Drawing.Size(75, 23);
            this.btnScanNew.TabIndex = 3;
            this.btnScanNew.Text = "Scan New";
            this.btnScanNew.UseVisualStyleBackColor = true;
            this.btnScanNew.Click += new System.EventHandler(this.btnScanNew_Click);
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnView.Location = new System.Drawing.Point(13, 151);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 1;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.BtnViewClick);
            // 
            // lbAttachments
            // 
            this.lbAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAttachments.Location = new System.Drawing.Point(13, 7);
            this.lbAttachments.Name = "lbAttachments";
            this.lbAttachments.Size = new System.Drawing.Size(298, 141);
            this.lbAttachments.TabIndex = 0;
            this.lbAttachments.Text = "radListControl1";
            this.lbAttachments.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.LbAttachmentsSelectedIndexChanged);
            this.lbAttachments.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.LbAttachmentsSelectedIndexChanging);
            // 
            // splitPanel4
            // 
            this.splitPanel4.AutoScroll = true;
            this.splitPanel4.Controls.Add(this.ddlStates);
            this.splitPanel4.Controls.Add(this.radLabel1);
            this.splitPanel4.Controls.Add(this.chkIsActive);
            this.splitPanel4.Controls.Add(this.imgDataEdited);
            this.splitPanel4.Controls.Add(this.txtTitle);
            this.splitPanel4.Controls.Add(this.lblTitle);
            this.splitPanel4.Controls.Add(this.ddlCourts);
            this.splitPanel4.Controls.Add(this.lblCourt);
            this.splitPanel4.Location = new System.Drawing.Point(327, 0);
            this.splitPanel4.Name = "splitPanel4";
            this.splitPanel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel4.Size = new System.Drawing.Size(539, 180);
            this.splitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.1255201F, 0F);
            this.splitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(90, 0);
            this.splitPanel4.TabIndex = 1;
            this.splitPanel4.TabStop = false;
            this.splitPanel4.Text = "splitPanel4";
            this.splitPanel4.ThemeName = "Windows7";
            // 
            // chkIsActive
            // 
            this.chkIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsActive.Location = new System.Drawing.Point(13, 154);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(69, 16);
            this.chkIsActive.TabIndex = 11;
            this.chkIsActive.Text = "Is Active?";
            this.chkIsActive.ThemeName = "Windows7";
            this.chkIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // imgDataEdited
            // 
            this.imgDataEdited.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.imgDataEdited.Location = new System.Drawing.Point(443, 3);
            this.imgDataEdited.Name = "imgDataEdited";
            this.imgDataEdited.Size = new System.Drawing.Size(16, 16);
            this.imgDataEdited.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgDataEdited.TabIndex = 10;
            this.imgDataEdited.TabStop = false;
            // 
            // txtTitle
            // 
            this.txtTitle.AllowShowFocusCues = true;
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Format = default(RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes);
            this.txtTitle.Location = new System.Drawing.Point(13, 31);
            this.txtTitle.MaxLength = 150;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.RootElement.UseDefaultDisabledPaint = false;
            this.txtTitle.Size = new System.Drawing.Size(496, 20);
            this.txtTitle.TabIndex = 3;
            this.txtTitle.ThemeName = "Windows7";
            this.txtTitle.TextChanged += new System.EventHandler(this.TxtFieldTextChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(13, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(29, 16);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Title";
            this.lblTitle.ThemeName = "Windows7";
            // 
            // ddlCourts
            // 
            this.ddlCourts.AllowShowFocusCues = true;
            this.ddlCourts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlCourts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlCourts.LimitToText = false;
            this.ddlCourts.Location = new System.Drawing.Point(13, 119);
            this.ddlCourts.Name = "ddlCourts";
            this.ddlCourts.Size = new System.Drawing.Size(496, 20);
            this.ddlCourts.TabIndex = 1;
            this.ddlCourts.ThemeName = "Windows7";
            this.ddlCourts.TextChanged += new System.EventHandler(this.TxtFieldTextChanged);
            // 
            // lblCourt
            // 
            this.lblCourt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCourt.Location = new System.Drawing.Point(13, 97);
            this.lblCourt.Name = "lblCourt";
            this.lblCourt.Size = new System.Drawing.Size(38, 16);
            this.lblCourt.TabIndex = 2;
            this.lblCourt.Text = "Court:";
            this.lblCourt.ThemeName = "Windows7";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radScrollablePanel1);
            this.splitPanel2.Controls.Add(this.radPanel1);
            this.splitPanel2.Location = new System.Drawing.Point(0, 184);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(866, 321);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1407186F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 76);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            this.splitPanel2.ThemeName = "Windows7";
            // 
            // radScrollablePanel1
            // 
            this.radScrollablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radScrollablePanel1.Location = new System.Drawing.Point(0, 35);
            this.radScrollablePanel1.Name = "radScrollablePanel1";
            // 
            // radScrollablePanel1.PanelContainer
            // 
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.pdfViewer);
            this.radScrollablePanel1.PanelContainer.Size = new System.Drawing.Size(864, 284);
            this.radScrollablePanel1.Size = new System.Drawing.Size(866, 286);
            this.radScrollablePanel1.TabIndex = 1;
            this.radScrollablePanel1.Text = "radScrollablePanel1";
            this.radScrollablePanel1.ThemeName = "Windows7";
            // 
            // pdfViewer
            // 
            this.pdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer.Location = new System.Drawing.Point(0, 0);
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.Size = new System.Drawing.Size(864, 284);
            this.pdfViewer.TabIndex = 0;
            this.pdfViewer.Text = "radPdfViewer1";
            this.pdfViewer.ThumbnailsScaleFactor = 0.15F;
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.pdfNavigator);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(866, 35);
            this.radPanel1.TabIndex = 0;
            // 
            // pdfNavigator
            // 
            this.pdfNavigator.AssociatedViewer = this.pdfViewer;
            this.pdfNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfNavigator.Location = new System.Drawing.Point(0, 0);
            this.pdfNavigator.Name = "pdfNavigator";
            this.pdfNavigator.ShowPrintPreview = false;
            this.pdfNavigator.Size = new System.Drawing.Size(866, 35);
            this.pdfNavigator.TabIndex = 0;
            this.pdfNavigator.Text = "radPdfViewerNavigator1";
            this.pdfNavigator.ThemeName = "Windows7";
            // 
            // ddlStates
            // 
            this.ddlStates.AllowShowFocusCues = true;
            this.ddlStates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlStates.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlStates.LimitToText = false;
            this.ddlStates.Location = new System.Drawing.Point(13, 71);
            this.ddlStates.Name = "ddlStates";
            this.ddlStates.Size = new System.Drawing.Size(496, 20);
            this.ddlStates.TabIndex = 12;
            this.ddlStates.ThemeName = "Windows7";
            this.ddlStates.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlStates_SelectedIndexChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(13, 55);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(37, 16);
            this.radLabel1.TabIndex = 13;
            this.radLabel1.Text = "State:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // FrmStandingOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 535);
            this.Controls.Add(this.radSplitContainer1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmStandingOrders";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Standing Orders of Appointment";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStandingOrdersFormClosing);
            this.Load += new System.EventHandler(this.FrmStandingOrdersLoad);
            this.Shown += new System.EventHandler(this.frmStandingOrders_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer2)).EndInit();
            this.radSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).EndInit();
            this.splitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).EndInit();
            this.splitPanel4.ResumeLayout(false);
            this.splitPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDataEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCourts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCourt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            this.radScrollablePanel1.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).EndInit();
            this.radScrollablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pdfViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pdfNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer2;
        private Telerik.WinControls.UI.SplitPanel splitPanel3;
        private Telerik.WinControls.UI.SplitPanel splitPanel4;
        private Telerik.WinControls.UI.RadListControl lbAttachments;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlCourts;
        private Telerik.WinControls.UI.RadLabel lblCourt;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtTitle;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.PictureBox imgDataEdited;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanel1;
        private Telerik.WinControls.UI.RadPdfViewer pdfViewer;
        private Telerik.WinControls.UI.RadPdfViewerNavigator pdfNavigator;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIsActive;
        private System.Windows.Forms.Button btnScanNew;
        private Telerik.WinControls.UI.CommandBarButton cmdEdit;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlStates;
        private Telerik.WinControls.UI.RadLabel radLabel1;
    }
}
