/*
 * A Telerik WinForms dialog that loads, shows, edits and saves one work order serve attribute
 * record, which holds a name, a display-to-client flag and an active flag. The form's state (new,
 * edit, read-only, no access) is kept in _mFormState. ConfigureForm checks the user's activity
 * codes for each state and falls back to a lower state when a right is missing. Values move
 * between the controls and _mInstance through UpdateFormFieldsFromInstance and
 * UpdateInstanceFromFromFields. Text and toggle events set a dirty flag, which decides whether
 * Save, Save and Close, and the closing prompt do anything. SaveRecord validates the form, asks
 * before renaming an attribute that has history links, and passes the instance to the maintenance
 * service by reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using RenneTro.ProcessOrganizer.LorriTia;

namespace MelviDex.Maintenance
{
    public class FrmMaintWorkOrderServeAttributeDetail : QuataVo
    {
        #region Class Variable Definitions

        /// <summary>
        /// Current form state. It decides which fields are enabled, whether edits mark the form
        /// dirty, and whether SaveRecord goes ahead.
        /// </summary>
        private MbFormState _mFormState;
        /// <summary>
        /// Used in message box texts; it is uppercased in the message box titles.
        /// </summary>
        private readonly string _mObjectType = "Work Order Serve Attribute";
        /// <summary>
        /// Record bound to the form. It is replaced by the lookup result on load, by an empty
        /// object on clear, and by the service's returned object after a save through ref.
        /// </summary>
        private WOServeAttribute _mInstance;
        /// <summary>
        /// Lookup client that reads the record and checks history links; it is built from the
        /// current user's credentials.
        /// </summary>
        private readonly RalsaRex _mbLookup;
        /// <summary>
        /// Maintenance client used only by SaveRecord.
        /// </summary>
        private readonly MbMaintenance _mbMaintenance;   
        /// <summary>
        /// Set by text or toggle changes made in the new or edit state, and reset by MarkFormClean.
        /// </summary>
        private bool _mFormIsDirty;

        #endregion

        #region Constructor

        public FrmMaintWorkOrderServeAttributeDetail()
        {
            // Must run first, because the shortcut lines below use the command buttons it creates.
            InitializeComponent();
            // Both clients take the same user name, password, client id and server URI, so
            // MbApplication.MUser must already be set when the form is built.
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                               MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                               MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            // Shift+Ctrl+S keeps this shortcut apart from Save's Ctrl+S, although both tooltips
            // read "Ctrl-s".
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
        }

        #endregion

        #region Local Methods

        #region Public Methods

        /// <summary>
        /// Loads a work order serve attribute record into the form.
        /// </summary>
        /// <param name="pInstanceId">The Serve Attribute Id being loaded</param>
        /// <returns>True if loaded; false otherwise</returns>
        public bool LoadRecord(int pInstanceId)
        {
            // Returns false if the lookup throws or returns null; in those cases the form is left
            // as it was.
            var bSuccess = true;

            try
            {
                _mInstance = _mbLookup.GetWorkOrderServeAttribute(pInstanceId);

                if (_mInstance == null)
                {
                    bSuccess = false;
                }

                if (bSuccess)
                {
                    // Read-only is the starting state. Without the view right it falls to no
                    // access and clears the form, yet this method still returns true.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    // Setting the controls fires change events, but MarkFormAsDirty ignores them
                    // in the read-only state. MarkFormClean then hides the Modified label.
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }
            catch
            {
                bSuccess = false;
            }

            return bSuccess;
        }

        #endregion

        #region Event Handlers

        private void FrmMaintWorkOrderServeAttributeDetailLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }

            // Installs the custom text provider for RadMessageBox buttons before any message box
            // can be shown.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            // See if we need to configure this form.
            if (_mFormState == MbFormState.NewRecord)
            {
                // Only the new-record state is configured here; loaded records are configured
                // inside LoadRecord.
                ConfigureForm(_mFormState);
            }
        }

        #endregion

        #region GUI Control Methods

        /// <summary>
        /// Close stays enabled both here and in DisableFields, so a read-only or no-access user can
        /// still leave. Neither method touches the Edit button.
        /// </summary>
        private void EnableFields()
        {
            chkDisplayToClients.Enabled = true;
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
        }

        private void DisableFields()
        {
            chkDisplayToClients.Enabled = false;
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            cmdClose.Enabled = true;
        }

        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblName);
        }

        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtName, lblName);
        }

        /// <summary>
        /// Text that is empty after trimming, such as "  ", turns "Attribute Name:" into "Attribute
        /// Name:*" in red. The EndsWith check stops a second asterisk from being added on repeated
        /// failed saves. Any other text removes the mark.
        /// </summary>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text += "*";
                }

                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        /// <summary>
        /// Same marking rule for drop-down lists, where a SelectedIndex of -1 means nothing is
        /// selected.
        /// </summary>
        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            if (pddlToCheck.SelectedIndex == -1)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text += "*";
                }

                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Removes every asterisk in the label, not only a trailing one, and resets the colour
            // to black.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = Color.Black;
        }

        /// <summary>
        /// Clears the form and displays the default serve attribute fields.
        /// </summary>
        private void ClearForm()
        {
            // Replaces the instance with a default one and then shows its values, so the controls
            // show a blank record.
            _mInstance = new WOServeAttribute();
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// The only rule is a name that is not blank; the checkbox values are always accepted.
        /// </summary>
        private bool ValidateForSave()
        {
            var bSuccess = true;

            if (txtName.Text.Trim().Length == 0)
            {
                bSuccess = false;
            }

            return bSuccess;
        }

        #endregion

        #region Form Management Methods

        /// <summary>
        /// Configures the form for a specified state (i.e., add, edit, display).
        /// </summary>
        /// <param name="pFormStateToSet">The form state</param>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            // Each block checks one activity code. When it is missing, the block sets a lower
            // state and calls this method again, so the fallbacks run edit, then read-only, then
            // no access. The outer parameter does not change, so later blocks do not run a second
            // time.
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                // see if the user has permissions to add a new object of this type.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-WA") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to create a new " + _mObjectType + " record.  Please contact your manager or supervisor.", "NEW " + _mObjectType.ToUpper() + " SECURITY",
                                       MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                    ConfigureForm(_mFormState);
                }
                else
                {
                    // Clearing and forcing Is Active on both fire change events. MarkFormClean
                    // runs after them so the new blank form does not start out dirty.
                    ClearForm();
                    EnableFields();

                    chkIsActive.Checked = true;

                    MarkFormClean();

                    _mFormState = MbFormState.NewRecord;
                }
            }

            if (pFormStateToSet == MbFormState.EditRecord)
            {
                // see if the user has permissions to edit an object of this type.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-WA") == null)
                {
                    // A missing edit right drops silently to read-only, with no message, unlike
                    // the new and view checks.
                    _mFormState = MbFormState.ReadonlyRecord;

                    ConfigureForm(_mFormState);
                }
                else
                {
                    // this form is ready for editing.
                    EnableFields();

                    _mFormState = MbFormState.EditRecord;
                }
            }

            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                // The view right is needed even for read-only display; without it the user gets a
                // message and the form goes to no access.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-WA") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to edit or view a " + _mObjectType + " record.  Please contact your manager or supervisor.", "VIEW " + _mObjectType.ToUpper() + " SECURITY",
                                       MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                    ConfigureForm(_mFormState);
                }
                else
                {
                    DisableFields();
                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }

            // No access disables the fields and blanks them by replacing the instance, so none of
            // the loaded data stays visible.
            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                DisableFields();
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        private void MarkFormAsDirty()
        {
            // Changes in the read-only or no-access state, including those made by code while
            // loading, never set the flag.
            if (_mFormState == MbFormState.NewRecord || _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        #endregion

        #region Data Handlers

        /// <summary>
        /// Always returns true; a null instance is first replaced by a default one.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {

            if (_mInstance == null)
            {
                _mInstance = new WOServeAttribute();
            }

   
            chkDisplayToClients.Checked = _mInstance.DisplayToClient;
            txtName.Text = _mInstance.Name;
            chkIsActive.Checked = _mInstance.IsActive;

            return true;
        }

        private void UpdateInstanceFromFromFields()
        {
            if (_mInstance == null)
            {
                _mInstance = new WOServeAttribute();
            }

            _mInstance.DisplayToClient = chkDisplayToClients.Checked;
            // The name is stored untrimmed, while validation and the rename check below compare
            // trimmed text.
            _mInstance.Name = txtName.Text;
            _mInstance.IsActive = chkIsActive.Checked;

        }

        private void CmdSaveClick(object sender, EventArgs e)
        {
            // A clean form is not sent, so Save with no changes does nothing.
            if (_mFormIsDirty)
            {
                SaveRecord();
            }
        }

        /// <summary>
        /// Returns true only when the service reports NoError. Every other path, including a
        /// declined rename or a validation failure, returns false.
        /// </summary>
        private bool SaveRecord()
        {
            bool bSuccess = false;

            // Read-only and no-access states never save, even if something calls this method
            // directly.
            if ((_mFormState == MbFormState.ReadonlyRecord) || (_mFormState == MbFormState.NoaccessRecord))
            {
                return false;
            }

            if (!ValidateForSave())
            {
                // Marks the empty name label red before showing the message. The method then
                // returns false without touching the instance.
                SetRequiredFields();

                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The fields marked in red need to be filled prior to a save.  Please complete the form before saving.",
                    "Validation", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            else
            {
                bool serveAttributeLinked = false;

                // A new record has no id yet, so there is no history to check.
                if (_mInstance.ServeAttributeId != null)
                {
                    serveAttributeLinked = _mbLookup.HasHistoryLinks("SERVEATTRIBUTE", _mInstance.ServeAttributeId.Value);
                }

                // _mInstance still holds the loaded name here, because the fields are copied in
                // only afterwards. For example, "Rush" edited to "rush " trims and matches when
                // case is ignored, so no prompt appears.
                if (serveAttributeLinked && !_mInstance.Name.Equals(txtName.Text.Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    if (RadMessageBox.Show("There are work orders that have already been assigned to this attribute.  If you change this attribute, all of the historical records will be updated.  If this is not what you intended, create a new attribute instead.  Do you want to change all work orders to reflect this attribute?", "Save", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                }

                // Copied only after the prompt, so answering No leaves the instance unchanged.
                UpdateInstanceFromFromFields();

                try
                {
                    // Passing by ref lets the service hand back an updated instance, such as one
                    // with a newly assigned id.
                    var result = _mbMaintenance.SaveWorkOrderServeAttribute(ref _mInstance);

                    if (result != ProcessOrganizerErrorCode.NoError)
                    {
                        if (result == ProcessOrganizerErrorCode.OptimisticConcurrencyException)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("Another user has updated this " + _mObjectType + " record prior to your save.  The updated " + _mObjectType + " will be reloaded.  Please make your changes again.", "Save", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            // Reloads by id and discards the user's edits; LoadRecord also puts
                            // the form back into read-only.
                            LoadRecord(_mInstance.ServeAttributeId.Value);
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        }
                    }
                    else
                    {
                        bSuccess = true;
                        // After a successful save the form switches to edit so the record can be
                        // changed further. Without the edit right it falls to read-only instead.
                        ConfigureForm(MbFormState.EditRecord);
                        MarkFormClean();
                    }
                }
                catch
                {
                    // Any exception is reported with the same generic message, and the method
                    // returns false.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
            }

            return bSuccess;
        }

        #endregion

        #region Object Property Event Handlers

        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
        }

        /// <summary>
        /// Also wired to the Display To Clients checkbox in InitializeComponent.
        /// </summary>
        private void ChkIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        #endregion

        #region Navigation Button Event Handlers

        /// <summary>
        /// Setting DialogResult closes the modal dialog and raises FormClosing. After a successful
        /// save the flag is clear, so no second prompt appears. A failed save leaves the dialog
        /// open.
        /// </summary>
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                if (SaveRecord())
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Closes without saving; FormClosing still asks about unsaved changes.
            DialogResult = DialogResult.OK;
        }

        private void CmdEditClick(object sender, EventArgs e)
        {
            // Edit works only from read-only, so a no-access form stays locked.
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                ConfigureForm(MbFormState.EditRecord);
            }
        }

        #endregion

        #region Form Closing

        /// <summary>
        /// Cancel keeps the form open, and Yes keeps it open if the save fails. No closes and
        /// discards the changes.
        /// </summary>
        private void FrmMaintWorkOrderServeAttributeDetailFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var result = RadMessageBox.Show("You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?", "Save Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (result == DialogResult.Yes)
                    {
                        if (!SaveRecord())
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        #endregion

        #endregion  // Local methods

        #region Local Variable Definitions

        private System.ComponentModel.IContainer components;
        private Windows7Theme windows7Theme1;
        private RadGroupBox radGroupBox2;
        /// <summary>
        /// Limited to 50 characters in InitializeComponent.
        /// </summary>
        private MbguiTextBox txtName;
        private RadLabel lblName;
        private RadStatusStrip radStatusStrip1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private MbguiCheckBox chkIsActive;
        /// <summary>
        /// The status strip's "Modified" indicator, shown only while the form is dirty.
        /// </summary>
        private RadLabelElement lblEditStatus;
        private CommandBarButton cmdSave;
        private CommandBarButton cmdSaveAndClose;
        private CommandBarButton cmdClose;
        private CommandBarButton cmdEdit;
        private MbguiCheckBox chkDisplayToClients;

        #endregion  // Local variables

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both checkboxes start checked here; the name box raises TextChanged and the checkboxes
        /// raise ToggleStateChanged for dirty tracking.
        /// </summary>
        private void InitializeComponent()
        {
            this.windows7Theme1 = new Windows7Theme();
            this.radGroupBox2 = new RadGroupBox();
            this.chkDisplayToClients = new MbguiCheckBox();
            this.chkIsActive = new MbguiCheckBox();
            this.txtName = new MbguiTextBox();
            this.lblName = new RadLabel();
            this.radStatusStrip1 = new RadStatusStrip();
            this.lblEditStatus = new RadLabelElement();
            this.radCommandBar1 = new RadCommandBar();
            this.commandBarRowElement1 = new CommandBarRowElement();
            this.commandBarStripElement1 = new CommandBarStripElement();
            this.cmdEdit = new CommandBarButton();
            this.cmdSave = new CommandBarButton();
            this.cmdSaveAndClose = new CommandBarButton();
            this.cmdClose = new CommandBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayToClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.chkDisplayToClients);
            this.radGroupBox2.Controls.Add(this.chkIsActive);
            this.radGroupBox2.Controls.Add(this.txtName);
            this.radGroupBox2.Controls.Add(this.lblName);
            this.radGroupBox2.HeaderText = "Attribute Information";
            this.radGroupBox2.Location = new Point(3, 36);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new Padding(10, 20, 10, 10);
            this.radGroupBox2.Size = new Size(552, 124);
            this.radGroupBox2.TabIndex = 25;
            this.radGroupBox2.Text = "Attribute Information";
            this.radGroupBox2.ThemeName = "Windows7";
            // 
            // chkDisplayToClients
            // 
            this.chkDisplayToClients.CheckState = CheckState.Checked;
            this.chkDisplayToClients.Location = new Point(271, 35);
            this.chkDisplayToClients.Name = "chkDisplayToClients";
            this.chkDisplayToClients.Size = new Size(181, 16);
            this.chkDisplayToClients.TabIndex = 45;
            this.chkDisplayToClients.Text = "Display On Client Level Reports";
            this.chkDisplayToClients.ThemeName = "Windows7";
            this.chkDisplayToClients.ToggleState = ToggleState.On;
            this.chkDisplayToClients.ToggleStateChanged += new StateChangedEventHandler(this.ChkIsActiveToggleStateChanged);
            // 
            // chkIsActive
            // 
            this.chkIsActive.CheckState = CheckState.Checked;
            this.chkIsActive.Location = new Point(127, 35);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new Size(69, 16);
            this.chkIsActive.TabIndex = 44;
            this.chkIsActive.Text = "Is Active?";
            this.chkIsActive.ThemeName = "Windows7";
            this.chkIsActive.ToggleState = ToggleState.On;
            this.chkIsActive.ToggleStateChanged += new StateChangedEventHandler(this.ChkIsActiveToggleStateChanged);
            // 
            // txtName
            // 
            this.txtName.Format = MbguiTextBox.FormatTypes.None;
            this.txtName.Location = new Point(12, 79);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.RootElement.UseDefaultDisabledPaint = false;
            this.txtName.Size = new Size(527, 20);
            this.txtName.TabIndex = 1;
            this.txtName.ThemeName = "Windows7";
            this.txtName.TextChanged += new EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new Point(12, 62);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(85, 16);
            this.lblName.TabIndex = 24;
            this.lblName.Text = "Attribute Name:";
            this.lblName.ThemeName = "Windows7";
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new RadItem[] {
            this.lblEditStatus});
            this.radStatusStrip1.Location = new Point(0, 175);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new Size(558, 28);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 26;
            this.radStatusStrip1.Text = "radStatusStrip1";
            this.radStatusStrip1.ThemeName = "Windows7";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.Image = Resources.WarningHS;
            this.lblEditStatus.Margin = new Padding(1);
            this.lblEditStatus.Name = "lblEditStatus";
            this.radStatusStrip1.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = DockStyle.Top;
            this.radCommandBar1.Location = new Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new Size(558, 30);
            this.radCommandBar1.TabIndex = 27;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "Process Type Maintenance";
            this.commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] {
            this.cmdEdit,
            this.cmdSave,
            this.cmdSaveAndClose,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdEdit
            // 
            this.cmdEdit.DisplayName = "Edit";
            this.cmdEdit.DrawText = true;
            this.cmdEdit.Image = Resources.Edit16x16;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdEdit.Click += new EventHandler(this.CmdEditClick);
            // 
            // cmdSave
            // 
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawText = true;
            this.cmdSave.Image = Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdSave.ToolTipText = "Ctrl-s";
            this.cmdSave.Click += new EventHandler(this.CmdSaveClick);
            // 
            // cmdSaveAndClose
            // 
            this.cmdSaveAndClose.DisplayName = "Save and Close";
            this.cmdSaveAndClose.DrawText = true;
            this.cmdSaveAndClose.Image = Resources.saveHS;
            this.cmdSaveAndClose.Name = "cmdSaveAndClose";
            this.cmdSaveAndClose.Text = "Save and Close";
            this.cmdSaveAndClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdSaveAndClose.ToolTipText = "Ctrl-s";
            this.cmdSaveAndClose.Click += new EventHandler(this.CmdSaveAndCloseClick);
            // 
            // cmdClose
            // 
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdClose.ToolTipText = "Ctrl-q";
            this.cmdClose.Click += new EventHandler(this.CmdCloseClick);
            // 
            // FrmMaintWorkOrderServeAttributeDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(558, 203);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radGroupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmMaintWorkOrderServeAttributeDetail";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Work Order Serve Attribute Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new FormClosingEventHandler(this.FrmMaintWorkOrderServeAttributeDetailFormClosing);
            this.Load += new EventHandler(this.FrmMaintWorkOrderServeAttributeDetailLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayToClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
