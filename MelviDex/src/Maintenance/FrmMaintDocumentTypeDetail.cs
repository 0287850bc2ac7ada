/*
 * Shows one document type record in a Telerik dialog, where a user can view it, create it, or edit
 * its name and three flags, and saves it through a maintenance service. A caller either calls
 * LoadRecord before showing the form, which fetches the record by id and opens it read-only, or
 * shows the form directly, in which case the Load handler opens a blank new record. ConfigureForm
 * turns a requested state into an actual one based on the user's activity codes, and enables or
 * disables the controls to match. Control change events set a shared dirty flag, but only in
 * editable states. That flag decides whether Save, Save and Close, and the closing prompt call
 * SaveRecord, which validates, copies the controls into the record and sends it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
  /// <summary>
  /// Keeps one record in _mInstance and one state in _mFormState. The state decides which controls
  /// are enabled and whether edits count toward _mFormIsDirty.
  /// </summary>
  public class FrmMaintDocumentTypeDetail : QuataVo
  {
    /// <summary>
    /// Used only to fetch a record by id in LoadRecord.
    /// </summary>
    private readonly RalsaRex _mbLookup;

    /// <summary>
    /// Used only by SaveRecord to send the record.
    /// </summary>
    private readonly MbMaintenance _mbMaintenance;

    /// <summary>
    /// Load reads this to tell whether LoadRecord already configured the form. MarkFormAsDirty and
    /// SaveRecord read it to decide whether edits count and whether a save is allowed.
    /// </summary>
    private MbFormState _mFormState;

    /// <summary>
    /// Replaced by LoadRecord, ClearForm and the blank-instance fallbacks, and after a save by
    /// whatever the service returns through ref.
    /// </summary>
    private DocumentType _mInstance;

    /// <summary>
    /// Set only through MarkFormAsDirty and cleared only through MarkFormClean. It gates the Save
    /// buttons and the unsaved-changes prompt on closing.
    /// </summary>
    private bool _mFormIsDirty;
    /// <summary>
    /// Inserted into the permission, conflict and closing message texts.
    /// </summary>
    private readonly string _mObjectType = "Document Type";

    private IContainer components;
    private Windows7Theme windows7Theme1;
    private RadGroupBox radGroupBox2;
    private MbguiTextBox txtName;
    private RadLabel lblName;
    private RadStatusStrip radStatusStrip1;
    private RadCommandBar radCommandBar1;
    private CommandBarRowElement commandBarRowElement1;
    private CommandBarStripElement commandBarStripElement1;
    private MbguiCheckBox chkIsActive;
    private RadLabelElement lblEditStatus;
    private CommandBarButton cmdSave;
    private CommandBarButton cmdSaveAndClose;
    private CommandBarButton cmdClose;
    private CommandBarButton cmdEdit;
    private MbguiCheckBox chkIsProcessServerBatch;
    private MbguiCheckBox chkClientPortal;

    /// <summary>
    /// Call this before the form is shown to open an existing record. Returns false when the lookup
    /// finds nothing or throws, and the form is left as it was.
    /// </summary>
    public bool LoadRecord(int pInstanceId)
    {
      var vReturn = true;

      try
      {
        // Any exception from the lookup is caught below and turned into a false result.
        _mInstance = _mbLookup.GetDocumentType(pInstanceId);
        if (_mInstance == null)
        {
          vReturn = false;
        }

        // The result depends only on the lookup. It stays true even when ConfigureForm falls back
        // to no-access and the fields end up blank.
        if (vReturn)
        {
          // Read-only is set before the fields are filled, so the change events they raise are not
          // counted as edits.
          ConfigureForm(MbFormState.ReadonlyRecord);
          UpdateFormFieldsFromInstance();
          // The designer starts the Modified label visible, so it is hidden explicitly here.
          MarkFormClean();
        }
      }
      catch
      {
        vReturn = false;
      }

      return vReturn;
    }

    public FrmMaintDocumentTypeDetail()
    {
      // Must run first, because the shortcut lines below use the buttons it creates.
      InitializeComponent();

      // Both service clients are built from the current user's credentials when the form is
      // constructed.
      _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
        MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
      _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
        MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

      // Each shortcut fires the matching button's Click handler, so keyboard and mouse take the
      // same path.
      cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
      cmdEdit.ToolTipText = "Ctrl-e";

      cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
      cmdClose.ToolTipText = "Ctrl-q";

      cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
      cmdSave.ToolTipText = "Ctrl-s";

      cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
      cmdSaveAndClose.ToolTipText = "Ctrl-s";
    }

    private void FrmMaintDocumentTypeDetailLoad(object sender, EventArgs e)
    {
      // Without a signed-in user the form is closed.
      if (MbApplication.MUser == null)
      {
        Close();
      }

      // This provider replaces the RadMessageBox text provider for the whole application, not just
      // this form.
      LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

      // Still Unconfigured means LoadRecord was not called before showing, so the form opens as a
      // new record.
      if (_mFormState == MbFormState.Unconfigured)
      {
        ConfigureForm(_mFormState);
      }
    }

    /// <summary>
    /// Applies a requested state after checking the user's activity rights. A denied state falls
    /// back by calling itself again: denied edit becomes read-only, and denied view or create
    /// becomes no-access, which always ends the chain.
    /// </summary>
    private void ConfigureForm(MbFormState pFormStateToSet)
    {
      // Each state has its own if block, and the parameter never changes, so only one block runs
      // per call. Fallbacks happen through the recursive call. Example: a user with view but not
      // edit rights clicks Edit, the EditRecord block finds no MAINT-EDIT-DT and calls
      // ConfigureForm(ReadonlyRecord), and the form stays read-only with no message.
      if (pFormStateToSet == MbFormState.Unconfigured)
      {
        //new record
        if (MbApplication.MUserActivity.Find(x => x.ActivityCode == "MAINT-NEW-DT") == null)
        {
          // The state is set before the message and the recursive call, so the nested call sees
          // NoaccessRecord.
          _mFormState = MbFormState.NoaccessRecord;

          RadMessageBox.SetThemeName(MbApplication.AppTheme);
          RadMessageBox.Show(
            "You do not have permission to create a new " + _mObjectType + " record.  Please contact your manager or supervisor.",
            "NEW " + _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
          ConfigureForm(_mFormState);
        }
        else
        {
          // ClearForm and the checkbox set below raise change events while the state is still
          // Unconfigured, which MarkFormAsDirty accepts. MarkFormClean must therefore come after
          // them, or a fresh form opens flagged as modified.
          ClearForm();
          EnableFields();
          // New records default to active.
          chkIsActive.Checked = true;
          MarkFormClean();
          // The state becomes NewRecord only after MarkFormClean, so later edits count as changes.
          _mFormState = MbFormState.NewRecord;
        }
      }

      if (pFormStateToSet == MbFormState.EditRecord)
      {
        //edit record
        if (MbApplication.MUserActivity.Find(x => x.ActivityCode == "MAINT-EDIT-DT") == null)
        {
          // Unlike the view and create checks, a missing edit right shows no message.
          _mFormState = MbFormState.ReadonlyRecord;
          ConfigureForm(_mFormState);
        }
        else
        {
          EnableFields();
          _mFormState = MbFormState.EditRecord;
        }
      }

      if (pFormStateToSet == MbFormState.ReadonlyRecord)
      {
        //read only record
        if (MbApplication.MUserActivity.Find(x => x.ActivityCode == "MAINT-VIEW-DT") == null)
        {
          _mFormState = MbFormState.NoaccessRecord;

          RadMessageBox.SetThemeName(MbApplication.AppTheme);
          RadMessageBox.Show(
            "You do not have permission to edit or view a " + _mObjectType + " record.  Please contact your manager or supervisor.",
            "VIEW " + _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
          ConfigureForm(_mFormState);
        }
        else
        {
          // DisableFields does not touch cmdEdit, so Edit stays available to try switching to edit
          // mode.
          DisableFields();
          _mFormState = MbFormState.ReadonlyRecord;
        }
      }

      if (pFormStateToSet == MbFormState.NoaccessRecord)
      {
        DisableFields();
        // ClearForm replaces any loaded instance, so a user without view rights sees blank fields
        // rather than the record's data.
        ClearForm();
        MarkFormClean();
        _mFormState = MbFormState.NoaccessRecord;
      }
    }

    /// <summary>
    /// When there is no instance yet, a blank user-editable one is created first, so the fields
    /// always have a source. Always returns true.
    /// </summary>
    private bool UpdateFormFieldsFromInstance()
    {
      // Setting the controls below raises TextChanged and ToggleStateChanged. MarkFormAsDirty
      // counts those only in editable states, so callers call MarkFormClean afterwards.
      if (_mInstance == null)
      {
        _mInstance = new DocumentType
        {
          IsUserEditable = true,
          IsAffidavit = false,
          IsWorkOrder = false
        };
      }

      txtName.Text = _mInstance.DocType;
      chkIsActive.Checked = _mInstance.IsActive;
      chkIsProcessServerBatch.Checked = _mInstance.IsProcessServerBatch;
      chkClientPortal.Checked = _mInstance.IsClientPortal;

      return true;
    }

    /// <summary>
    /// Copies the four control values back. Every other property, such as the id, IsUserEditable,
    /// IsAffidavit and IsWorkOrder, keeps the value it had in the instance.
    /// </summary>
    private void UpdateInstanceFromFromFields()
    {
      if (_mInstance == null)
      {
        _mInstance = new DocumentType
        {
          IsUserEditable = true,
          IsAffidavit = false,
          IsWorkOrder = false
        };
      }

      _mInstance.DocType = txtName.Text;
      _mInstance.IsActive = chkIsActive.Checked;
      _mInstance.IsProcessServerBatch = chkIsProcessServerBatch.Checked;
      _mInstance.IsClientPortal = chkClientPortal.Checked;
    }

    /// <summary>
    /// cmdEdit is not changed here or in DisableFields, so it stays in whatever state the designer
    /// gave it.
    /// </summary>
    private void EnableFields()
    {
      txtName.Enabled = true;
      chkIsActive.Enabled = true;
      chkIsProcessServerBatch.Enabled = true;
      chkClientPortal.Enabled = true;
      cmdSave.Enabled = true;
      cmdSaveAndClose.Enabled = true;
      cmdClose.Enabled = true;
    }

    private void DisableFields()
    {
      txtName.Enabled = false;
      chkIsActive.Enabled = false;
      cmdSave.Enabled = false;
      cmdSaveAndClose.Enabled = false;
      chkIsProcessServerBatch.Enabled = false;
      chkClientPortal.Enabled = false;
      // Close stays enabled so the user can always leave a read-only or no-access form.
      cmdClose.Enabled = true;
    }

    private void ClearRequiredFields()
    {
      RequiredMarkUpOff(lblName);
    }

    /// <summary>
    /// Only the name is required. The label turns red with an asterisk when txtName is blank and is
    /// reset otherwise.
    /// </summary>
    private void SetRequiredFields()
    {
      RequiredMarkUpOn(txtName, lblName);
    }

    /// <summary>
    /// Adds at most one trailing asterisk however often validation fails.
    /// </summary>
    private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
    {
      // Example: "Document Type:" becomes "Document Type:*" on the first failed save and stays the
      // same on later failures.
      if (pTextToCheck.Text.Trim().Length == 0)
      {
        if (!pLabelToMark.Text.EndsWith("*"))
        {
          pLabelToMark.Text = pLabelToMark.Text + "*";
        }

        pLabelToMark.ForeColor = Color.Red;
      }
      else
      {
        RequiredMarkUpOff(pLabelToMark);
      }
    }

    private void RequiredMarkUpOn(MbguiDropDownList pDdlToCheck, RadLabel pLabelToMark)
    {
      // An index of -1 means nothing is selected, so the list counts as empty.
      if (pDdlToCheck.SelectedIndex == -1)
      {
        if (!pLabelToMark.Text.EndsWith("*"))
        {
          pLabelToMark.Text = pLabelToMark.Text + "*";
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
      // Removes every asterisk in the label, not only a trailing one.
      pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
      // The color is reset to Black itself, not to the theme's label color.
      pLabelToMark.ForeColor = Color.Black;
    }

    /// <summary>
    /// Builds a new blank instance and pushes it into the controls. Any loaded record data in
    /// _mInstance is discarded.
    /// </summary>
    private void ClearForm()
    {
      //clear all fields
      _mInstance = new DocumentType
      {
        IsUserEditable = true,
        IsAffidavit = false,
        IsWorkOrder = false,
        IsProcessServerBatch = false,
        IsClientPortal = false
      };

      UpdateFormFieldsFromInstance();
    }

    /// <summary>
    /// Only the name is checked. The checkboxes always hold a valid value.
    /// </summary>
    private bool ValidateForSave()
    {
      // A name of only spaces counts as empty, e.g. "   " fails.
      var vReturn = txtName.Text.Trim().Length != 0;

      return vReturn;
    }

    private void CmdSaveClick(object sender, EventArgs e)
    {
      // A clean form is not sent to the service.
      if (_mFormIsDirty)
      {
        // The bool from SaveRecord is not used here, and the form stays open either way.
        SaveRecord();
      }
    }

    /// <summary>
    /// Checks run in this order: state, validation, copying the controls into the instance, then
    /// the service call. A failure at any step returns false and leaves _mFormIsDirty set, so the
    /// closing prompt will ask again.
    /// </summary>
    private bool SaveRecord()
    {
      var vReturn = false;

      // Read-only and no-access forms never save. Callers that close only on success therefore
      // keep the form open.
      if (_mFormState == MbFormState.ReadonlyRecord || _mFormState == MbFormState.NoaccessRecord)
      {
        return false;
      }

      if (!ValidateForSave())
      {
        //color mark required fields in red
        SetRequiredFields();

        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show(
          "The fields marked in red need to be filled prior to a save.  Please complete the form before saving.",
          "Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
        return false;
      }

      // The instance is updated only after validation passes, so a rejected save leaves _mInstance
      // unchanged.
      UpdateInstanceFromFromFields();

      try
      {
        // The instance is passed by ref, so the service may hand back a different instance, and
        // later reads use that one.
        var vResult = _mbMaintenance.SaveDocumentType(ref _mInstance);

        if (vResult != ProcessOrganizerErrorCode.None)
        {
          // LoadRecord below puts the form back into ReadonlyRecord and clears the dirty flag, so
          // the user must click Edit again before re-entering changes.
          if (vResult == ProcessOrganizerErrorCode.RecordChanged)
          {
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show(
              "Another user has updated this " + _mObjectType + " record prior to your save.  The updated " + _mObjectType +
              " will be reloaded.  Please make your changes again.", "Save", MessageBoxButtons.OK,
              RadMessageIcon.Error);

            // Reloading replaces the user's unsaved values with the stored record.
            LoadRecord(_mInstance.DocumentTypeId.Value);
          }
          else
          {
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.",
              "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
          }
        }
        else
        {
          // ConfigureForm re-checks the edit right. A user who may create but not edit ends up
          // read-only after saving a new record.
          vReturn = true;
          // After a successful save, even a new record moves to the edit state, so the fields stay
          // editable.
          ConfigureForm(MbFormState.EditRecord);
          // Comes after ConfigureForm, which does not clear the flag itself, so the status label
          // is hidden after every successful save.
          MarkFormClean();
        }
      }
      catch
      {
        // An exception from the service shows the same message as a non-success error code, and
        // the result stays false.
        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.",
          "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
      }

      return vReturn;
    }

    #region form dirty stuff

    private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
    {
      MarkFormAsDirty();
    }

    /// <summary>
    /// Hides the Modified label that the designer starts visible.
    /// </summary>
    private void MarkFormClean()
    {
      _mFormIsDirty = false;
      lblEditStatus.Visibility = ElementVisibility.Hidden;
    }

    private void MarkFormAsDirty()
    {
      // Changes only count in editable states; toggles raised while read-only or no-access are
      // ignored.
      if (_mFormState == MbFormState.Unconfigured || _mFormState == MbFormState.NewRecord ||
          _mFormState == MbFormState.EditRecord)
      {
        _mFormIsDirty = true;
        lblEditStatus.Visibility = ElementVisibility.Visible;
      }
    }

    #endregion

    /// <summary>
    /// Setting DialogResult closes a modal form, which raises FormClosing. After a successful save
    /// the dirty flag is already false, so no second prompt appears.
    /// </summary>
    private void CmdSaveAndCloseClick(object sender, EventArgs e)
    {
      if (_mFormIsDirty)
      {
        // When the save fails, DialogResult stays unset, so the modal form stays open.
        if (SaveRecord())
        {
          DialogResult = DialogResult.OK;
        }
      }
      else
      {
        // With nothing changed, the form closes without contacting the service.
        DialogResult = DialogResult.OK;
      }
    }

    private void CmdCloseClick(object sender, EventArgs e)
    {
      // Closes without saving here; FormClosing still asks about unsaved changes.
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Runs for every close path, including the window's own close button. A clean form closes with
    /// no prompt.
    /// </summary>
    private void FrmMaintDocumentTypeDetailFormClosing(object sender, FormClosingEventArgs e)
    {
      // Answering No closes and discards the edits. Answering Yes closes only if the save
      // succeeds.
      if (_mFormIsDirty)
      {
        RadMessageBox.SetThemeName(MbApplication.AppTheme);
        var vResult = RadMessageBox.Show(
          "You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?", "Save Record",
          MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

        if (vResult == DialogResult.Cancel)
        {
          e.Cancel = true;
        }
        else if (vResult == DialogResult.Yes)
        {
          // SaveRecord shows its own validation or error message before the close is cancelled.
          if (!SaveRecord())
          {
            e.Cancel = true;
          }
        }
      }
    }

    /// <summary>
    /// Shared by all three checkboxes. Toggling any of them marks the form dirty in editable
    /// states.
    /// </summary>
    private void ChkStateChangeToggleStateChanged(object sender, StateChangedEventArgs args)
    {
      MarkFormAsDirty();
    }

    private void CmdEditClick(object sender, EventArgs e)
    {
      // Edit does nothing in NewRecord, EditRecord or no-access states.
      if (_mFormState == MbFormState.ReadonlyRecord)
      {
        ConfigureForm(MbFormState.EditRecord);
      }
    }

    private void txtCode_TextChanging(object sender, TextChangingEventArgs e)
    {
      int vInteger;
      // Rejects any new value that parses as a whole integer, e.g. "42" or " -7", while "42a" is
      // accepted.
      if (int.TryParse(e.NewValue, out vInteger))
      {
        e.Cancel = true; //ignore number updates
      }
    }

    protected override void Dispose(bool disposing)
    {
      // The components container is disposed only when disposing is true and the container exists.
      // The base class then handles the rest.
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the group box, status strip and command bar, and wires the change and click
    /// handlers. Because chkIsActive starts On and lblEditStatus starts Visible here, the code
    /// above resets both when it sets up a state.
    /// </summary>
    private void InitializeComponent()
    {
      windows7Theme1 = new Windows7Theme();
      radGroupBox2 = new RadGroupBox();
      chkIsProcessServerBatch = new MbguiCheckBox();
      chkIsActive = new MbguiCheckBox();
      txtName = new MbguiTextBox();
      lblName = new RadLabel();
      radStatusStrip1 = new RadStatusStrip();
      lblEditStatus = new RadLabelElement();
      radCommandBar1 = new RadCommandBar();
      commandBarRowElement1 = new CommandBarRowElement();
      commandBarStripElement1 = new CommandBarStripElement();
      cmdEdit = new CommandBarButton();
      cmdSave = new CommandBarButton();
      cmdSaveAndClose = new CommandBarButton();
      cmdClose = new CommandBarButton();
      chkClientPortal = new MbguiCheckBox();
      ((ISupportInitialize)radGroupBox2).BeginInit();
      radGroupBox2.SuspendLayout();
      ((ISupportInitialize)chkIsProcessServerBatch).BeginInit();
      ((ISupportInitialize)chkIsActive).BeginInit();
      ((ISupportInitialize)txtName).BeginInit();
      ((ISupportInitialize)lblName).BeginInit();
      ((ISupportInitialize)radStatusStrip1).BeginInit();
      ((ISupportInitialize)radCommandBar1).BeginInit();
      ((ISupportInitialize)chkClientPortal).BeginInit();
      ((ISupportInitialize)this).BeginInit();
      SuspendLayout();
      //
      // radGroupBox2
      //
      radGroupBox2.AccessibleRole = AccessibleRole.Grouping;
      radGroupBox2.Controls.Add(chkClientPortal);
      radGroupBox2.Controls.Add(chkIsProcessServerBatch);
      radGroupBox2.Controls.Add(chkIsActive);
      radGroupBox2.Controls.Add(txtName);
      radGroupBox2.Controls.Add(lblName);
      radGroupBox2.HeaderText = "Attribute Information";
      radGroupBox2.Location = new Point(3, 36);
      radGroupBox2.Name = "radGroupBox2";
      radGroupBox2.Padding = new Padding(10, 20, 10, 10);
      radGroupBox2.Size = new Size(552, 160);
      radGroupBox2.TabIndex = 1;
      radGroupBox2.Text = "Attribute Information";
      radGroupBox2.ThemeName = "Windows7";
      //
      // chkIsProcessServerBatch
      //
      chkIsProcessServerBatch.Location = new Point(13, 96);
      chkIsProcessServerBatch.Name = "chkIsProcessServerBatch";
      chkIsProcessServerBatch.Size = new Size(456, 16);
      chkIsProcessServerBatch.TabIndex = 1;
      chkIsProcessServerBatch.Text = "Allow PDF types of this document to be included in the Process Server Work Download";
      chkIsProcessServerBatch.ThemeName = "Windows7";
      chkIsProcessServerBatch.ToggleStateChanged += ChkStateChangeToggleStateChanged;
      //
      // chkIsActive
      //
      chkIsActive.Location = new Point(472, 25);
      chkIsActive.Name = "chkIsActive";
      chkIsActive.Size = new Size(69, 16);
      chkIsActive.TabIndex = 3;
      chkIsActive.Text = "Is Active?";
      chkIsActive.ThemeName = "Windows7";
      chkIsActive.ToggleState = ToggleState.On;
      chkIsActive.ToggleStateChanged += ChkStateChangeToggleStateChanged;
      //
      // txtName
      //
      txtName.Format = MbguiTextBox.FormatTypes.None;
      txtName.Location = new Point(13, 61);
      txtName.MaxLength = 255;
      txtName.Name = "txtName";
      txtName.RootElement.UseDefaultDisabledPaint = false;
      txtName.Size = new Size(527, 20);
      txtName.TabIndex = 0;
      txtName.ThemeName = "Windows7";
      txtName.TextChanged += TxtFormTextBoxTextChanged;
      //
      // lblName
      //
      lblName.Location = new Point(13, 44);
      lblName.Name = "lblName";
      lblName.Size = new Size(89, 16);
      lblName.TabIndex = 3;
      lblName.Text = "Document Type:";
      lblName.ThemeName = "Windows7";
      //
      // radStatusStrip1
      //
      radStatusStrip1.Items.AddRange(new RadItem[] { lblEditStatus });
      radStatusStrip1.Location = new Point(0, 202);
      radStatusStrip1.Name = "radStatusStrip1";
      radStatusStrip1.Size = new Size(558, 28);
      radStatusStrip1.SizingGrip = false;
      radStatusStrip1.TabIndex = 2;
      radStatusStrip1.Text = "radStatusStrip1";
      radStatusStrip1.ThemeName = "Windows7";
      //
      // lblEditStatus
      //
      lblEditStatus.AccessibleDescription = "Modified";
      lblEditStatus.AccessibleName = "Modified";
      lblEditStatus.Image = Properties.Resources.WarningHS;
      lblEditStatus.Margin = new Padding(1);
      lblEditStatus.Name = "lblEditStatus";
      radStatusStrip1.SetSpring(lblEditStatus, false);
      lblEditStatus.Text = "Modified";
      lblEditStatus.TextImageRelation = TextImageRelation.ImageBeforeText;
      lblEditStatus.TextWrap = true;
      lblEditStatus.Visibility = ElementVisibility.Visible;
      //
      // radCommandBar1
      //
      radCommandBar1.Dock = DockStyle.Top;
      radCommandBar1.Location = new Point(0, 0);
      radCommandBar1.Name = "radCommandBar1";
      radCommandBar1.Rows.AddRange(new[] { commandBarRowElement1 });
      radCommandBar1.Size = new Size(558, 30);
      radCommandBar1.TabIndex = 0;
      radCommandBar1.Text = "radCommandBar1";
      //
      // commandBarRowElement1
      //
      commandBarRowElement1.DisplayName = null;
      commandBarRowElement1.MinSize = new Size(25, 25);
      commandBarRowElement1.Strips.AddRange(new[] { commandBarStripElement1 });
      //
      // commandBarStripElement1
      //
      commandBarStripElement1.DisplayName = "Process Type Maintenance";
      commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] { cmdEdit, cmdSave, cmdSaveAndClose, cmdClose });
      commandBarStripElement1.Name = "commandBarStripElement1";
      commandBarStripElement1.Text = "";
      //
      // cmdEdit
      //
      cmdEdit.AccessibleDescription = "Edit";
      cmdEdit.AccessibleName = "Edit";
      cmdEdit.DisplayName = "Edit";
      cmdEdit.DrawText = true;
      cmdEdit.Image = Properties.Resources.Edit16x16;
      cmdEdit.Name = "cmdEdit";
      cmdEdit.Text = "Edit";
      cmdEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
      cmdEdit.Visibility = ElementVisibility.Visible;
      cmdEdit.Click += CmdEditClick;
      //
      // cmdSave
      //
      cmdSave.AccessibleDescription = "Save";
      cmdSave.AccessibleName = "Save";
      cmdSave.DisplayName = "Save";
      cmdSave.DrawText = true;
      cmdSave.Image = Properties.Resources.saveHS;
      cmdSave.Name = "cmdSave";
      cmdSave.Text = "Save";
      cmdSave.TextImageRelation = TextImageRelation.ImageBeforeText;
      cmdSave.ToolTipText = "Ctrl-s";
      cmdSave.Visibility = ElementVisibility.Visible;
      cmdSave.Click += CmdSaveClick;
      //
      // cmdSaveAndClose
      //
      cmdSaveAndClose.AccessibleDescription = "Save and Close";
      cmdSaveAndClose.AccessibleName = "Save and Close";
      cmdSaveAndClose.DisplayName = "Save and Close";
      cmdSaveAndClose.DrawText = true;
      cmdSaveAndClose.Image = Properties.Resources.saveHS;
      cmdSaveAndClose.Name = "cmdSaveAndClose";
      cmdSaveAndClose.Text = "Save and Close";
      cmdSaveAndClose.TextImageRelation = TextImageRelation.ImageBeforeText;
      cmdSaveAndClose.ToolTipText = "Ctrl-s";
      cmdSaveAndClose.Visibility = ElementVisibility.Visible;
      cmdSaveAndClose.Click += CmdSaveAndCloseClick;
      //
      // cmdClose
      //
      cmdClose.AccessibleDescription = "Close";
      cmdClose.AccessibleName = "Close";
      cmdClose.DisplayName = "Close Form";
      cmdClose.DrawText = true;
      cmdClose.Image = Properties.Resources.GoToPrevious;
      cmdClose.Name = "cmdClose";
      cmdClose.Text = "Close";
      cmdClose.TextImageRelation = TextImageRelation.ImageBeforeText;
      cmdClose.ToolTipText = "Ctrl-q";
      cmdClose.Visibility = ElementVisibility.Visible;
      cmdClose.Click += CmdCloseClick;
      //
      // chkClientPortal
      //
      chkClientPortal.Location = new Point(14, 119);
      chkClientPortal.Name = "chkClientPortal";
      chkClientPortal.Size = new Size(204, 16);
      chkClientPortal.TabIndex = 2;
      chkClientPortal.Text = "Allow Clients to view on Client Portal";
      chkClientPortal.ThemeName = "Windows7";
      chkClientPortal.ToggleStateChanged += ChkStateChangeToggleStateChanged;
      //
      // FrmMaintDocumentTypeDetail
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(558, 230);
      Controls.Add(radCommandBar1);
      Controls.Add(radStatusStrip1);
      Controls.Add(radGroupBox2);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      Name = "FrmMaintDocumentTypeDetail";
      RootElement.ApplyShapeToControl = true;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Scanner / Document Type Maintenance";
      ThemeName = "Windows7";
      FormClosing += FrmMaintDocumentTypeDetailFormClosing;
      Load += FrmMaintDocumentTypeDetailLoad;
      ((ISupportInitialize)radGroupBox2).EndInit();
      radGroupBox2.ResumeLayout(false);
      radGroupBox2.PerformLayout();
      ((ISupportInitialize)chkIsProcessServerBatch).EndInit();
      ((ISupportInitialize)chkIsActive).EndInit();
      ((ISupportInitialize)txtName).EndInit();
      ((ISupportInitialize)lblName).EndInit();
      ((ISupportInitialize)radStatusStrip1).EndInit();
      ((ISupportInitialize)radCommandBar1).EndInit();
      ((ISupportInitialize)chkClientPortal).EndInit();
      ((ISupportInitialize)this).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
