namespace MelviDex.Accounting
{
    partial class FrmAccountingMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadButton btnVoidPayments;
        private Telerik.WinControls.UI.RadButton btnApplyPayments;
        private Telerik.WinControls.UI.RadButton btnPayProcessServers;
        private Telerik.WinControls.UI.RadButton btnCloseMenu;
        private Telerik.WinControls.UI.RadButton btnVoidServerPayment;
        private Telerik.WinControls.UI.RadButton btnPastDue;
        private Telerik.WinControls.UI.RadButton btnUnpaidServer;
        private Telerik.WinControls.UI.RadButton btnUnpaidInvoice;
        private Telerik.WinControls.UI.RadButton btnCashReceipt;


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
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.btnVoidServerPayment = new Telerik.WinControls.UI.RadButton();
            this.btnVoidPayments = new Telerik.WinControls.UI.RadButton();
            this.btnCloseMenu = new Telerik.WinControls.UI.RadButton();
            this.btnPayProcessServers = new Telerik.WinControls.UI.RadButton();
            this.btnApplyPayments = new Telerik.WinControls.UI.RadButton();
            this.btnPastDue = new Telerik.WinControls.UI.RadButton();
            this.btnUnpaidServer = new Telerik.WinControls.UI.RadButton();
            this.btnUnpaidInvoice = new Telerik.WinControls.UI.RadButton();
            this.btnCashReceipt = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnVoidServerPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVoidPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPayProcessServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPastDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnpaidServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnpaidInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCashReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVoidServerPayment
            // 
            this.btnVoidServerPayment.Image = global::MelviDex.Properties.Resources.search2;
            this.btnVoidServerPayment.Location = new System.Drawing.Point(408, 74);
            this.btnVoidServerPayment.Name = "btnVoidServerPayment";
            this.btnVoidServerPayment.Size = new System.Drawing.Size(176, 49);
            this.btnVoidServerPayment.TabIndex = 3;
            this.btnVoidServerPayment.Text = "<html>Find <br />Server Payments</html>";
            this.btnVoidServerPayment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVoidServerPayment.ThemeName = "Windows7";
            this.btnVoidServerPayment.Click += new System.EventHandler(this.btnVoidServerPayment_Click);
            // 
            // btnVoidPayments
            // 
            this.btnVoidPayments.Image = global::MelviDex.Properties.Resources.search2;
            this.btnVoidPayments.Location = new System.Drawing.Point(408, 12);
            this.btnVoidPayments.Name = "btnVoidPayments";
            this.btnVoidPayments.Size = new System.Drawing.Size(176, 49);
            this.btnVoidPayments.TabIndex = 2;
            this.btnVoidPayments.Text = "Find Client Payments";
            this.btnVoidPayments.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVoidPayments.ThemeName = "Windows7";
            this.btnVoidPayments.Click += new System.EventHandler(this.btnProcessInvoices_Click);
            // 
            // btnCloseMenu
            // 
            this.btnCloseMenu.Image = global::MelviDex.Properties.Resources.LeftArrowLong_Blue_32x42_72;
            this.btnCloseMenu.Location = new System.Drawing.Point(408, 231);
            this.btnCloseMenu.Name = "btnCloseMenu";
            this.btnCloseMenu.Size = new System.Drawing.Size(176, 49);
            this.btnCloseMenu.TabIndex = 8;
            this.btnCloseMenu.Text = "Close Accounting";
            this.btnCloseMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseMenu.ThemeName = "Windows7";
            this.btnCloseMenu.Click += new System.EventHandler(this.btnCloseMenu_Click);
            // 
            // btnPayProcessServers
            // 
            this.btnPayProcessServers.Image = global::MelviDex.Properties.Resources.user1;
            this.btnPayProcessServers.Location = new System.Drawing.Point(18, 74);
            this.btnPayProcessServers.Name = "btnPayProcessServers";
            this.btnPayProcessServers.Size = new System.Drawing.Size(176, 49);
            this.btnPayProcessServers.TabIndex = 1;
            this.btnPayProcessServers.Text = "Pay Process Server";
            this.btnPayProcessServers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPayProcessServers.ThemeName = "Windows7";
            this.btnPayProcessServers.Click += new System.EventHandler(this.btnPayProcessServers_Click);
            // 
            // btnApplyPayments
            // 
            this.btnApplyPayments.Image = global::MelviDex.Properties.Resources.payment_icon1;
            this.btnApplyPayments.Location = new System.Drawing.Point(18, 12);
            this.btnApplyPayments.Name = "btnApplyPayments";
            this.btnApplyPayments.Size = new System.Drawing.Size(176, 49);
            this.btnApplyPayments.TabIndex = 0;
            this.btnApplyPayments.Text = "Apply Client Payments";
            this.btnApplyPayments.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApplyPayments.ThemeName = "Windows7";
            this.btnApplyPayments.Click += new System.EventHandler(this.btnApplyPayments_Click);
            // 
            // btnPastDue
            // 
            this.btnPastDue.Image = global::MelviDex.Properties.Resources.pastdue;
            this.btnPastDue.Location = new System.Drawing.Point(214, 136);
            this.btnPastDue.Name = "btnPastDue";
            this.btnPastDue.Size = new System.Drawing.Size(175, 49);
            this.btnPastDue.TabIndex = 7;
            this.btnPastDue.Text = "<html>Invoice Statement<br />Client Billing Report</html>";
            this.btnPastDue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPastDue.ThemeName = "Windows7";
            this.btnPastDue.Click += new System.EventHandler(this.btnPastDue_Click);
            // 
            // btnUnpaidServer
            // 
            this.btnUnpaidServer.Image = global::MelviDex.Properties.Resources.paycheck;
            this.btnUnpaidServer.Location = new System.Drawing.Point(214, 74);
            this.btnUnpaidServer.Name = "btnUnpaidServer";
            this.btnUnpaidServer.Size = new System.Drawing.Size(175, 49);
            this.btnUnpaidServer.TabIndex = 6;
            this.btnUnpaidServer.Text = "Unpaid Server Report";
            this.btnUnpaidServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUnpaidServer.ThemeName = "Windows7";
            this.btnUnpaidServer.Click += new System.EventHandler(this.btnUnpaidServer_Click);
            // 
            // btnUnpaidInvoice
            // 
            this.btnUnpaidInvoice.Image = global::MelviDex.Properties.Resources.Invoice;
            this.btnUnpaidInvoice.Location = new System.Drawing.Point(213, 12);
            this.btnUnpaidInvoice.Name = "btnUnpaidInvoice";
            this.btnUnpaidInvoice.Size = new System.Drawing.Size(176, 49);
            this.btnUnpaidInvoice.TabIndex = 4;
            this.btnUnpaidInvoice.Text = "Unpaid Invoice Report";
            this.btnUnpaidInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUnpaidInvoice.ThemeName = "Windows7";
            this.btnUnpaidInvoice.Click += new System.EventHandler(this.btnUnpaidInvoice_Click);
            // 
            // btnCashReceipt
            // 
            this.btnCashReceipt.Image = global::MelviDex.Properties.Resources.cashreceipt1;
            this.btnCashReceipt.Location = new System.Drawing.Point(18, 136);
            this.btnCashReceipt.Name = "btnCashReceipt";
            this.btnCashReceipt.Size = new System.Drawing.Size(176, 49);
            this.btnCashReceipt.TabIndex = 5;
            this.btnCashReceipt.Text = "Cash Receipt Report";
            this.btnCashReceipt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCashReceipt.ThemeName = "Windows7";
            this.btnCashReceipt.Click += new System.EventHandler(this.btnCashReceipt_Click);
            // 
            // FrmAccountingMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(607, 293);
            this.Controls.Add(this.btnCashReceipt);
            this.Controls.Add(this.btnUnpaidServer);
            this.Controls.Add(this.btnUnpaidInvoice);
            this.Controls.Add(this.btnPastDue);
            this.Controls.Add(this.btnVoidServerPayment);
            this.Controls.Add(this.btnVoidPayments);
            this.Controls.Add(this.btnCloseMenu);
            this.Controls.Add(this.btnPayProcessServers);
            this.Controls.Add(this.btnApplyPayments);
            this.Name = "FrmAccountingMenu";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Accounting Menu";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmAccountingMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnVoidServerPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVoidPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPayProcessServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPastDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnpaidServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnpaidInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCashReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
