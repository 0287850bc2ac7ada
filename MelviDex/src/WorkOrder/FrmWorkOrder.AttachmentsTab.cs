/*
 * Runs the service-attempt delete and billing-date handlers and the attachments tab of the work
 * order form. The attachments methods share the _mAttab fields: the dirty flag, the loading and
 * drawing guards, the current attachment and the attachment and person lists. AT_TabConfigure
 * picks read-only, edit or no-access from the user's rights, stepping down from edit to read-only
 * to no access. It then fills the dropdowns and fields and marks the tab clean.
 * ATTab_SaveAttachment builds an Attachment from the current item and sends either a re-encoded
 * image or only its metadata, then copies server values back or reloads after a locking conflict.
 * ATTab_LoadAttachmentMetaData fetches the list, binds it to the list box and makes the first item
 * current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.ImageViewer;
using MelviDex.PSClasses;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Controls.Wpf;
using Patagames.Pdf.Net.Controls.WinForms;
using Patagames.Pdf.Net.EventArguments;
using RadGroupBox = Telerik.WinControls.UI.RadGroupBox;
using RadTextBox = Telerik.WinControls.UI.RadTextBox;

namespace MelviDex.WorkOrder
{
    /// <summary>
    ///     Public Class FrmWorkOrder
    /// </summary>
    public partial class FrmWorkOrder : QuataVo
    {
        //SaTab
        #region SaTab Event Handlers

        private void ucServiceAttempt1_DeleteAttemptClick(object sender, System.EventArgs e)
        {

            //get the panel
            MbguiServiceAttempt sa = (sender as RadButton)?.Parent as MbguiServiceAttempt;
            // sa is null when the sender is not a RadButton or its parent is not an
            // MbguiServiceAttempt, and then nothing happens.
            if (sa != null)
            {
                // Tag holds the ServeAttempts model the panel edits; without one the data steps
                // are skipped but the panel is still cleared or removed below.
                ServeAttempts instance = sa.Tag as ServeAttempts;
                if (instance != null)
                {
                    //if it is not found in db, just remove it
                    if (instance.AttemptId == null) //remove
                    {
                        // Else remove from int
                        List<ServeAttempts> attemptList = new List<ServeAttempts>();
                        // A null AttemptId means the attempt was never saved, so Attempts is
                        // rebuilt keeping every entry except this one.
                        foreach (ServeAttempts attempt in _mSatabPersonServedItm.Attempts)
                        {
                            if (attempt != instance)
                            {
                                attemptList.Add(attempt);
                            }
                        }
                        // The array is replaced as a whole because an array cannot shrink in
                        // place.
                        _mSatabPersonServedItm.Attempts = attemptList.ToArray();
                    }
                    else //found in db, need to mark as delete
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        // A saved attempt is only flagged; answering No returns before the panel
                        // is touched.
                        var res = RadMessageBox.Show("Are you sure want to delete this attempt? (The delete is not saved until you save the record.)", "Delete Attempt Confirmation", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            // The entry stays in Attempts with Action "DELETE" and the tab becomes
                            // dirty, so the removal reaches the server only when the record is
                            // saved.
                            instance.Action = "DELETE";
                            SaMarkTabAsDirty();
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                //remove from gui
                if (sa.Name.Equals("ucServiceAttempt1"))
                {
                    //Just clear
                    sa.ServiceAttemptNotes = "";
                    // The first panel is never taken out of the layout; it is blanked and reused
                    // instead.
                    sa.CalendarDate = null;
                    sa.TimeValue = null;
                    ServeAttempts instanceNew = new ServeAttempts();

                    // A fresh ServeAttempts has no AttemptId, so anything typed here later counts
                    // as a new, unsaved attempt.
                    sa.Tag = instanceNew;
                    //Must sync values
                    foreach (DictionaryEntry dicEntry in _mSatabPanels)
                    {
                        // Before the redraw, each other panel's typed date, notes and time are
                        // copied into its Tag model, so the table rebuilt from Attempts starts
                        // from what those panels show.
                        MbguiAttemptPanel value = dicEntry.Value as MbguiAttemptPanel;
                        if (value != null && value.OServiceAttempt.Name != "ucServiceAttempt1")
                        {
                            ServeAttempts serAtmpt = (ServeAttempts)value.OServiceAttempt.Tag;
                            serAtmpt.AttemptDate = MbUtility.Nvls(value.OServiceAttempt.CalendarDate);
                            serAtmpt.AttemptNotes = value.OServiceAttempt.ServiceAttemptNotes;
                            serAtmpt.AttemptTime = value.OServiceAttempt.TimeValue;
                        }
                    }
                    RefreshSaAttemptTable(_mSatabPersonServedItm.Attempts, true);
                    return;
                }
                // Panels are keyed by the control name with "Service" removed, for example
                // "ucServiceAttempt3" is stored as "ucAttempt3".
                _mSatabPanels.Remove(sa.Name.Replace("Service", ""));
                // Every panel other than the first is deleted by removing its row from the table
                // layout.
                int rowInt = tlpAttempts.GetRow(sa);
                tlpAttempts.RemoveRow(rowInt);


            }
        }

        private void dtpSABillingDate_DateChanged(object sender, DateChangedEventArgs e)
        {
            // Two state fields are checked: billing edits mark the billing part dirty when billing
            // is being edited or the whole work order is new.
            if (_mSatabBillingState == MbFormState.EditRecord || _mWotabState == MbFormState.NewRecord)
            {
                SaMarkTabBillingAsDirty();
            }
        }

        #endregion

        //ATTab
        #region ATTab Event Handlers
        private void AtMarkTabAsDirty()
        {
            // Changes count only while the attachments page is shown and neither loading nor
            // drawing runs, so values set by AT_TabConfigure do not mark the tab dirty.
            if (radPageViewMain.SelectedPage == radPageViewPageAttachments && !_mAttabIsLoading && !_mAttabIsDrawing)
            {
                // Read-only and no-access states never become dirty.
                if (_mAttabState == MbFormState.EditRecord || _mAttabState == MbFormState.NewRecord)
                {
                    // The tab image is the dirty marker; AtMarkTabClean removes it.
                    radPageViewPageAttachments.Image = Properties.Resources.CommentHS;
                    _mAttabIsDirty = true;
                    imgLockedEdit.Visibility = ElementVisibility.Visible;
                }
            }
        }
        private bool AtIsDirty()
        {
            // A hidden tab, as after a no-access configure, never reports dirty even if the flag
            // is set.
            return (radPageViewPageAttachments.Item.Visibility == ElementVisibility.Visible && _mAttabIsDirty);
        }
        private void AtMarkTabClean()
        {
            radPageViewPageAttachments.Image = null;
            _mAttabIsDirty = false;
            // The toolbar flag is reset too, because ATTab_SaveAttachment uses it to decide
            // whether image bytes are sent.
            poImageToolbar1.IsDirty = false;
            imgLockedEdit.Visibility = ElementVisibility.Hidden;
        }

        private void AtClearWorkOrderFieldsAndForm()
        {
            // Drops the cached document types and current attachment; the work order number is
            // shown again from the instance, or "" when it has none.
            _mAttabDocumentTypeLst = null;
            _mAttabCurrentAttachment = null;
            lbATAttachments.DataSource = null;
            lbATAttachments.Items.Clear();
            txtATNotes.Text = "";
            txtATTitle.Text = "";
            txtATWorkOrderNumber.Text = _mInstanceWorkOrder.WorkOrderNumber?.ToString() ?? "";
            ddlATDocumentType.DataSource = null;
            ddlATPersonToServe.DataSource = null;
            ClearPdfViewer();
            ClearImageViewer();
            AtMarkTabClean();
        }
        private void AtDisableFields()
        {
            // Read-only layout: browsing, viewing and saving a file stay available, edit fields
            // are locked, and new attachments depend on NewRecord rights in the current process
            // state.
            lbATAttachments.Enabled = true;
            btnATView.Enabled = true;
            btnSaveFile.Enabled = true;
            btnATNewAttachment.Enabled = UserHasRightsToAttachments(MbFormState.NewRecord, _mWorkOrderProcessState);
            btnATDelete.Enabled = false;
            txtATNotes.Enabled = false;
            txtATTitle.Enabled = false;
            txtATWorkOrderNumber.Enabled = false;
            ddlATDocumentType.Enabled = false;
            ddlATPersonToServe.Enabled = false;

        }
        private void AtEnableFields()
        {
            // In edit mode the new-attachment button depends on the user having the activity code
            // "MAINT-NEW-AT".
            var itm = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-AT");
            btnATNewAttachment.Enabled = itm != null;
            lbATAttachments.Enabled = true;
            btnATDelete.Enabled = true;
            btnATView.Enabled = true;
            txtATNotes.Enabled = true;
            txtATTitle.Enabled = true;
            // The work order number stays read-only in both layouts.
            txtATWorkOrderNumber.Enabled = false;
            ddlATDocumentType.Enabled = true;
            ddlATPersonToServe.Enabled = true;
            btnSaveFile.Enabled = true;
        }
        private bool ATTab_SaveAttachment()
        {
            var returnValue = true;
            // Form values are first copied into _mAttabCurrentAttachment so the Attachment built
            // below carries the user's edits; a current attachment must exist here.
            ATTab_UpdateInstanceFromFromFields();



            // LoadDate is set to now here, but when the image is sent it is overwritten with the
            // current attachment's LoadDate.
            Attachment attach = new Attachment
            {
                AttachmentId = _mAttabCurrentAttachment.AttachmentId,
                DocumentTypeId = _mAttabCurrentAttachment.DocumentTypeId,
                Notes = _mAttabCurrentAttachment.Notes,
                PersonToServeId = _mAttabCurrentAttachment.PersonToServeId,
                Title = _mAttabCurrentAttachment.Title,
                WorkOrderId = _mAttabCurrentAttachment.WorkOrderId,
                WorkOrderNumber = _mAttabCurrentAttachment.WorkOrderNumber,
                Dataversion = _mAttabCurrentAttachment.Dataversion,
                LoadDate = MbUtility.Nvls(DateTime.Now)
            };


            ProcessOrganizerErrorCode res=0;
            // When the toolbar reports dirty, the whole picture is uploaded; otherwise only the
            // metadata is saved.
            if (poImageToolbar1.IsDirty)
            {
                try
                {

                    // Convert the image to a byte[]
                    byte[] myBytes;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // The picture is always encoded as JPEG; the MIME type is kept from the
                        // current attachment and the extension comes from it, falling back to
                        // ".jpeg".
                        picImageViewer.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        myBytes = stream.ToArray();
                    }

                    attach.RawData = myBytes;
                    // FileSize is the byte count of the encoded image.
                    attach.FileSize = attach.RawData?.Length ?? default(long);
                    attach.MimeType = _mAttabCurrentAttachment.MimeType;
                    attach.FileExtension = MbMimeTypes.GetFirstExtensionOrDefault(attach.MimeType, ".jpeg");
                    attach.LoadId = _mAttabCurrentAttachment.LoadId;
                    attach.LoadBy = _mAttabCurrentAttachment.LoadBy;
                    attach.LoadDate = _mAttabCurrentAttachment.LoadDate;
                  
                    // Passed by ref so values the service sets on attach, such as Dataversion, can
                    // be copied back below.
                    res = _mbLookup.SaveAttachment(ref attach);
                }
                catch (Exception ex)
                {
                    // Any exception is logged and turned into the general failure code, so the
                    // user sees the generic message further down.
                    Logger.Error(MbUtility.Logit("ATTAB", this.GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName,
                        MbApplication.MUser.SecurityClientId));
                    returnValue = false;
                    res = ProcessOrganizerErrorCode.ErrorCodeGeneralUnknownFailure;
                }
            }
            else
            {
                try
                {
                    // Save the metadata only
                    res = _mbLookup.SaveAttachmentMetadata(ref attach);
                }
                catch (Exception ex)
                {
                    Logger.Error(MbUtility.Logit("ATTAB", this.GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName,
                        MbApplication.MUser.SecurityClientId));
                    returnValue = false;
                    res = ProcessOrganizerErrorCode.ErrorCodeGeneralUnknownFailure;
                }
            }

            // On success only Dataversion, WorkOrderId and PersonToServeId are copied back;
            // keeping Dataversion current lets the next save pass the locking check.
            if (res == ProcessOrganizerErrorCode.ErrorCodeNone)
            {
                _mAttabCurrentAttachment.Dataversion = attach.Dataversion;
                _mAttabCurrentAttachment.WorkOrderId = attach.WorkOrderId;
                _mAttabCurrentAttachment.PersonToServeId = attach.PersonToServeId;
            }

            // On a locking conflict the attachments are reloaded, the tab is reconfigured, the
            // same attachment is selected again and all tabs are marked clean, dropping the user's
            // changes.
            if (res == ProcessOrganizerErrorCode.ErrorCodeOptimisticLockingFailure)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Another user has updated the attachment.  The system will reload the data.  You will need to make your changes again.", "SAVE FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);

                // The id is taken before the reload so the same item can be selected again
                // afterwards.
                int attachmentId = _mAttabCurrentAttachment.AttachmentId;
                // Debug.Assert runs only in debug builds; .Value below throws if the id is null.
                Debug.Assert(_mInstanceWorkOrder.WorkOrderId != null, "_mInstanceWorkOrder.WorkOrderId != null");
                LoadAttachments(_mInstanceWorkOrder.WorkOrderId.Value);
                if (_mAttabAttachLst.Count != 0)
                {
                    // Edit is requested first, and AT_TabConfigure may step it down to read-only
                    // or no access according to rights.
                    _mAttabState = MbFormState.EditRecord;
                    _mAttabState = AT_TabConfigure(_mAttabState, _mWorkOrderProcessState, true);
                }

                foreach (RadListDataItem itm in lbATAttachments.Items)
                {
                    // Value is the AttachmentId, as set by ValueMember when the list was bound.
                    if ((int)itm.Value == attachmentId)
                    {
                        itm.Selected = true;
                        break;
                    }
                }
                MarkAllTabsClean();
                returnValue = false;
            }

            // Only these three codes are handled; any other code leaves returnValue as set above.
            if (res == ProcessOrganizerErrorCode.ErrorCodeGeneralUnknownFailure)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An unknown error occurred when saving.  Please try again or contact your administrator.", "SAVE FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                returnValue = false;
            }


            return returnValue;
        }

        private bool ATTab_LoadAttachmentMetaData(int? pWorkOrderId)
        {
            var returnValue = true;
            try
            {
                // A null work order gives an empty list without calling the service; each item is
                // wrapped in an MbAttachmentItem for display.
                _mAttabAttachLst = pWorkOrderId == null ? new BindingList<AttachmentItem>() : new BindingList<AttachmentItem>(_mbLookup.ListAttachmentsForWorkOrder((int)pWorkOrderId));
                List<MbAttachmentItem> listBoxSource = new List<MbAttachmentItem>();
                foreach (AttachmentItem attachmentItm in _mAttabAttachLst)
                {
                    MbAttachmentItem lbItm = new MbAttachmentItem(attachmentItm);
                    listBoxSource.Add(lbItm);
                }

                //Add Listbox items  
                if (_mAttabAttachLst != null)
                {
                    // The display and value members are set while the list box is unbound, then
                    // the new list is bound.
                    lbATAttachments.DataSource = null;
                    lbATAttachments.DisplayMember = "DisplayCaption";
                    lbATAttachments.ValueMember = "AttachmentId";
                    lbATAttachments.DataSource = listBoxSource;

                    if (_mAttabAttachLst.Count > 0)
                    {
                        // The first attachment is selected and becomes current; an empty list
                        // clears the selection and the current attachment.
                        lbATAttachments.SelectedIndex = 0;
                        if (lbATAttachments.SelectedItem.DataBoundItem is MbAttachmentItem lbItm)
                        {
                            _mAttabCurrentAttachment = lbItm;
                        }

                    }
                    else
                    {
                        lbATAttachments.SelectedIndex = -1;
                        _mAttabCurrentAttachment = null;
                    }
                }

                // The reload flag is cleared only when loading succeeds; after an exception it
                // keeps its value.
                _mbReloadAt = false;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false; the list box may keep its earlier
                // binding.
                Logger.Error(MbUtility.Logit("ATTAB", this.GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName,
                    MbApplication.MUser.SecurityClientId));
                returnValue = false;
            }
            return returnValue;
        }
        private bool ATTab_HasAttachments(int pNWorkOrderToCheck)
        {
            var hasAttachments = false;
            try
            {
                List<AttachmentItem> lst = _mbLookup.ListAttachmentsForWorkOrder(pNWorkOrderToCheck);
                // A null list counts as no attachments, and so does a service error, which is only
                // logged.
                if (lst?.Count > 0)
                {
                    hasAttachments = true;
                }

            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("ATTAB", this.GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName,
                    MbApplication.MUser.SecurityClientId));
            }

            return hasAttachments;
        }
        private MbFormState AT_TabConfigure(MbFormState pWoState, MbWorkOrderProcessState.ProcessState pProcessState,
            bool bForceRefresh = false)
        {
            // Setting the drawing flag stops AtMarkTabAsDirty from reacting to the field changes
            // made here; each finished layout clears it before returning.
            _mAttabIsDrawing = true;
            // Rights fall back step by step, for example EditRecord without edit rights calls
            // itself with ReadonlyRecord, and without read rights that call becomes
            // NoaccessRecord.
            if (pWoState == MbFormState.ReadonlyRecord)
            {
                if (UserHasRightsToAttachments(MbFormState.ReadonlyRecord, pProcessState))
                {
                    ClearPdfViewer();
                    ClearImageViewer();
                    AtDisableFields();
                    radPageViewPageAttachments.Enabled = true;

                    //Configure From
                    if (!ATTab_PopulateDropdown(bForceRefresh))
                    {
                        // A dropdown failure tells the user and closes the form after marking
                        // every tab clean.
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Error populating the attachment dropdowns.  This form will now close.", "ATTAB CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        MarkAllTabsClean();
                        Close();
                    }


                    if (!ATTab_UpdateFormFieldsFromInstance())
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Error populating the attachment dropdowns.  This form will now close.", "ATTAB CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        MarkAllTabsClean();
                        // A field-update failure cancels the dialog and reports ReadonlyRecord.
                        DialogResult = DialogResult.Cancel;
                        return MbFormState.ReadonlyRecord;
                    }

                    // The tab is made visible again in case an earlier no-access configure
                    // collapsed it.
                    radPageViewPageAttachments.Item.Visibility = ElementVisibility.Visible;
                    _mWorkOrderProcessState = pProcessState;
                    // The status label shows the mode followed by the translated process state.
                    lblWorkOrderStatus.Text = @"READONLY / " + MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(pProcessState);
                    AtMarkTabClean();
                    _mAttabIsDrawing = false;
                    return MbFormState.ReadonlyRecord;
                }

                return AT_TabConfigure(MbFormState.NoaccessRecord, pProcessState, false);
            }

            if (pWoState == MbFormState.EditRecord)
            {
                if (UserHasRightsToAttachments(MbFormState.EditRecord, pProcessState))
                {
                    ClearPdfViewer();
                    ClearImageViewer();
                    AtEnableFields();
                    radPageViewPageAttachments.Enabled = true;
                    radPageViewPageAttachments.Item.Visibility = ElementVisibility.Visible;

                    //Configure From


                    if (!ATTab_PopulateDropdown(bForceRefresh))
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Error populating the attachment dropdowns.  This form will now close.", "ATTAB CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        MarkAllTabsClean();
                        Close();
                    }

                    if (!ATTab_UpdateFormFieldsFromInstance())
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Error populating the attachment dropdowns.  This form will now close.", "ATTAB CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        MarkAllTabsClean();
                        DialogResult = DialogResult.Cancel;
                        return MbFormState.ReadonlyRecord;
                    }

                    _mWorkOrderProcessState = pProcessState;
                    lblWorkOrderStatus.Text = @"EDIT / " + MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(pProcessState);
                    AtMarkTabClean();
                    _mAttabIsDrawing = false;
                    return MbFormState.EditRecord;
                }

                return AT_TabConfigure(MbFormState.ReadonlyRecord, pProcessState, false);
            }

            // No access clears the fields, marks the tab clean and collapses the tab.
            if (pWoState == MbFormState.NoaccessRecord)
            {
                ClearPdfViewer();
                ClearImageViewer();
                AtClearWorkOrderFieldsAndForm();
                AtMarkTabClean();
                lblWorkOrderStatus.Text = "No Access";
                radPageViewPageAttachments.Item.Visibility = ElementVisibility.Collapsed;
                _mAttabIsDrawing = false;
                return MbFormState.NoaccessRecord;
            }
            // Any other state, NewRecord included, ends here and is treated as no access.
            AtClearWorkOrderFieldsAndForm();
            AtMarkTabClean();
            lblWorkOrderStatus.Text = "No Access";
            radPageViewPageAttachments.Item.Visibility = ElementVisibility.Collapsed;
            _mAttabIsDrawing = false;
            return MbFormState.NoaccessRecord;


        }
        private void ClearPdfViewer()
        {
            // Loads the blank PDF from resources so the viewer shows an empty page.
            this.pdfViewer1.LoadDocument(Properties.Resources.Blank, null);
        }

        private void ClearImageViewer()
        {
            picImageViewer.Image = null;
        }
        private bool ATTab_PopulateDropdown(bool bRefreshFromServer)
        {
            // Document types are loaded first, and only that step decides the return value.
            bool bReturn = LoadAndSelectDocumentTypes(bRefreshFromServer);
            // The non-short-circuit | evaluates both sides but gives the same result as ||:
            // rebuild when unbound or when a refresh is forced.
            if (ddlATPersonToServe.DataSource == null | bRefreshFromServer)
            {
                _mAttabPtsAttachmentList = new List<PersonToServeItem>();
                // If the instance has no person list, the dropdown is bound to an empty list
                // without the "<None>" entry.
                if (_mInstancePersonToServeList.PersonToServe != null)
                {
                    // Id -1 stands for no person, and sorting by id puts it ahead of any
                    // non-negative id.
                    PersonToServeItem item1 = new PersonToServeItem
                    {
                        PersonToServeId = -1,
                        Name = @"<None>"
                    };

                    _mAttabPtsAttachmentList.Add(item1);
                    foreach (PersonToServeItem itm in _mInstancePersonToServeList.PersonToServe)
                    {
                        // Only the name and id are copied, so the dropdown is bound to new items
                        // rather than the instance's own.
                        PersonToServeItem psItm = new PersonToServeItem
                        {
                            Name = itm.Name,
                            PersonToServeId = itm.PersonToServeId
                        };
                        _mAttabPtsAttachmentList.Add(psItm);
                    }
                }

                ddlATPersonToServe.DataSource = null;
                
                ddlATPersonToServe.ValueMember = @"PersonToServeId";
                ddlATPersonToServe.DisplayMember = @"Name";
                // OrderBy is lazy, so the sorted order is produced when the dropdown enumerates
                // the list during binding.
                ddlATPersonToServe.DataSource = _mAttabPtsAttachmentList.OrderBy(s => s.PersonToServeId);
                
            }
            
            return bReturn;
        }

        #endregion
    }
}
