/*
 * Handles work order form events and saves attachments. Leaving the address starts a background
 * process-server lookup, and changing the law firm recalculates service dates from the firm's own
 * basis or the application default. Attribute checks mark the tab dirty, list items and the PDF
 * toolbar are restyled or refreshed, and image edits on the attachments tab mark that tab dirty or
 * switch the form into edit mode. SaveAttachment serializes the displayed image and sends it with
 * the current attachment's fields through the lookup service, and Dispose releases the designer
 * components before the base form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex;
using System.Linq.Expressions;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizer;
using MelviDex.ImageViewer;
using MelviDex.PSClasses;
using Telerik.WinControls.Data;


namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {
        private void txtPTSAddress_Leave(object sender, EventArgs e)
        {
            // Skipped while the tab is loading, drawing or mapping, so field changes made by code
            // do not start a lookup.
            if (_mWotabWoIsLoading || _mWotabWoIsDrawing || _mWotabMappingIsActive)
            {
                return;
            }
            // if no process server is selected, start the background lookup when the address is filled in
            if (ddlProcessServer.SelectedIndex == -1 || ddlProcessServer.SelectedValue.ToString() == "-1")
            {
                // An address counts as filled when city and state are both set, or failing that
                // when a zip is set; for example a blank city with zip 12345 still qualifies.
                var addressChanged = !string.IsNullOrEmpty(txtCity.Text) && !string.IsNullOrEmpty(ddlState.Text);
                if (!addressChanged)
                {
                    addressChanged = !string.IsNullOrEmpty(txtZipCode.Text);
                }

                // The flag stops a second RunWorkerAsync while the worker is still busy, which
                // BackgroundWorker would reject with an exception.
                if (!_mBInCall & addressChanged)
                {
                    _mBInCall = true;
                    backgroundWorker2.RunWorkerAsync();
                }
            }
        }
        private void ddlLawFirm_Validated(object sender, EventArgs e)
        {
            // if the law firm has changed for an existing workorder and the 
            // law firm service date rules are not the same as a new workorder 
            // all service dates must be recaculated.

            // prevents this from being triggered when the law firm is added 
            // or loaded on the screen.
            if (_mInstanceWorkOrder?.ClientId != null && ddlLawFirm.SelectedIndex >= 0)
            {
                // If the selected firm is the one already stored on the work order, nothing has
                // changed and no dates are recalculated.
                var client = (LawFirmItem)ddlLawFirm.Items[ddlLawFirm.SelectedIndex].DataBoundItem;
                if (client.ClientId == _mInstanceWorkOrder.ClientId.Value)
                {
                    return;
                }
            }

            // A firm with its own basis uses the return date for 'R' and the receive date for 'C';
            // any other basis character triggers neither recalculation.
            if (_mLawFirmItemInstance != null && _mLawFirmItemInstance.UseServiceDefaultBasis == false)
            {
                if (_mLawFirmItemInstance.ServiceBasis.Equals('R'))
                {

                    ServiceDateLogicUpdate("RETURNDATE");
                }
            }
            if (_mLawFirmItemInstance != null && _mLawFirmItemInstance.UseServiceDefaultBasis == false)
            {
                if (_mLawFirmItemInstance.ServiceBasis.Equals('C'))
                {
                    ServiceDateLogicUpdate("RECEIVEDATE");
                }
            }
            // With no firm or a firm using the default, the application-wide setting decides:
            // "RETURN" picks RETURNDATE, any other value RECEIVEDATE.
            if (_mLawFirmItemInstance == null || _mLawFirmItemInstance.UseServiceDefaultBasis)
            {
                ServiceDateLogicUpdate(MbApplication.MSecurityClient.ServiceDateBasis.Equals("RETURN") ? "RETURNDATE" : "RECEIVEDATE");
            }

         
        }
        
        private void listWOAttributes_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
        {
            WoMarkTabAsDirty();
        }

        private void listWOAttributes_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            // Selected items are highlighted yellow only while the list is active. Both branches
            // set a solid gradient so the back color shows as a flat fill.
            if (e.VisualItem.IsControlActive && e.VisualItem.Selected)
            {
                e.VisualItem.GradientStyle = GradientStyles.Solid;
                e.VisualItem.BackColor = Color.Yellow;
            }
            else
            {
                e.VisualItem.GradientStyle = GradientStyles.Solid;
                e.VisualItem.BackColor = Color.Transparent;
            }
        }
    
        /// <summary>
        /// Once a document loads, the toolbar is enabled, shown and given the current page count;
        /// page changes below keep its page display in step.
        /// </summary>
        private void pdfViewer1_DocumentLoaded(object sender, EventArgs e)
        {
            poPdfToolbar1.Enabled = true;
            poPdfToolbar1.Visible = true;
            poPdfToolbar1.UpdatePages();
        }

        private void pdfViewer1_CurrentPageChanged(object sender, EventArgs e)
        {
            poPdfToolbar1.UpdatePages();

        }

        #region Attachment and secondary tab methods

        /// <summary>
        /// Paint is used to detect unsaved image edits. On the attachments page in edit or entry
        /// mode, the tab gets the comment icon, is marked dirty, the lock image shows and the
        /// status is cleared.
        /// </summary>
        private void picImageViewer_Paint(object sender, PaintEventArgs e)
        {
            // if comment is dirty enable attachment tab state to dirty
            if (radPageViewMain.SelectedPage == radPageViewPageAttachments && !_mAttabIsLoading && !_mAttabIsDrawing && poImageToolbar1.IsDirty
                && (_mAttabState == MbFormState.EditRecord || _mAttabState == MbFormState.EntryMode))
            {
                radPageViewPageAttachments.Image = Properties.Resources.CommentHS;
                _mAttabIsDirty = true;
                imgLockedEdit.Visibility = ElementVisibility.Visible;
                lblStatusText.Text = "";
                return;
            }
            // Dirty edits outside edit or entry mode switch the form to edit via the Edit button
            // if the user has rights; otherwise the status text explains why they cannot be saved.
            if (poImageToolbar1.IsDirty && _mAttabState != MbFormState.EditRecord && _mAttabState != MbFormState.EntryMode)
            {
                if (UserHasRightsToAttachments(MbFormState.EditRecord, _mWorkOrderProcessState))
                {
                    cmdEdit.PerformClick();
                }
                else
                {
                    lblStatusText.Text = "Image changes can only be saved while in Edit mode.  Click the Edit button to enable";
                }
            }
        }
        private bool SaveAttachment()
        {
            byte[] buffer;

            // The image is written in its own raw format, so the stored bytes keep the format it
            // was loaded in.
            using (var ms = new System.IO.MemoryStream())
            {
                picImageViewer.Image.Save(ms, picImageViewer.Image.RawFormat);
                buffer = ms.ToArray();
            }
            // The instance is refreshed from the form fields first, so edited title, notes and
            // type are copied into the new attachment.
            ATTab_UpdateInstanceFromFromFields();
            var attachment = new Attachment()
            {
                AttachmentId = _mAttabCurrentAttachment.AttachmentId,
                DocumentTypeId = _mAttabCurrentAttachment.DocumentTypeId,
                Notes = _mAttabCurrentAttachment.Notes,
                PersonToServeId = _mAttabCurrentAttachment.PersonToServeId,
                Title = _mAttabCurrentAttachment.Title,
                WorkOrderId = _mAttabCurrentAttachment.WorkOrderId,
                WorkOrderNumber = _mAttabCurrentAttachment.WorkOrderNumber,
                Dataversion = _mAttabCurrentAttachment.Dataversion,
                LoadDate = MbUtility.Nvls(DateTime.Now),
                RawData = buffer
            };
            // Returns true only when the service reports Success.
            return _mbLookup.SaveAttachment(ref attachment) == ProcessOrganizerErrorCode.Success;

        }

        #endregion

        #region Clean up any resources being used

      


        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base form is disposed in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
