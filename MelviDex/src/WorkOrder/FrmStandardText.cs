/*
 * Shows a notes box prefilled with caller-supplied text, plus a list of standard phrases the user
 * can insert at the caret; the public Notes property exposes the box's current text. A dirty flag
 * is set by any text change or insertion and drives both the warning icon and the save prompt on
 * close. Load fills the box and then clears the flag. Save clears it before closing, so no prompt
 * appears.
 */
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder
{
    /// <summary>
    /// A form to display a standard text message in a memo box.  Allows the user to add to the memo and save
    /// </summary>
    public partial class FrmStandardText : RenneTro.ProcessOrganizer.QuataVo
    {
        /// <summary>
        /// Caller-supplied lookups. Only entries of type STDTEXT are listed, and a null list leaves
        /// the phrase list empty.
        /// </summary>
        private readonly List<LookupItem> _mLkupLst;

        public string Notes => txtNotes.Text;

        /// <summary>
        /// Initial notes text, copied into the box on Load rather than in the constructor.
        /// </summary>
        private string MNotes { get; }

        public FrmStandardText(List<LookupItem> pCommonPhrases, string sDefaultNotes)
        {
            _mLkupLst = pCommonPhrases;
            MNotes = sDefaultNotes;
            InitializeComponent();
            cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdCloseForm.ToolTipText = "Ctrl-q";
            cmdSaveAndReturn.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndReturn.ToolTipText = "Ctrl-s";
        }

        private void BtnInsertClick(object sender, EventArgs e)
        {
            AddToNotes();
        }

        /// <summary>
        /// Inserts the selected phrase at the caret, then sets the caret just past it. For example,
        /// with text "ab", caret 1 and phrase "XY", the result is "aXYb" with caret 3.
        /// </summary>
        private void AddToNotes()
        {
            if (lbCommonPhrases.SelectedItem != null)
            {
                int iCursor = txtNotes.SelectionStart;
                txtNotes.Text = txtNotes.Text.Insert(iCursor, lbCommonPhrases.SelectedItem.Text);
                MarkDirty();
                iCursor = iCursor + lbCommonPhrases.SelectedItem.Text.Length;
                txtNotes.SelectionStart = iCursor;
            }
        }

        private void MarkDirty()
        {
            _mBIsDirty = true;
            picEdited.Visible = true;
        }

        private void FrmStandardTextLoad(object sender, EventArgs e)
        {
            try
            {
                if (MbApplication.MUser == null)
                {
                    Close();
                }

                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
                txtNotes.Text = MNotes;
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdSaveAndReturn.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
                // Assigning the text above fires TextChanged, which marks the form dirty, so the
                // flag must be cleared after the assignment.
                MarkClean();
                if (_mLkupLst != null)
                {
                    lbCommonPhrases.DisplayMember = "Description";
                    lbCommonPhrases.ValueMember = "LookupId";
                    // Phrases are sorted by Description, which is the displayed text, and each
                    // carries LookupId as its value.
                    lbCommonPhrases.DataSource = _mLkupLst.Where(s => s.LookupType == "STDTEXT").OrderBy(s => s.Description);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void MarkClean()
        {
            _mBIsDirty = false;
            picEdited.Visible = false;
        }

        /// <summary>
        /// Setting DialogResult closes the modal form, but the closing handler may still prompt if
        /// there are unsaved edits.
        /// </summary>
        private void CmdCloseFormClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private bool _mBIsDirty;

        private bool IsDirty()
        {
            return _mBIsDirty;
        }

        private void CmdSaveAndReturnClick(object sender, EventArgs e)
        {
            // Cleared first so the closing handler skips its prompt and the result stays OK.
            MarkClean();
            DialogResult = DialogResult.OK;
        }

        private void TxtNotesTextChanged(object sender, EventArgs e)
        {
            MarkDirty();
        }

        /// <summary>
        /// On unsaved edits, Cancel keeps the form open, Yes closes with OK, and No closes with
        /// Cancel.
        /// </summary>
        private void FrmStandardTextFormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsDirty())
            {
                DialogResult response = RadMessageBox.Show("Notes have been modified.  Do you want to save them?", "Notes Modified", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (response == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }

                if (response == DialogResult.Yes)
                {
                    DialogResult = DialogResult.OK;
                }

                if (response == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Only double-clicks that land on a list item insert a phrase. Clicks on empty space or
        /// other elements are ignored.
        /// </summary>
        private void LbCommonPhrasesMouseDoubleClick(object sender, MouseEventArgs e)
        {
            RadElement oE = lbCommonPhrases.ElementTree.GetElementAtPoint(e.Location);
            if (oE == null)
            {
                return;
            }

            if (oE.GetType() != typeof(RadListVisualItem))
            {
                return;
            }

            AddToNotes();
        }
    }
}
