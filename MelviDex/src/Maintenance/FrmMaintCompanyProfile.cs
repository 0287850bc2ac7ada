// A dialog no file of the first commit holds: the company screen's Operating States button edits
// in it the company's operating-state profiles (new FrmMaintCompanyProfile(securityClientId,
// states offered, current profiles), ShowDialog, OperatingProfiles). FrmMaintCompany does not
// serve: it is the company screen that opens this dialog. Each offered state is a row: whether
// the company operates there, its license number there, and which state is the default. A
// profile the company already has keeps its id and data version; one for a state not offered
// is kept as it is.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    /// <summary>Edits the operating-state profiles of a company.</summary>
    public class FrmMaintCompanyProfile : QuataVo
    {
        /// <summary>One row of the grid: a state and the company's profile for it.</summary>
        public class OperatingStateRow
        {
            /// <summary>
            /// Starts true when the company already has a profile for the state; on OK, only rows
            /// with this set become profiles.
            /// </summary>
            public bool IsOperating { get; set; }

            public int StateId { get; set; }

            /// <summary>
            /// Shown read-only in the grid; the constructor orders the rows by this name.
            /// </summary>
            public string StateName { get; set; }

            /// <summary>
            /// Copied onto the profile on OK, so whatever the cell holds replaces the license
            /// number of an existing profile, including an empty value.
            /// </summary>
            public string LicenseNumber { get; set; }

            public bool IsDefault { get; set; }

            /// <summary>
            /// The company's profile for this state, or null when it has none; OK reuses this
            /// object rather than building a new one, so its other fields stay as loaded.
            /// </summary>
            internal SecurityClientProfileDetailItem Existing { get; set; }
        }

        /// <summary>
        /// Set only on profiles built for states the company did not have before; null is stored as
        /// 0.
        /// </summary>
        private readonly int? _mSecurityClientId;
        /// <summary>
        /// The grid's data source, with one row for each offered state.
        /// </summary>
        private readonly BindingList<OperatingStateRow> _mRows = new BindingList<OperatingStateRow>();
        /// <summary>
        /// Profiles whose state has no row; OK passes them through unchanged, but they still count
        /// in its default and empty checks.
        /// </summary>
        private readonly List<SecurityClientProfileDetailItem> _mNotOffered = new List<SecurityClientProfileDetailItem>();

        private RadLabel lblInstructions;
        private RadGridView gvStates;
        private RadButton btnOk;
        private RadButton btnCancel;

        /// <summary>The profiles the company has after OK.</summary>
        public SecurityClientProfileDetailItem[] OperatingProfiles { get; private set; }

        /// <summary>
        /// Null arrays count as empty and null entries are dropped. OperatingProfiles starts as
        /// that filtered list, so it holds the current profiles when OK is never accepted. Example:
        /// states A and B are offered and the company has profiles for B and C; row A starts
        /// unchecked, row B starts checked and holds the B profile, and C goes to _mNotOffered.
        /// </summary>
        public FrmMaintCompanyProfile(int? pSecurityClientId, StateItem[] pStates, SecurityClientProfileDetailItem[] pCurrentProfiles)
        {
            InitializeComponent();
            _mSecurityClientId = pSecurityClientId;
            var current = (pCurrentProfiles ?? new SecurityClientProfileDetailItem[0]).Where(p => p != null).ToList();
            OperatingProfiles = current.ToArray();
            foreach (var state in (pStates ?? new StateItem[0]).Where(s => s != null).OrderBy(s => s.StateName))
            {
                // If two profiles share a state, only the first one attaches to the row, and the
                // row's StateId keeps the second out of _mNotOffered.
                var existing = current.FirstOrDefault(p => p.OperatingStateId == state.StateId);
                _mRows.Add(new OperatingStateRow
                {
                    IsOperating = existing != null,
                    StateId = state.StateId,
                    StateName = state.StateName,
                    LicenseNumber = existing?.LicenseNumber,
                    IsDefault = existing != null && existing.IsDefaultOperatingState,
                    Existing = existing
                });
            }
            _mNotOffered.AddRange(current.Where(p => _mRows.All(r => r.StateId != p.OperatingStateId)));
        }

        private void FrmMaintCompanyProfileLoad(object sender, EventArgs e)
        {
            // Turned off so the grid shows only the four columns added here.
            gvStates.AutoGenerateColumns = false;
            gvStates.Columns.Add(new GridViewCheckBoxColumn { Name = "IsOperating", HeaderText = "Operating", FieldName = "IsOperating", Width = 70 });
            gvStates.Columns.Add(new GridViewTextBoxColumn { Name = "StateName", HeaderText = "State", FieldName = "StateName", Width = 160, ReadOnly = true });
            gvStates.Columns.Add(new GridViewTextBoxColumn { Name = "LicenseNumber", HeaderText = "License Number", FieldName = "LicenseNumber", Width = 160 });
            gvStates.Columns.Add(new GridViewCheckBoxColumn { Name = "IsDefault", HeaderText = "Default", FieldName = "IsDefault", Width = 60 });
            gvStates.DataSource = _mRows;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so the checks below see its value.
            gvStates.EndEdit();
            var operating = _mRows.Where(r => r.IsOperating).ToList();
            string message = null;
            // The checks run in order and only the first failure is shown: a default on an
            // unchecked row, then more than one default (counting the profiles in _mNotOffered),
            // then nothing at all to keep.
            if (_mRows.Any(r => r.IsDefault && !r.IsOperating))
                message = "The default state must be one the company operates in.";
            else if (operating.Count(r => r.IsDefault) + _mNotOffered.Count(p => p.IsDefaultOperatingState) > 1)
                message = "Only one state can be the default operating state.";
            else if (operating.Count == 0 && _mNotOffered.Count == 0)
                message = "Please select at least one operating state.";
            if (message != null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(message, "OPERATING STATES", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            // With a single operating state and no default chosen, that state is the default.
            if (operating.Count == 1 && _mNotOffered.Count == 0 && !operating[0].IsDefault)
            {
                // Example: only Texas is checked and nothing is marked default; Texas is made the
                // default before the profiles are built.
                operating[0].IsDefault = true;
            }

            // The profiles for states that are not offered go first, unchanged.
            var profiles = new List<SecurityClientProfileDetailItem>(_mNotOffered);
            foreach (var row in operating)
            {
                // A new profile gets only the client id and state id here; the license number and
                // default flag are set for both new and existing profiles below.
                var profile = row.Existing ?? new SecurityClientProfileDetailItem
                {
                    SecurityClientId = _mSecurityClientId ?? 0,
                    OperatingStateId = row.StateId
                };
                profile.LicenseNumber = row.LicenseNumber;
                profile.IsDefaultOperatingState = row.IsDefault;
                profiles.Add(profile);
            }
            OperatingProfiles = profiles.ToArray();
            // Setting DialogResult on a modal dialog closes it, and the caller then reads
            // OperatingProfiles.
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// btnCancel is also the form's CancelButton, so pressing Esc closes the dialog with Cancel
        /// just as the click does.
        /// </summary>
        private void InitializeComponent()
        {
            lblInstructions = new RadLabel();
            gvStates = new RadGridView();
            btnOk = new RadButton();
            btnCancel = new RadButton();
            SuspendLayout();
            // 
            // lblInstructions
            // 
            lblInstructions.Location = new System.Drawing.Point(12, 10);
            lblInstructions.Name = "lblInstructions";
            lblInstructions.Size = new System.Drawing.Size(470, 18);
            lblInstructions.TabIndex = 3;
            lblInstructions.Text = "Check the states the company operates in and mark one as the default.";
            // 
            // gvStates
            // 
            gvStates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gvStates.Location = new System.Drawing.Point(12, 34);
            gvStates.MasterTemplate.AllowAddNewRow = false;
            gvStates.MasterTemplate.AllowDeleteRow = false;
            gvStates.Name = "gvStates";
            gvStates.ShowGroupPanel = false;
            gvStates.Size = new System.Drawing.Size(476, 260);
            gvStates.TabIndex = 0;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new System.Drawing.Point(322, 304);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 24);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.Click += BtnOkClick;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(408, 304);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 24);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.Click += BtnCancelClick;
            // 
            // FrmMaintCompanyProfile
            // 
            CancelButton = btnCancel;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(500, 340);
            Controls.Add(lblInstructions);
            Controls.Add(gvStates);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            MinimizeBox = false;
            Name = "FrmMaintCompanyProfile";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Company Operating States";
            ThemeName = "Windows7";
            Load += FrmMaintCompanyProfileLoad;
            ResumeLayout(false);
        }
    }
}
