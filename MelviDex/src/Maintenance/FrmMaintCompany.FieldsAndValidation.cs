/*
 * Keeps a company settings record (_mSecurityClientInstance) in step with this maintenance form,
 * and controls which of the form's fields can be edited. UpdateInstanceFromFromFields copies the
 * controls into the record, re-encoding the logo and putting defaults in place of unparsable
 * numbers. For several fields it also writes those defaults back into the controls, so the form
 * shows what was stored. SetRequiredFields, ClearRequiredFields and ValidateForSave apply the same
 * required-field rules in two ways: one marks labels, the other returns a yes or no. ClearForm
 * reloads the record from the server, and CmdSaveClick saves only when the form is marked dirty.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.Properties;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using MelviDex.PSClasses;
namespace MelviDex.Maintenance
{
    public partial class FrmMaintCompany : QuataVo
    {
        /// <summary>
        /// Fields are assigned one by one with no early exit. A failure while handling the logo is
        /// swallowed, and the remaining fields are still copied.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {
            _mSecurityClientInstance.Name = txtCompanyName.Text;
            _mSecurityClientInstance.Address1 = txtAddressLine1.Text;
            _mSecurityClientInstance.Address2 = txtAddressLine2.Text;
            _mSecurityClientInstance.City = txtCity.Text;
            // Fax and phone read the control's Value rather than its Text, so an empty Value
            // stores null instead of an empty string.
            _mSecurityClientInstance.Fax = txtFax.Value == null ? null : txtFax.Value.ToString();
            _mSecurityClientInstance.Telephone = txtPhone.Value == null ? null : txtPhone.Value.ToString();
            _mSecurityClientInstance.ZipCode = txtZipCode.Text;
            _mSecurityClientInstance.TaxId = txtTaxId.Text;
            _mSecurityClientInstance.CompanyType = txtCompanyType.Text;
            _mSecurityClientInstance.PersonInCharge = txtPIC.Text;
            _mSecurityClientInstance.PersonInChargeEmail = txtPICEmail.Text;
            _mSecurityClientInstance.PersonInChargeTitle = txtPICTitle.Text;
            // Set even when there is no logo, because any logo that is stored is always encoded as
            // PNG below.
            _mSecurityClientInstance.LogoType = ".PNG";
            try
            {
                if (picLogo.Image != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // The displayed image is copied into a new Bitmap and saved as PNG, so the
                        // stored bytes are PNG whatever format the image was loaded from.
                        Bitmap img1 = new Bitmap(picLogo.Image);
                        img1.Save(stream, ImageFormat.Png);
                        _mSecurityClientInstance.Logo = stream.ToArray();

                        // A PNG larger than 300000 bytes is redrawn at a fixed 250x250 without
                        // keeping the aspect ratio. For example, a 1000x400 logo encoding to
                        // 350000 bytes becomes a square 250x250 image. The smaller result is not
                        // checked against the limit again.
                        if (_mSecurityClientInstance.Logo.Length > 300000)
                        {
                            int width = 250;
                            int height = 250;

                            var img = new Bitmap(width, height);
                            var graph = Graphics.FromImage(img);
                            graph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            var destRect = new Rectangle(0, 0, width, height);
                            // The original picLogo.Image is drawn into the destination rectangle,
                            // so the whole image is scaled to fit 250x250 rather than cropped.
                            graph.DrawImage(picLogo.Image, destRect);
                            MemoryStream stream2 = new MemoryStream();

                            img.Save(stream2, ImageFormat.Png);
                            _mSecurityClientInstance.Logo = stream2.ToArray();
                            stream2.Dispose();

                            // The picture box now shows the shrunk image, so a later call encodes
                            // the 250x250 version and normally skips the resize.
                            picLogo.Image = img;

                        }
                    }
                }
                else
                {
                    // Clearing the picture clears the stored logo, while LogoType still reads
                    // ".PNG".
                    _mSecurityClientInstance.Logo = null;
                }
            }
            catch
            {
            }
            _mSecurityClientInstance.Country = lblCountryName.Text;
            // With no state selected, StateId keeps whatever value the record already had.
            if (ddlState.SelectedItem != null)
                _mSecurityClientInstance.StateId = ((StateItem)ddlState.SelectedItem.DataBoundItem).StateId;
            var gpsLimit = txtGPSLimit.Text;
            // Blank or non-numeric text takes a fixed default. The default is formatted with the
            // current culture, matching the parse below.
            if (string.IsNullOrWhiteSpace(gpsLimit) || !IsNumber(gpsLimit) || !decimal.TryParse(gpsLimit, out _))
            {
                gpsLimit = 201.168.ToString(CultureInfo.CurrentCulture);
            }
            // A value is kept only if both IsNumber and decimal.TryParse accept it. The
            // decimal.Parse calls below therefore get either checked text or a default formatted
            // in the same culture.
            var gpsAccuracy = txtGPSAccuracyLimit.Text;
            if (string.IsNullOrWhiteSpace(gpsAccuracy) || !IsNumber(gpsAccuracy) || !decimal.TryParse(gpsAccuracy, out _))
            {
                gpsAccuracy = 100.584.ToString(CultureInfo.CurrentCulture);
            }
            var gpsTime = txtGPSTimeDifference.Text;
            // The time difference must parse as an int, so text such as "1.5" falls back to 1440.
            if (string.IsNullOrWhiteSpace(gpsTime) || !IsNumber(gpsTime) || !int.TryParse(gpsTime, out _))
            {
                gpsTime = 1440.ToString();
            }
            // Parsing here uses the current culture, the same culture that decimal.TryParse used
            // above.
            _mSecurityClientInstance.GPSLimit = decimal.Parse(gpsLimit);
            _mSecurityClientInstance.GPSAccuracyLimit = decimal.Parse(gpsAccuracy);
            _mSecurityClientInstance.GPSTimeDifference = int.Parse(gpsTime);
            _mSecurityClientInstance.SearchClientByCode = rbClientCodeSearch.ToggleState == ToggleState.On;
            _mSecurityClientInstance.SearchCourtByCode = rbCourtByCode.ToggleState == ToggleState.On;
            _mSecurityClientInstance.CanUserSetSearch = rbOverride.ToggleState == ToggleState.On;

            _mSecurityClientInstance.EmailFromAddress = txtEmailReply.Text;
            _mSecurityClientInstance.EmailBccAddress = txtEmailBCC.Text;
            _mSecurityClientInstance.PreJobEmail = txtPreJobEmail.Text;
            _mSecurityClientInstance.AutoInvoiceTime = txtAutoInvoiceTime.Text;
            // Any state of the radio group other than rbReturnDate being on is stored as
            // "CURRENT".
            _mSecurityClientInstance.ServiceDateBasis = rbReturnDate.ToggleState == ToggleState.On ? "RETURN" : "CURRENT";
            var offset = txtOffset.Text;
            int intOffset;
            // Text that is not an integer, such as "" or "2.5", is stored as 1, and the text box
            // is reset to "1" to match.
            if (int.TryParse(offset, out intOffset))
              _mSecurityClientInstance.ServiceDateOffset = intOffset;
            else
            {
                _mSecurityClientInstance.ServiceDateOffset = 1;
                txtOffset.Text = "1";
            }                
            // An unparsable penalty percent becomes 0 in both the record and the text box.
            if (double.TryParse(txtPenaltyPercent.Text, out var percent))
                _mSecurityClientInstance.PaymentPercentage = percent;
            else
            {
                _mSecurityClientInstance.PaymentPercentage = 0;
                txtPenaltyPercent.Text = "0";
            }

            // Unparsable invoice terms fall back to 30, and the text box shows "30".
            if (int.TryParse(txtDefaultTerms.Text, out var result))
                _mSecurityClientInstance.InvoiceTerms = result;
            else
            {
                _mSecurityClientInstance.InvoiceTerms = 30;
                txtDefaultTerms.Text = "30";
            }

            if (decimal.TryParse(txtMileageRate.Text, out var tmpData))
                _mSecurityClientInstance.MileageRate = tmpData;
            else
            {
                // The 0.55 default is built from a double, and the box shows it as ".55".
                _mSecurityClientInstance.MileageRate = new decimal(0.55);
                txtMileageRate.Text = ".55";
            }
          
            

            // Only the note field that matches the memo type currently selected receives
            // txtMemoNotes, and the other note fields stay as they are. The first two comparisons
            // ignore case, while the rest need an exact match, so text matching no branch stores
            // nothing.
            if (ddlMemoType.SelectedItem != null)
            {
                string dPrefType = ddlMemoType.SelectedItem.Text;
                if (dPrefType.Equals("Invoice Notes", StringComparison.CurrentCultureIgnoreCase))
                {
                    _mSecurityClientInstance.Notes = txtMemoNotes.Text;
                }
                if (dPrefType.Equals("Invoice Terms", StringComparison.CurrentCultureIgnoreCase))
                {
                    _mSecurityClientInstance.TermsNotes = txtMemoNotes.Text;
                }
                if (dPrefType == "Abode Notes")
                {
                    _mSecurityClientInstance.AbodeNotes = txtMemoNotes.Text;
                }
                if (dPrefType == "Work Order Notes")
                {
                    _mSecurityClientInstance.WorkOrderNotes = txtMemoNotes.Text;
                }
                if (dPrefType == "Affidavit Certification")
                {
                    _mSecurityClientInstance.AffidavitCertificationNotes = txtMemoNotes.Text;
                }
                if (dPrefType == "Skip Text")
                {
                    _mSecurityClientInstance.SkipTextNotes = txtMemoNotes.Text;
                }
                if (dPrefType == "Notary 1")
                {
                    _mSecurityClientInstance.Notary1 = txtMemoNotes.Text;
                }
                if (dPrefType == "Notary 2")
                {
                    _mSecurityClientInstance.Notary2 = txtMemoNotes.Text;
                }
                if (dPrefType == "Notary 3")
                {
                    _mSecurityClientInstance.Notary3 = txtMemoNotes.Text;
                }
            }

            //Perfer Notary Options
            if (rbNotary.ToggleState == ToggleState.On) { _mSecurityClientInstance.PreferNotaryOption = "N"; }
            // These checks run in order, so if more than one button is on, "B" wins over "C" and
            // "C" wins over "N". If none is on, PreferNotaryOption keeps its previous value.
            if (rbCertification.ToggleState == ToggleState.On) { _mSecurityClientInstance.PreferNotaryOption = "C"; }
            if (rbCertificationAndNotary.ToggleState == ToggleState.On) { _mSecurityClientInstance.PreferNotaryOption = "B"; }
            _mSecurityClientInstance.PreferAffidavitUpperCase = chkDefaultAffidavitUpperCase.ToggleState == ToggleState.On;
            _mSecurityClientInstance.PreferAffidavitIncludeTotals = chkAffidavitIncludeTotals.ToggleState == ToggleState.On;

            // Using the default SMTP blanks every custom SMTP setting in both the record and the
            // controls, so the form and the stored record agree.
            if (chkDefaultSMTP.ToggleState == ToggleState.On)
            {
                _mSecurityClientInstance.SMTPUseDefault = true;
                _mSecurityClientInstance.SMTPHost = null;
                txtSMTPHost.Text = "";
                _mSecurityClientInstance.SMTPPassword = null;
                txtSMTPPassword.Text = "";
                _mSecurityClientInstance.SMTPPort = null;
                txtSMTPPort.Text = "";
                _mSecurityClientInstance.SMTPSSL = null;
                chkSMTPEnableSSL.ToggleState = ToggleState.Off;
                _mSecurityClientInstance.SMTPUserName = null;
                txtSMTPUserName.Text = "";

            }
            else
            {
                _mSecurityClientInstance.SMTPUseDefault = false;
                // With a custom server, the host, user name and password are stored as typed, even
                // when empty.
                _mSecurityClientInstance.SMTPSSL = chkSMTPEnableSSL.ToggleState == ToggleState.On;
                _mSecurityClientInstance.SMTPHost = txtSMTPHost.Text;
                _mSecurityClientInstance.SMTPPassword = txtSMTPPassword.Text;
                int myData;
                // A port that does not parse as an int becomes 25, and both the control's Value
                // and its Text are set so that the form shows 25.
                if (!int.TryParse(txtSMTPPort.Value.ToString(), out myData))
                {
                    myData = 25;
                    txtSMTPPort.Value = 25;
                    txtSMTPPort.Text = "25";
                }

                _mSecurityClientInstance.SMTPPort = myData;
                _mSecurityClientInstance.SMTPUserName = txtSMTPUserName.Text;
            }
            //lets save timezone info 

            var tzii = ddlTimezone.SelectedItem.DataBoundItem as System.TimeZoneInfo;

            // When the selected item is not bound to a TimeZoneInfo, the Windows time zone id
            // "Central Standard Time" is stored instead.
            _mSecurityClientInstance.TimezoneId = tzii == null ? "Central Standard Time" : tzii.Id;
        }
        /// <summary>
        /// Puts the form into its editable state. The SMTP detail controls follow chkDefaultSMTP
        /// and become editable only when the default server is not in use.
        /// </summary>
        private void EnableFields()
        {
            txtCompanyName.Enabled = true;
            txtAddressLine1.Enabled = true;
            txtAddressLine2.Enabled = true;
            txtCity.Enabled = true;
            ddlState.Enabled = true;
            txtZipCode.Enabled = true;
            txtFax.Enabled = true;
            txtPhone.Enabled = true;
            txtTaxId.Enabled = true;
            pageCompanyInformation.Enabled = true;
            pagePreference.Enabled = true;
            pageGPS.Enabled = true;
            pageEmail.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
            txtAutoInvoiceTime.Enabled = true;
            txtCompanyType.Enabled = true;
            txtPIC.Enabled = true;
            txtPICEmail.Enabled = true;
            txtPICTitle.Enabled = true;
            txtGPSLimit.Enabled = true;
            txtGPSAccuracyLimit.Enabled = true;
            txtGPSTimeDifference.Enabled = true;
            picLogo.Enabled = true;
            btnClearLogo.Enabled = true;
            btnLogo.Enabled = true;
            chkDefaultSMTP.Enabled = true;
            if (chkDefaultSMTP.Checked)
            {
                txtSMTPHost.Enabled = false;
                txtSMTPPassword.Enabled = false;
                txtSMTPPort.Enabled = false;
                txtSMTPUserName.Enabled = false;
                chkSMTPEnableSSL.Enabled = false;
            }
            else
            {
                txtSMTPHost.Enabled = true;
                txtSMTPPassword.Enabled = true;
                txtSMTPPort.Enabled = true;
                txtSMTPUserName.Enabled = true;
                chkSMTPEnableSSL.Enabled = true;
            }
            txtEmailReply.Enabled = true;
            txtEmailBCC.Enabled = true;
            txtPreJobEmail.Enabled = true;
            chkAffidavitIncludeTotals.Enabled = true;
            chkDefaultAffidavitUpperCase.Enabled = true;
            rbNotary.Enabled = true;
            rbCertification.Enabled = true;
            rbCertificationAndNotary.Enabled = true;
        }
        /// <summary>
        /// Read-only state. cmdClose stays enabled so the user can still leave the form while
        /// saving is blocked.
        /// </summary>
        private void DisableFields()
        {
            txtCompanyName.Enabled = false;
            txtAddressLine1.Enabled = false;
            txtAddressLine2.Enabled = false;
            txtCity.Enabled = false;
            ddlState.Enabled = false;
            txtZipCode.Enabled = false;
            txtFax.Enabled = false;
            txtPhone.Enabled = false;
            txtTaxId.Enabled = false;
            pagePreference.Enabled = false;
            pageCompanyInformation.Enabled = false;
            pageGPS.Enabled = false;
            pageEmail.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            txtGPSLimit.Enabled = false;
            txtGPSAccuracyLimit.Enabled = false;
            txtGPSTimeDifference.Enabled = false;
            cmdClose.Enabled = true;

            txtAutoInvoiceTime.Enabled = false;
            txtCompanyType.Enabled = false;
            txtPIC.Enabled = false;
            txtPICEmail.Enabled = false;
            txtPICTitle.Enabled = false;
            picLogo.Enabled = false;
            btnClearLogo.Enabled = false;
            btnLogo.Enabled = false;
            txtSMTPHost.Enabled = false;
            txtSMTPPassword.Enabled = false;
            txtSMTPPort.Enabled = false;
            txtSMTPUserName.Enabled = false;
            chkSMTPEnableSSL.Enabled = false;
            chkDefaultSMTP.Enabled = false;
            //Reply Email
            txtEmailReply.Enabled = false;
            txtEmailBCC.Enabled = false;
            txtPreJobEmail.Enabled = false;
            chkAffidavitIncludeTotals.Enabled = false;
            chkDefaultAffidavitUpperCase.Enabled = false;
            rbNotary.Enabled = false;
            rbCertification.Enabled = false;
            rbCertificationAndNotary.Enabled = false;
        }

        /// <summary>
        /// Removes the marker from all nine labels that SetRequiredFields can mark, including phone
        /// and state.
        /// </summary>
        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblCompanyName);
            RequiredMarkUpOff(lblAddress);
            RequiredMarkUpOff(lblCity);
            RequiredMarkUpOff(lblZipCode);
            RequiredMarkUpOff(lblState);
            RequiredMarkUpOff(lblPhone);
            RequiredMarkUpOff(lblPenaltyPercent);
            RequiredMarkUpOff(lblTerms);
            RequiredMarkUpOff(lblDateOffset);
        }

        /// <summary>
        /// Phone and state are only ever marked here, never unmarked, so ClearRequiredFields should
        /// run first to remove stale markers from those two labels.
        /// </summary>
        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtCompanyName,lblCompanyName);
            RequiredMarkUpOn(txtAddressLine1,lblAddress);
            RequiredMarkUpOn(txtCity,lblCity);
            RequiredMarkUpOn(txtZipCode,lblZipCode);
            
            RequiredMarkUpOn(txtPenaltyPercent,lblPenaltyPercent);
            RequiredMarkUpOn(txtDefaultTerms,lblTerms);
            RequiredMarkUpOn(txtOffset,lblDateOffset);
            if (txtPhone.Text.Trim().Length == 0)
            {
                if (!lblPhone.Text.EndsWith("*")) lblPhone.Text = String.Format(Resources.FieldErrorMarkUp, lblPhone.Text);
                lblPhone.ForeColor = Color.Red;
            }
            // The order of these checks matters: the null and index tests short-circuit before the
            // cast of DataBoundItem. A state whose StateId is -1 is treated as no selection.
            if ((ddlState.SelectedItem == null) || (ddlState.SelectedIndex == -1) || (((StateItem)ddlState.SelectedItem.DataBoundItem).StateId == -1))
            {
                if (!lblState.Text.EndsWith("*")) lblState.Text = String.Format(Resources.FieldErrorMarkUp, lblState.Text);
                lblState.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// If the text is blank after trimming, the label is wrapped using
        /// Resources.FieldErrorMarkUp and turned red. The EndsWith check stops a label that already
        /// ends in "*" from being wrapped twice. A filled field has its marker removed.
        /// </summary>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (!pLabelToMark.Text.EndsWith("*")) pLabelToMark.Text = String.Format(Resources.FieldErrorMarkUp, pLabelToMark.Text);
                pLabelToMark.ForeColor = Color.Red;
            }
            else RequiredMarkUpOff(pLabelToMark);
        }
        /// <summary>
        /// Every "*" in the label text is removed, not just a trailing one, and the label is set
        /// back to black.
        /// </summary>
        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = Color.Black;
        }

        /// <summary>
        /// Drops any unsaved edits by fetching the record again with the signed-in user's
        /// credentials and server address. UpdateFormFieldsFromInstance then refills the controls
        /// from that record.
        /// </summary>
        private void ClearForm()
        {
            var companyApi = new MbSecurityClient(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mSecurityClientInstance = companyApi.GetSecurityClient();
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// Runs every check rather than stopping at the first failure, and returns false if any one
        /// fails. The state check here only tests for a null selection, so an item with StateId -1
        /// passes even though SetRequiredFields marks it.
        /// </summary>
        private bool ValidateForSave()
        {
            bool validated = true;
            if (txtCompanyName.Text.Trim().Length == 0) validated = false;
            if (txtAddressLine1.Text.Trim().Length == 0) validated = false;
            if (txtCity.Text.Trim().Length == 0) validated = false;
            if (txtZipCode.Text.Trim().Length == 0) validated = false;
            if (txtPhone.Text.Trim().Length == 0) validated = false;
            if (ddlState.SelectedItem == null) validated = false;
            if ((txtOffset.Text.Trim().Length == 0) || !IsNumber(txtOffset.Text)) validated = false;
            if ((txtPenaltyPercent.Text.Trim().Length == 0) || !IsNumber(txtPenaltyPercent.Text)) validated = false;
            if ((txtDefaultTerms.Text.Trim().Length == 0) || !IsNumber(txtDefaultTerms.Text)) validated = false;
            return validated;
        }
        /// <summary>
        /// Does nothing when the form is not dirty. After a successful SaveSecurityClientRecord,
        /// the form is configured for EditRecord.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                if (SaveSecurityClientRecord()) ConfigureForm(MbFormState.EditRecord, false);
                return;
            }
        }
    }
}
