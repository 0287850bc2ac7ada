/*
 * Shows a maintenance menu whose buttons each hide the menu, open one maintenance form modally,
 * and bring the menu back when that form closes. When the form loads, each button's Enabled flag
 * is set by looking up an activity code in the signed-in user's activity list through
 * ActivityTest. InitializeComponent, called from the constructor, creates the buttons, places most
 * of them in four group boxes, and wires every Click handler and the Load handler. Some handler
 * names do not match the buttons they serve. The close button only sets DialogResult, which ends
 * the menu when it was opened with ShowDialog.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using MelviDex.Scanning;
using Telerik.WinControls.Themes;

#endregion

namespace MelviDex.Maintenance
{
    /// <summary>
    /// Maintenance menu. Each button opens one maintenance screen as a modal dialog and is enabled
    /// only when the current user holds the access code checked in FrmMenuMaintenanceLoad.
    /// </summary>
    public class FrmMenuMaintenance : QuataVo
    {
        #region Declarations

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Created first in InitializeComponent. Every control below picks it up through the
        /// ThemeName string "Windows7".
        /// </summary>
        Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadButton btnClientMaintenance;
        private Telerik.WinControls.UI.RadButton btnContactMaintenance;
        private Telerik.WinControls.UI.RadButton btnSystemMaintenance;
        private Telerik.WinControls.UI.RadButton btnProcessServerMaintenance;
        private Telerik.WinControls.UI.RadButton btnLookup;
        /// <summary>
        /// Created with Visible false and added straight to the form, outside the group boxes. The
        /// load handler still sets its Enabled flag, which only shows if the button is made
        /// visible.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnUserMaintenance;
        /// <summary>
        /// The load handler never touches this button, so it keeps its default Enabled value and
        /// has no access check.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnCloseMaintenance;
        private Telerik.WinControls.UI.RadButton btnRoleMaintenance;
        /// <summary>
        /// Wired to BtnProcessTypeMaintClick, not to the similarly named
        /// BtnProcessTypeMaintenanceClick.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnProcessType;
        private Telerik.WinControls.UI.RadButton btnCourtMaintenance;
        /// <summary>
        /// Like btnUserMaintenance, this button is hidden and sits on the form itself rather than
        /// in a group box.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnState;
        private Telerik.WinControls.UI.RadButton btnWorkOrderAttributeMaintenance;
        private Telerik.WinControls.UI.RadButton btnDocumentType;
        private Telerik.WinControls.UI.RadButton btnProcessServerMapping;
        private Telerik.WinControls.UI.RadButton btnChargePaymentMaintenance;
        private Telerik.WinControls.UI.RadButton btnClientChargeMaintenance;
        private Telerik.WinControls.UI.RadButton btnProcessServerPaymentMaintenance;
        /// <summary>
        /// The group boxes hold every button except close, state and user: box 3 holds client
        /// items, box 2 process server items, box 4 system items and box 1 the table lists.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadButton btnPaymentType;
        private Telerik.WinControls.UI.RadButton cmdWorkOrderServeAttribute;
        private Telerik.WinControls.UI.RadButton btnEmailSetups;
        #endregion

        #region Constructors

        public FrmMenuMaintenance()
        {
            // Must run before anything reads the button fields, which are null until it creates
            // them. The Load handler depends on this, because it runs later and sets Enabled on
            // each button.
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Every opener follows the same pattern. The menu hides while the child dialog is open.
        /// The using block disposes the child, because a form closed after ShowDialog is not
        /// disposed automatically. The finally block shows the menu again even if the child throws,
        /// so the menu never stays hidden.
        /// </summary>
        private void BtnClientMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                // Hide sits inside the try, before the child is constructed, so a child
                // constructor that throws still reaches Show in the finally block.
                Hide();
                using (FrmMaintClientList frmClientNewSearch = new FrmMaintClientList())
                {
                    // Blocks until the child closes. The DialogResult it returns is ignored here.
                    frmClientNewSearch.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnContactMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Gated by the same ACCESS-MT-CLIENT right as the client button.
                using (FrmMaintContactList frmContactSearch = new FrmMaintContactList())
                {
                    frmContactSearch.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns OK to the caller of
        /// ShowDialog.
        /// </summary>
        private void BtnCloseMaintenanceClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void BtnBatchScanClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Follows the same hide, dispose and show pattern as the button handlers, and
                // opens the batch scan form.
                using (FrmScanBatch frmIndexScan = new FrmScanBatch())
                {
                    frmIndexScan.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnBatchFileImportClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // The variable shares its name with the one in the scan handler but holds a file
                // batch form. Each using block owns and disposes its own instance.
                using (FrmFileBatch frmIndexScan = new FrmFileBatch())
                {
                    frmIndexScan.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Opens the company settings screen behind btnSystemMaintenance.
        /// </summary>
        private void BtnSystemMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // The variable name aside, this opens the company settings form, FrmMaintCompany.
                using (FrmMaintCompany frmHouseKeepingMenu = new FrmMaintCompany())
                {
                    frmHouseKeepingMenu.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// This handler is wired to btnLookup and opens the lookup list, despite its name. The
        /// process type list opens from BtnProcessTypeMaintClick.
        /// </summary>
        private void BtnProcessTypeMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                using (FrmMaintLookupList frmLookupList = new FrmMaintLookupList())
                {
                    frmLookupList.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnUserMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();

                // Its button is hidden, so this handler runs only if btnUserMaintenance is made
                // visible.
                using (FrmMaintUserList frmUserList = new FrmMaintUserList())
                {
                    frmUserList.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnRoleMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Opens the role detail form directly, with no role passed to it, instead of
                // opening a list first.
                using (FrmMaintRoleDetail frmRoleNewDetail = new FrmMaintRoleDetail())
                {
                    frmRoleNewDetail.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Opens the process server / office user list behind btnProcessServerMaintenance.
        /// </summary>
        private void BtnProcessServerMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                using (FrmMainUserProfileList frmProcessServerList = new FrmMainUserProfileList())
                {
                    frmProcessServerList.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnProcessTypeMaintClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Reached from btnProcessType.
                using (FrmMaintProcessTypeList frmProcessType = new FrmMaintProcessTypeList())
                {
                    frmProcessType.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnCourtMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Gated by ACCESS-MT-COURT.
                using (FrmMaintCourtList frmCourtList = new FrmMaintCourtList())
                {
                    frmCourtList.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnStateClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Reached only from the hidden btnState button.
                using (FrmMaintStateList frmStateList = new FrmMaintStateList())
                {
                    frmStateList.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnWorkOrderAttributeMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // This list and the serve attribute list further down are separate forms that
                // share one access right.
                using (FrmMaintWorkOrderAttributeList frmMaintWorkOrderAttributeList = new FrmMaintWorkOrderAttributeList())
                {
                    frmMaintWorkOrderAttributeList.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnDocumentTypeClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                using (FrmMaintDocumentTypeList frmMaintDocumentTypeList = new FrmMaintDocumentTypeList())
                {
                    frmMaintDocumentTypeList.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Rights are read once, when the form loads, so a change to the user's rights takes effect
        /// only the next time the menu opens. Several buttons share one right: client and contact
        /// share ACCESS-MT-CLIENT, company settings and email formats share ACCESS-MT-SYSTEM, both
        /// work order attribute lists share ACCESS-MT-WOATTRIBUTES, and the four charge and payment
        /// buttons share MAINT-VIEW-CHARGEPAYMENT.
        /// </summary>
        private void FrmMenuMaintenanceLoad(object sender, EventArgs e)
        {
            // Each call searches the activity list again, so a code shared by several buttons is
            // looked up once per button.
            btnClientMaintenance          .Enabled = ActivityTest("ACCESS-MT-CLIENT");
            btnContactMaintenance         .Enabled = ActivityTest("ACCESS-MT-CLIENT");

            btnCourtMaintenance           .Enabled = ActivityTest("ACCESS-MT-COURT");
            btnDocumentType               .Enabled = ActivityTest("ACCESS-MT-DOCUMENT");
            btnLookup                     .Enabled = ActivityTest("ACCESS-MT-LOOKUP");
            btnProcessServerMaintenance   .Enabled = ActivityTest("ACCESS-MT-PROCESSSERVER");
            btnProcessType                .Enabled = ActivityTest("ACCESS-MT-PROCESSTYPE");
            btnRoleMaintenance            .Enabled = ActivityTest("ACCESS-MT-ROLE");
            // btnState, like btnUserMaintenance, is hidden, so the result set here does not show.
            btnState                      .Enabled = ActivityTest("ACCESS-MT-STATE");
            btnSystemMaintenance          .Enabled = ActivityTest("ACCESS-MT-SYSTEM");
            btnEmailSetups                .Enabled = ActivityTest("ACCESS-MT-SYSTEM");

            btnUserMaintenance            .Enabled = ActivityTest("ACCESS-MT-USERS");
            btnWorkOrderAttributeMaintenance.Enabled = ActivityTest("ACCESS-MT-WOATTRIBUTES");
            cmdWorkOrderServeAttribute    .Enabled = ActivityTest("ACCESS-MT-WOATTRIBUTES");
            // ACCESS-MT-PSMAP gates only the location mapping button.
            btnProcessServerMapping.Enabled = ActivityTest("ACCESS-MT-PSMAP");

            // The charge type, client charge, process server payment and payment type buttons all
            // depend on this one code, so a user who has it gets all four.
            btnChargePaymentMaintenance.Enabled = ActivityTest("MAINT-VIEW-CHARGEPAYMENT");
            btnClientChargeMaintenance.Enabled = ActivityTest("MAINT-VIEW-CHARGEPAYMENT");
            btnProcessServerPaymentMaintenance.Enabled = ActivityTest("MAINT-VIEW-CHARGEPAYMENT");
            btnPaymentType.Enabled = ActivityTest("MAINT-VIEW-CHARGEPAYMENT");
        }

        /// <summary>
        /// Grants an activity when any entry in the signed-in user's activity list has an
        /// ActivityCode equal to pActivityType. An empty list or no match returns false, which
        /// leaves the button disabled. The code string must match exactly, so renaming a code here
        /// or in the role data silently breaks the link.
        /// </summary>
        private bool ActivityTest(string pActivityType)
        {
            //Check To See if the current user has rights to this activity
            if (MbApplication.MUserActivity.Find(s => s.ActivityCode.Equals(pActivityType)) != null)
            {
                // Find stops at the first matching entry, so duplicate activity codes in the list
                // do not change the result.
                return true;
            }
            // Reached when no entry matches, including when the list is empty.
            return false;
        }

        private void BtnProcessServerMappingClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Opens the process server location mapping list. The variable name is shared with
                // the process server handler but holds a different form.
                using (FrmMaintPsMapList frmProcessServerList = new FrmMaintPsMapList())
                {
                    frmProcessServerList.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnChargePaymentMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Opens the list of charge types. Charges themselves open through the two
                // mode-based handlers below.
                using (FrmMaintChargeTypeList frm = new FrmMaintChargeTypeList())
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// Client charges and process server payments (below) use the same list form; only the mode
        /// passed in tells them apart.
        /// </summary>
        private void BtnClientChargeMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // ChargeFormMode.Client makes the shared charge list work on client charges.
                using (FrmMaintChargeList frm = new FrmMaintChargeList(FrmMaintChargeList.ChargeFormMode.Client))
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void BtnProcessServerPaymentMaintenanceClick(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // ChargeFormMode.Processserver makes the same list form work on process server
                // payments.
                using (FrmMaintChargeList frm = new FrmMaintChargeList(FrmMaintChargeList.ChargeFormMode.Processserver))
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }
        #endregion

        /// <summary>
        /// This handler is wired to btnPaymentType.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Opens the payment type list. It is gated by the charge and payment right, not by
                // a right of its own.
                using (FrmMaintPaymentTypeList frm = new FrmMaintPaymentTypeList())
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void cmdWorkOrderServeAttribute_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Opens the serve attribute list, gated by ACCESS-MT-WOATTRIBUTES like the work
                // order attribute list.
                using (FrmMaintWorkOrderServeAttributeList frm = new FrmMaintWorkOrderServeAttributeList())
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        private void btnEmailSetups_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // The form type name starts with a lowercase f and is used as it stands. It is
                // gated by ACCESS-MT-SYSTEM along with company settings.
                using (frmMaintEmailMessageFormat frm = new frmMaintEmailMessageFormat())
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                Show();
            }
        }

        #region Override Methods

        /// <summary>
        /// components is disposed only on an explicit Dispose call; the base form then releases its
        /// own child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs on both the explicit and the finalizer path, after components has been handled.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Builds the controls, their placement and their Click wiring. A handler is tied to its
        /// button only through the += lines here, not by its name. Locations of buttons inside a
        /// group box are relative to that box.
        /// </summary>
        private void InitializeComponent()
        {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.btnProcessServerPaymentMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnClientChargeMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnChargePaymentMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnProcessServerMapping = new Telerik.WinControls.UI.RadButton();
            this.btnProcessType = new Telerik.WinControls.UI.RadButton();
            this.btnLookup = new Telerik.WinControls.UI.RadButton();
            this.btnDocumentType = new Telerik.WinControls.UI.RadButton();
            this.btnWorkOrderAttributeMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnState = new Telerik.WinControls.UI.RadButton();
            this.btnCourtMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnRoleMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnCloseMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnUserMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnProcessServerMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnSystemMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnContactMaintenance = new Telerik.WinControls.UI.RadButton();
            this.btnClientMaintenance = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.cmdWorkOrderServeAttribute = new Telerik.WinControls.UI.RadButton();
            this.btnPaymentType = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnEmailSetups = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcessServerPaymentMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClientChargeMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChargePaymentMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcessServerMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcessType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDocumentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkOrderAttributeMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCourtMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRoleMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUserMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcessServerMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSystemMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContactMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClientMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdWorkOrderServeAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmailSetups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnProcessServerPaymentMaintenance
            // 
            this.btnProcessServerPaymentMaintenance.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnProcessServerPaymentMaintenance.Location = new System.Drawing.Point(10, 73);
            this.btnProcessServerPaymentMaintenance.Name = "btnProcessServerPaymentMaintenance";
            this.btnProcessServerPaymentMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnProcessServerPaymentMaintenance.TabIndex = 1;
            this.btnProcessServerPaymentMaintenance.Text = "<html><p>Process Server Payment </p><p>Maintenance</p></html>";
            this.btnProcessServerPaymentMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcessServerPaymentMaintenance.TextWrap = true;
            this.btnProcessServerPaymentMaintenance.ThemeName = "Windows7";
            this.btnProcessServerPaymentMaintenance.Click += new System.EventHandler(this.BtnProcessServerPaymentMaintenanceClick);
            // 
            // btnClientChargeMaintenance
            // 
            this.btnClientChargeMaintenance.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnClientChargeMaintenance.Location = new System.Drawing.Point(11, 125);
            this.btnClientChargeMaintenance.Name = "btnClientChargeMaintenance";
            this.btnClientChargeMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnClientChargeMaintenance.TabIndex = 2;
            this.btnClientChargeMaintenance.Text = "Client Charge Maintenance";
            this.btnClientChargeMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClientChargeMaintenance.TextWrap = true;
            this.btnClientChargeMaintenance.ThemeName = "Windows7";
            this.btnClientChargeMaintenance.Click += new System.EventHandler(this.BtnClientChargeMaintenanceClick);
            // 
            // btnChargePaymentMaintenance
            // 
            this.btnChargePaymentMaintenance.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnChargePaymentMaintenance.Location = new System.Drawing.Point(14, 21);
            this.btnChargePaymentMaintenance.Name = "btnChargePaymentMaintenance";
            this.btnChargePaymentMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnChargePaymentMaintenance.TabIndex = 0;
            this.btnChargePaymentMaintenance.Text = "Charge Type Maintenance";
            this.btnChargePaymentMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnChargePaymentMaintenance.TextWrap = true;
            this.btnChargePaymentMaintenance.ThemeName = "Windows7";
            this.btnChargePaymentMaintenance.Click += new System.EventHandler(this.BtnChargePaymentMaintenanceClick);
            // 
            // btnProcessServerMapping
            // 
            this.btnProcessServerMapping.Image = global::MelviDex.Properties.Resources.IssueTracking_32x32;
            this.btnProcessServerMapping.Location = new System.Drawing.Point(10, 125);
            this.btnProcessServerMapping.Name = "btnProcessServerMapping";
            this.btnProcessServerMapping.Size = new System.Drawing.Size(202, 46);
            this.btnProcessServerMapping.TabIndex = 2;
            this.btnProcessServerMapping.Text = "<html><p>Process Server Location</p><p>Mapping Maintenance</p></html>";
            this.btnProcessServerMapping.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcessServerMapping.TextWrap = true;
            this.btnProcessServerMapping.ThemeName = "Windows7";
            this.btnProcessServerMapping.Click += new System.EventHandler(this.BtnProcessServerMappingClick);
            // 
            // btnProcessType
            // 
            this.btnProcessType.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnProcessType.Location = new System.Drawing.Point(238, 73);
            this.btnProcessType.Name = "btnProcessType";
            this.btnProcessType.Size = new System.Drawing.Size(202, 46);
            this.btnProcessType.TabIndex = 5;
            this.btnProcessType.Text = "Process Type Maintenance";
            this.btnProcessType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcessType.ThemeName = "Windows7";
            this.btnProcessType.Click += new System.EventHandler(this.BtnProcessTypeMaintClick);
            // 
            // btnLookup
            // 
            this.btnLookup.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnLookup.Location = new System.Drawing.Point(14, 177);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(202, 46);
            this.btnLookup.TabIndex = 3;
            this.btnLookup.Text = "Look Up Maintenance";
            this.btnLookup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLookup.ThemeName = "Windows7";
            this.btnLookup.Click += new System.EventHandler(this.BtnProcessTypeMaintenanceClick);
            // 
            // btnDocumentType
            // 
            this.btnDocumentType.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnDocumentType.Location = new System.Drawing.Point(14, 125);
            this.btnDocumentType.Name = "btnDocumentType";
            this.btnDocumentType.Size = new System.Drawing.Size(202, 46);
            this.btnDocumentType.TabIndex = 2;
            this.btnDocumentType.Text = "<html>Scanner / Document Type<br />Maintenance</html>";
            this.btnDocumentType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDocumentType.ThemeName = "Windows7";
            this.btnDocumentType.Click += new System.EventHandler(this.BtnDocumentTypeClick);
            // 
            // btnWorkOrderAttributeMaintenance
            // 
            this.btnWorkOrderAttributeMaintenance.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnWorkOrderAttributeMaintenance.Location = new System.Drawing.Point(238, 125);
            this.btnWorkOrderAttributeMaintenance.Name = "btnWorkOrderAttributeMaintenance";
            this.btnWorkOrderAttributeMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnWorkOrderAttributeMaintenance.TabIndex = 7;
            this.btnWorkOrderAttributeMaintenance.Text = "Work Order Attribute Maint.";
            this.btnWorkOrderAttributeMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWorkOrderAttributeMaintenance.ThemeName = "Windows7";
            this.btnWorkOrderAttributeMaintenance.Click += new System.EventHandler(this.BtnWorkOrderAttributeMaintenanceClick);
            // 
            // btnState
            // 
            this.btnState.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnState.Location = new System.Drawing.Point(479, 285);
            this.btnState.Name = "btnState";
            this.btnState.Size = new System.Drawing.Size(202, 46);
            this.btnState.TabIndex = 6;
            this.btnState.Text = "State Maintenance";
            this.btnState.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnState.ThemeName = "Windows7";
            this.btnState.Visible = false;
            this.btnState.Click += new System.EventHandler(this.BtnStateClick);
            // 
            // btnCourtMaintenance
            // 
            this.btnCourtMaintenance.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnCourtMaintenance.Location = new System.Drawing.Point(14, 73);
            this.btnCourtMaintenance.Name = "btnCourtMaintenance";
            this.btnCourtMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnCourtMaintenance.TabIndex = 1;
            this.btnCourtMaintenance.Text = "Court Maintenance";
            this.btnCourtMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCourtMaintenance.ThemeName = "Windows7";
            this.btnCourtMaintenance.Click += new System.EventHandler(this.BtnCourtMaintenanceClick);
            // 
            // btnRoleMaintenance
            // 
            this.btnRoleMaintenance.Image = global::MelviDex.Properties.Resources.UserPermission_32x32;
            this.btnRoleMaintenance.Location = new System.Drawing.Point(11, 24);
            this.btnRoleMaintenance.Name = "btnRoleMaintenance";
            this.btnRoleMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnRoleMaintenance.TabIndex = 1;
            this.btnRoleMaintenance.Text = "<html>Role Access Rights <br />Maintenance</html>";
            this.btnRoleMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRoleMaintenance.ThemeName = "Windows7";
            this.btnRoleMaintenance.Click += new System.EventHandler(this.BtnRoleMaintenanceClick);
            // 
            // btnCloseMaintenance
            // 
            this.btnCloseMaintenance.Image = global::MelviDex.Properties.Resources.LeftArrowLong_Blue_32x42_72;
            this.btnCloseMaintenance.Location = new System.Drawing.Point(532, 395);
            this.btnCloseMaintenance.Name = "btnCloseMaintenance";
            this.btnCloseMaintenance.Size = new System.Drawing.Size(158, 52);
            this.btnCloseMaintenance.TabIndex = 0;
            this.btnCloseMaintenance.Text = "Close Maintenance";
            this.btnCloseMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseMaintenance.ThemeName = "Windows7";
            this.btnCloseMaintenance.Click += new System.EventHandler(this.BtnCloseMaintenanceClick);
            // 
            // btnUserMaintenance
            // 
            this.btnUserMaintenance.Image = global::MelviDex.Properties.Resources.Users;
            this.btnUserMaintenance.Location = new System.Drawing.Point(479, 233);
            this.btnUserMaintenance.Name = "btnUserMaintenance";
            this.btnUserMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnUserMaintenance.TabIndex = 0;
            this.btnUserMaintenance.Text = "User Role Maintenance";
            this.btnUserMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserMaintenance.ThemeName = "Windows7";
            this.btnUserMaintenance.Visible = false;
            this.btnUserMaintenance.Click += new System.EventHandler(this.BtnUserMaintenanceClick);
            // 
            // btnProcessServerMaintenance
            // 
            this.btnProcessServerMaintenance.Image = global::MelviDex.Properties.Resources.user1;
            this.btnProcessServerMaintenance.Location = new System.Drawing.Point(10, 21);
            this.btnProcessServerMaintenance.Name = "btnProcessServerMaintenance";
            this.btnProcessServerMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnProcessServerMaintenance.TabIndex = 0;
            this.btnProcessServerMaintenance.Text = "<html>Process Server / <br />Office User Maintenance</html>";
            this.btnProcessServerMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcessServerMaintenance.ThemeName = "Windows7";
            this.btnProcessServerMaintenance.Click += new System.EventHandler(this.BtnProcessServerMaintenanceClick);
            // 
            // btnSystemMaintenance
            // 
            this.btnSystemMaintenance.Image = global::MelviDex.Properties.Resources.settings_32;
            this.btnSystemMaintenance.Location = new System.Drawing.Point(11, 76);
            this.btnSystemMaintenance.Name = "btnSystemMaintenance";
            this.btnSystemMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnSystemMaintenance.TabIndex = 2;
            this.btnSystemMaintenance.Text = "Company Settings";
            this.btnSystemMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSystemMaintenance.ThemeName = "Windows7";
            this.btnSystemMaintenance.Click += new System.EventHandler(this.BtnSystemMaintenanceClick);
            // 
            // btnContactMaintenance
            // 
            this.btnContactMaintenance.Image = global::MelviDex.Properties.Resources.business_card;
            this.btnContactMaintenance.Location = new System.Drawing.Point(11, 73);
            this.btnContactMaintenance.Name = "btnContactMaintenance";
            this.btnContactMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnContactMaintenance.TabIndex = 1;
            this.btnContactMaintenance.Text = "Contact Maintenance";
            this.btnContactMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnContactMaintenance.ThemeName = "Windows7";
            this.btnContactMaintenance.Click += new System.EventHandler(this.BtnContactMaintenanceClick);
            // 
            // btnClientMaintenance
            // 
            this.btnClientMaintenance.Image = global::MelviDex.Properties.Resources.business_card;
            this.btnClientMaintenance.Location = new System.Drawing.Point(11, 21);
            this.btnClientMaintenance.Name = "btnClientMaintenance";
            this.btnClientMaintenance.Size = new System.Drawing.Size(202, 46);
            this.btnClientMaintenance.TabIndex = 0;
            this.btnClientMaintenance.Text = "Client Maintenance";
            this.btnClientMaintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClientMaintenance.ThemeName = "Windows7";
            this.btnClientMaintenance.Click += new System.EventHandler(this.BtnClientMaintenanceClick);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.cmdWorkOrderServeAttribute);
            this.radGroupBox1.Controls.Add(this.btnPaymentType);
            this.radGroupBox1.Controls.Add(this.btnWorkOrderAttributeMaintenance);
            this.radGroupBox1.Controls.Add(this.btnProcessType);
            this.radGroupBox1.Controls.Add(this.btnChargePaymentMaintenance);
            this.radGroupBox1.Controls.Add(this.btnLookup);
            this.radGroupBox1.Controls.Add(this.btnDocumentType);
            this.radGroupBox1.Controls.Add(this.btnCourtMaintenance);
            this.radGroupBox1.HeaderText = "Table Maintenance";
            this.radGroupBox1.Location = new System.Drawing.Point(12, 212);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(450, 235);
            this.radGroupBox1.TabIndex = 17;
            this.radGroupBox1.Text = "Table Maintenance";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // cmdWorkOrderServeAttribute
            // 
            this.cmdWorkOrderServeAttribute.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.cmdWorkOrderServeAttribute.Location = new System.Drawing.Point(238, 177);
            this.cmdWorkOrderServeAttribute.Name = "cmdWorkOrderServeAttribute";
            this.cmdWorkOrderServeAttribute.Size = new System.Drawing.Size(202, 46);
            this.cmdWorkOrderServeAttribute.TabIndex = 8;
            this.cmdWorkOrderServeAttribute.Text = "Work Order Serve Attribute Maint.";
            this.cmdWorkOrderServeAttribute.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdWorkOrderServeAttribute.TextWrap = true;
            this.cmdWorkOrderServeAttribute.ThemeName = "Windows7";
            this.cmdWorkOrderServeAttribute.Click += new System.EventHandler(this.cmdWorkOrderServeAttribute_Click);
            // 
            // btnPaymentType
            // 
            this.btnPaymentType.Image = global::MelviDex.Properties.Resources.bulleted_list_options;
            this.btnPaymentType.Location = new System.Drawing.Point(238, 21);
            this.btnPaymentType.Name = "btnPaymentType";
            this.btnPaymentType.Size = new System.Drawing.Size(202, 46);
            this.btnPaymentType.TabIndex = 4;
            this.btnPaymentType.Text = "Payment Type Maintenance";
            this.btnPaymentType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPaymentType.ThemeName = "Windows7";
            this.btnPaymentType.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.btnProcessServerMaintenance);
            this.radGroupBox2.Controls.Add(this.btnProcessServerPaymentMaintenance);
            this.radGroupBox2.Controls.Add(this.btnProcessServerMapping);
            this.radGroupBox2.HeaderText = "Process Server Maintenance";
            this.radGroupBox2.Location = new System.Drawing.Point(240, 12);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(222, 182);
            this.radGroupBox2.TabIndex = 18;
            this.radGroupBox2.Text = "Process Server Maintenance";
            this.radGroupBox2.ThemeName = "Windows7";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.btnClientMaintenance);
            this.radGroupBox3.Controls.Add(this.btnContactMaintenance);
            this.radGroupBox3.Controls.Add(this.btnClientChargeMaintenance);
            this.radGroupBox3.HeaderText = "Lawfirm Maintenance";
            this.radGroupBox3.Location = new System.Drawing.Point(12, 12);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(222, 182);
            this.radGroupBox3.TabIndex = 19;
            this.radGroupBox3.Text = "Lawfirm Maintenance";
            this.radGroupBox3.ThemeName = "Windows7";
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.btnEmailSetups);
            this.radGroupBox4.Controls.Add(this.btnRoleMaintenance);
            this.radGroupBox4.Controls.Add(this.btnSystemMaintenance);
            this.radGroupBox4.HeaderText = "System Maintenance";
            this.radGroupBox4.Location = new System.Drawing.Point(468, 9);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(222, 185);
            this.radGroupBox4.TabIndex = 20;
            this.radGroupBox4.Text = "System Maintenance";
            this.radGroupBox4.ThemeName = "Windows7";
            // 
            // btnEmailSetups
            // 
            this.btnEmailSetups.Image = global::MelviDex.Properties.Resources.SendEmail_32x;
            this.btnEmailSetups.Location = new System.Drawing.Point(11, 128);
            this.btnEmailSetups.Name = "btnEmailSetups";
            this.btnEmailSetups.Size = new System.Drawing.Size(202, 46);
            this.btnEmailSetups.TabIndex = 3;
            this.btnEmailSetups.Text = "Email Message Formats";
            this.btnEmailSetups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEmailSetups.ThemeName = "Windows7";
            this.btnEmailSetups.Click += new System.EventHandler(this.btnEmailSetups_Click);
            // 
            // FrmMenuMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(712, 457);
            this.Controls.Add(this.btnUserMaintenance);
            this.Controls.Add(this.radGroupBox4);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.btnState);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.btnCloseMaintenance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmMenuMaintenance";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintenance Menu";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmMenuMaintenanceLoad);
            ((System.ComponentModel.ISupportInitialize)(this.btnProcessServerPaymentMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClientChargeMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChargePaymentMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcessServerMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcessType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDocumentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkOrderAttributeMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCourtMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRoleMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUserMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcessServerMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSystemMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContactMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClientMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdWorkOrderServeAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEmailSetups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
