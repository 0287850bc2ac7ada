/*
 * Copies the stored company settings record into the maintenance form's controls: text boxes,
 * radio pairs, check boxes, the logo picture, the state and timezone lists and the memo box.
 * UpdateFormFieldsFromInstance fetches the record from the process object only when none is cached
 * yet, then reads every field from that one cached instance. To select the state it relies on
 * LoadStates and ReloadStateAndSelect. When the saved state is not among the bound items, it
 * searches the cached list, and if the state is missing there too, it reloads the list and
 * searches again. The method returns false only when the saved state still cannot be found after
 * that reload; all other fields are filled either way.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using RenneTro.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintCompany : QuataVo
    {
        #region UpdateFormFieldsFromInstance

        /// <summary>
        /// Needs ddlState bound, _mLkupLstStates loaded and ddlMemoType populated beforehand,
        /// because the court filter fallback reads _mLkupLstStates[0] and the memo step sets
        /// SelectedIndex to 0.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {
            bool bRtn = true;

            if (null == _mSecurityClientInstance)
            {
                // The record is fetched only when the field is null, so later calls show the
                // cached instance rather than a fresh copy.
                _mSecurityClientInstance = _mScProcess.GetSecurityClient();
            }

            this.txtCompanyName.Text = _mSecurityClientInstance.Name;
            this.txtAddressLine1.Text = _mSecurityClientInstance.Address1;
            this.txtAddressLine2.Text = _mSecurityClientInstance.Address2;
            this.txtCity.Text = _mSecurityClientInstance.City;
            this.txtFax.Value = _mSecurityClientInstance.Fax;
            this.txtPhone.Value = _mSecurityClientInstance.Telephone;
            this.txtZipCode.Text = _mSecurityClientInstance.ZipCode;
            this.txtTaxId.Text = _mSecurityClientInstance.TaxId;
            // The current culture matches the parse when the form is saved.
            this.txtPenaltyPercent.Text = _mSecurityClientInstance.PaymentPercentage?.ToString(System.Globalization.CultureInfo.CurrentCulture) ?? "0";
            // When one of these three nullable settings is null, its box shows fallback text ("0",
            // "0" or ".55") instead of being left empty.
            this.txtOffset.Text = _mSecurityClientInstance.ServiceDateOffset?.ToString() ?? "0";
            this.txtMileageRate.Text = _mSecurityClientInstance.MileageRate?.ToString(System.Globalization.CultureInfo.CurrentCulture) ?? ".55";
            this.txtCompanyType.Text = _mSecurityClientInstance.CompanyType;

            // logo
            try
            {
                // A null or zero-length logo clears the picture. If the bytes cannot be decoded,
                // the catch leaves whatever image was already shown.
                if (null != _mSecurityClientInstance.Logo &&
                    _mSecurityClientInstance.Logo.Length > 0)
                {
                    using (System.IO.MemoryStream ms2 =
                           new System.IO.MemoryStream(_mSecurityClientInstance.Logo))
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms2))
                    {
                        // An image read from a stream depends on that stream staying open, so
                        // copying it into a new Bitmap lets both the stream and the source image
                        // be disposed when the using blocks end.
                        picLogo.Image = new System.Drawing.Bitmap(img);
                    }
                }
                else
                {
                    picLogo.Image = null;
                }
            }
            catch
            {
                // ignored
            }

            this.txtPIC.Text = _mSecurityClientInstance.PersonInCharge;
            this.txtPICEmail.Text = _mSecurityClientInstance.PersonInChargeEmail;
            this.txtPICTitle.Text = _mSecurityClientInstance.PersonInChargeTitle;

            // In each pair, only the matching button is set On here; the other is not touched. For
            // example, "return" in any letter case selects rbReturnDate, and any other value
            // selects rbCurrentDate.
            if (_mSecurityClientInstance.ServiceDateBasis.Equals("RETURN", StringComparison.CurrentCultureIgnoreCase))
                this.rbReturnDate.ToggleState = ToggleState.On;
            else
                this.rbCurrentDate.ToggleState = ToggleState.On;

            if (_mSecurityClientInstance.SearchClientByCode)
                this.rbClientCodeSearch.ToggleState = ToggleState.On;
            else
                this.rbClientNameSearch.ToggleState = ToggleState.On;

            if (_mSecurityClientInstance.SearchCourtByCode)
                this.rbCourtByCode.ToggleState = ToggleState.On;
            else
                this.rbCourtByName.ToggleState = ToggleState.On;

            if (_mSecurityClientInstance.CanUserSetSearch)
                this.rbOverride.ToggleState = ToggleState.On;
            else
                this.rbNoOverride.ToggleState = ToggleState.On;

            this.txtEmailReply.Text = _mSecurityClientInstance.EmailFromAddress;
            this.txtEmailBCC.Text = _mSecurityClientInstance.EmailBccAddress;
            this.txtPreJobEmail.Text = _mSecurityClientInstance.PreJobEmail;
            this.txtAutoInvoiceTime.Text = _mSecurityClientInstance.AutoInvoiceTime;
            this.txtGPSLimit.Text = _mSecurityClientInstance.GPSLimit.ToString();
            this.txtGPSAccuracyLimit.Text = _mSecurityClientInstance.GPSAccuracyLimit.ToString();
            this.txtGPSTimeDifference.Text = _mSecurityClientInstance.GPSTimeDifference.ToString();
            // When InvoiceTerms is null, txtDefaultTerms keeps its previous text, unlike the
            // fields above, which are always overwritten.
            if (_mSecurityClientInstance.InvoiceTerms != null)
                this.txtDefaultTerms.Text = _mSecurityClientInstance.InvoiceTerms.Value.ToString();


            // A null StateId skips state selection entirely and leaves bRtn true.
            if (null != _mSecurityClientInstance.StateId)
            {
                bool bStateSelect = false;

                foreach(RadListDataItem wItem in this.ddlState.Items)
                {
                    if (wItem.Value.Equals(_mSecurityClientInstance.StateId))
                    {
                        wItem.Selected = true;

                        // The country label is set only when the bound item is a StateItem;
                        // otherwise the item stays selected and the label is left unchanged.
                        StateItem oItem = wItem.DataBoundItem as StateItem;

                        if (null != oItem)
                        {
                            this.lblCountryName.Text = oItem.Country;
                        }

                        bStateSelect = true;
                        break;
                    }
                }

                // The saved id is not among the bound items, which can happen because LoadStates
                // binds only active states. If the id is in the cached list, the list is rebound
                // to include that state.
                if (!bStateSelect)
                {
                    StateItem o = this._mLkupLstStates.Find(s => s.StateId == _mSecurityClientInstance.StateId);

                    if (null != o)
                    {
                        ReloadStateAndSelect(o);
                    }
                    else
                    {
                        // LoadStates(true) replaces _mLkupLstStates from the lookup service and
                        // rebinds ddlState, so the second Find also sees states that were not in
                        // the earlier list. If it still finds nothing, the method returns false.
                        LoadStates(true);
                        o = this._mLkupLstStates.Find(s => s.StateId == _mSecurityClientInstance.StateId);

                        if (null != o)
                        {
                            ReloadStateAndSelect(o);
                        }
                        else
                        {
                            bRtn = false;
                        }
                    }
                }
            }

            // The court filter label uses the first COURTFILTER preference value if there is one.
            // Otherwise it uses the selected state's abbreviation, or else entry 0 of the list,
            // which after LoadStates is the blank entry with StateId -1 and no StateAbbr set.
            string[] strPreference = MbSecurityClient.GetPreference("COURTFILTER", _mSecurityClientInstance.Preferences);

            if (null != strPreference && strPreference.Length > 0)
            {
                this.lblCourtFilter.Text = strPreference[0];
            }
            else
            {
                if (this.ddlState.SelectedIndex >= 0)
                {

                    StateItem oState = this.ddlState.Items[this.ddlState.SelectedIndex].DataBoundItem
                        as StateItem;

                    // When the selected item's bound object is not a StateItem, the label falls
                    // back to entry 0 of the list.
                    this.lblCourtFilter.Text = (null != oState) ? oState.StateAbbr : this._mLkupLstStates[0].StateAbbr;
                }
                else
                {
                    this.lblCourtFilter.Text = this._mLkupLstStates[0].StateAbbr;
                }
            }

            // The memo box always opens on the first memo type, and only the branch whose name
            // matches that item's text fills txtMemoNotes. If no branch matches, the box keeps its
            // previous text. The first two comparisons ignore case; the rest need an exact match.
            this.ddlMemoType.SelectedIndex = 0;

            string strType = this.ddlMemoType.SelectedItem?.Text ?? "";

            if (strType.Equals("Invoice Notes", StringComparison.CurrentCultureIgnoreCase))
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.Notes;
            }
            if (strType.Equals("Invioce Terms", StringComparison.CurrentCultureIgnoreCase))
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.TermsNotes;
            }
            if (strType == "Abode Notes")
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.AbodeNotes;
            }
            if (strType == "Work Order Notes")
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.WorkOrderNotes;
            }
            if (strType == "Affidavit Certification")
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.AffidavitCertificationNotes;
            }
            if (strType == "Skip Text")
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.SkipTextNotes;
            }
            if (strType == "Notary 1")
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.Notary1;
            }
            if (strType == "Notary 2")
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.Notary2;
            }
            if (strType == "Notary 3")
            {
                this.txtMemoNotes.Text = _mSecurityClientInstance.Notary3;
            }

            // PreferNotaryOption codes "C", "N" and "B" match in any letter case. A null or any
            // other value leaves all three buttons as they were.
            if ("C".Equals(_mSecurityClientInstance.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase))
            {
                this.rbCertification.ToggleState = ToggleState.On;
            }
            if ("N".Equals(_mSecurityClientInstance.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase))
            {
                this.rbNotary.ToggleState = ToggleState.On;
            }
            if ("B".Equals(_mSecurityClientInstance.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase))
            {
                this.rbCertificationAndNotary.ToggleState = ToggleState.On;
            }


            this.chkDefaultAffidavitUpperCase.ToggleState = (_mSecurityClientInstance.PreferAffidavitUpperCase) ?
                ToggleState.On : ToggleState.Off;

            this.chkAffidavitIncludeTotals.ToggleState = (_mSecurityClientInstance.PreferAffidavitIncludeTotals) ?
                ToggleState.On : ToggleState.Off;

            // Choosing the default SMTP server blanks the custom host, port, user name and
            // password boxes and turns SSL off, so values shown earlier do not linger on screen.
            if (_mSecurityClientInstance.SMTPUseDefault)
            {
                this.chkDefaultSMTP.ToggleState = ToggleState.On;

                this.chkSMTPEnableSSL.ToggleState = ToggleState.Off;
                this.txtSMTPHost.Text = "";
                this.txtSMTPPassword.Text = "";
                this.txtSMTPPort.Text = "";
                this.txtSMTPUserName.Text = "";
            }
            else
            {
                this.chkDefaultSMTP.ToggleState = ToggleState.Off;

                // SSL is turned on only when SMTPSSL holds true; null and false both turn it off.
                if (null != _mSecurityClientInstance.SMTPSSL)
                {
                    if (_mSecurityClientInstance.SMTPSSL.Value)
                    {
                        this.chkSMTPEnableSSL.ToggleState = ToggleState.On;
                    }
                    else
                    {
                        this.chkSMTPEnableSSL.ToggleState = ToggleState.Off;
                    }
                }
                else
                {
                    this.chkSMTPEnableSSL.ToggleState = ToggleState.Off;
                }
                this.txtSMTPHost.Text = _mSecurityClientInstance.SMTPHost;
                this.txtSMTPPassword.Text = _mSecurityClientInstance.SMTPPassword;
                this.txtSMTPPort.Text = _mSecurityClientInstance.SMTPPort.ToString();
                this.txtSMTPUserName.Text = _mSecurityClientInstance.SMTPUserName;
            }

            // Item values are matched to TimezoneId by exact, case-sensitive string comparison. If
            // nothing matches, the current timezone selection is left unchanged.
            RadListDataItem radItem = this.ddlTimezone.Items.FirstOrDefault(s =>
                s.Value.ToString().Equals(_mSecurityClientInstance.TimezoneId));

            if (null != radItem)
            {
                radItem.Selected = true;
            }


            UpdateProfileDefaultLabel();

            return bRtn;
        }


        #endregion

        #region LoadStates, ReloadStateAndSelect

        /// <summary>
        /// Does nothing unless bRefresh is true or no list is cached yet, so repeated calls with
        /// false keep the existing list and binding.
        /// </summary>
        private void LoadStates(bool bRefresh)
        {
            if (bRefresh || (null == this._mLkupLstStates))
            {
                this._mLkupLstStates = this._mbLookup.ListStates();

                StateItem wState = new StateItem()
                {
                    StateName = "",
                    StateId = -1,
                    IsActive = true,
                };
                // The blank entry (StateId -1) is inserted into the cached list itself, not only
                // into the binding, so Find calls and index 0 both see it. Its empty name sorts
                // before every other name, so it appears first in the dropdown.
                this._mLkupLstStates.Insert(0, wState);

                this.ddlState.DataSource = null;

                // Inactive states are left out of the dropdown, which is why a saved inactive
                // state has to go through ReloadStateAndSelect.
                this.ddlState.DataSource = this._mLkupLstStates
                    .Where(s => s.IsActive)
                    .OrderBy(s => s.StateName);

                this.ddlState.DisplayMember = "StateName";
                // Each item's Value is its StateId, which is what UpdateFormFieldsFromInstance and
                // ReloadStateAndSelect compare against.
                this.ddlState.ValueMember = "StateId";
            }
        }


        /// <summary>
        /// Rebinds ddlState to the active states plus xFind, even when xFind is inactive, keeping
        /// the cached list's order without re-sorting. It then selects xFind and shows its country.
        /// It returns true when an item with xFind's StateId is found and false otherwise. For
        /// example, an inactive state with StateId 12 passes the filter through the second
        /// condition and becomes the selected item.
        /// </summary>
        private bool ReloadStateAndSelect(StateItem xFind)
        {
            bool bRtn = false;

            this.ddlState.DataSource = null;

            this.ddlState.DataSource = this._mLkupLstStates.Where(s => s.IsActive || xFind.StateId == s.StateId);

            this.ddlState.DisplayMember = "StateName";
            this.ddlState.ValueMember = "StateId";

            foreach (RadListDataItem oItem in this.ddlState.Items)
            {
                if (oItem.Value.Equals(xFind.StateId))
                {
                    oItem.Selected = true;
                    bRtn = true;
                    this.lblCountryName.Text = xFind.Country;
                    break;
                }
            }

            return bRtn;
        }


        #endregion
    }
}
