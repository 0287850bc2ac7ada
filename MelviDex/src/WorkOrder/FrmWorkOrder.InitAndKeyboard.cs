/*
 * Sets up and drives the work order form's tabs. InitializeWorkOrderTab wires dropdown events,
 * limits dropdowns by permission, fills the timezone list and restores saved split panel sizes.
 * The load handler then builds the lookup, work order and maintenance service clients, configures
 * the WO tab for a new record and can preload a given work order. Keyboard handlers make Tab,
 * Shift+Tab and Return cycle within the current page; KeyDown sets a shared flag that KeyPress and
 * KeyUp read to swallow the same Return. The save helpers save a tab only when it is dirty and
 * editable.
 */
using DirectShowLib;
using GMap.NET;
using GMap.NET.WindowsForms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.Scanning;
using Patagames.Pdf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using log4net;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {
        #region WORK ORDER TAB

        // initialize the work order tab
        private void InitializeWorkOrderTab() 
        {
            // set up dropdown events
            ddlLawFirm.SelectedIndexChanged += DdlLawFirmSelectedIndexChanged;
            // Every required dropdown shares DdlValidating, so one handler decides whether a
            // selection is acceptable, while the law firm and state dropdowns also get
            // selection-change handlers and the defendant textbox reacts on Leave.
            ddlLawFirm.Validating += DdlValidating;
            ddlCourt.Validating += DdlValidating;
            ddlContact.Validating += DdlValidating;
            ddlState.SelectedIndexChanged += DdlStateSelectedIndexChanged;
            ddlState.Validating += DdlValidating;
            txtDefendant.Leave += TxtDefendantLeave;
            ddlProcessServer.Validating += DdlValidating;
            ddlProcessType.Validating += DdlValidating;


            // set up editable/readonly dropdowns
            if (!_mWotabCanAddLawFirm)
            {
                // When the user may not add law firms, the dropdown is limited to its existing
                // text; process servers and courts follow the same pattern below, each under its
                // own permission flag.
                ddlLawFirm.LimitToText = true;
            }

            if (!_mWotabCanEditLawFirm)
            {
                // Missing edit permission only disables the edit button; the law firm dropdown
                // itself stays usable.
                cmdEditLawFirm.Enabled = false;
            }

            if (!_mWotabCanAddProcessServer)
            {
                ddlProcessServer.LimitToText = true;
            }            

            // State and every service-attempt and attachment lookup are limited unconditionally,
            // since no permission flag governs them here.
            ddlState.LimitToText = true;

            if (!_mWotabCanAddCourt)
            {
                ddlCourt.LimitToText = true;
            }

            ddlSABuild.LimitToText = true;
            ddlSAHairColor.LimitToText = true;
            ddlSARace.LimitToText = true;
            ddlSAServiceType.LimitToText = true;
            ddlSASex.LimitToText = true;
            ddlSATypeOfPremise.LimitToText = true;
            ddlSAReasons.LimitToText = true;
            ddlATDocumentType.LimitToText = true;
            ddlATPersonToServe.LimitToText = true;
            
            // add the timezone ids
            var timezones = new List<TimeZoneInfo>
                {
                    TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time"),
                    TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time"),
                    TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time"),
                    TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time"),
                    TimeZoneInfo.FindSystemTimeZoneById("Hawaiian Standard Time"),
                    TimeZoneInfo.FindSystemTimeZoneById("Alaskan Standard Time")
                };
            
            // Only six fixed US zones are offered; FindSystemTimeZoneById throws
            // TimeZoneNotFoundException if one of these ids is not installed on the machine.
            ddlTimezone.DataSource = timezones;
            ddlTimezone.DisplayMember = "DisplayName";
            // Binding DisplayName as text and Id as value makes each item's Value the zone id
            // string, which the cast in the lookup below relies on.
            ddlTimezone.ValueMember = "Id";

            // Preselects the zone whose id matches the security client's TimezoneId, ignoring
            // case; with no match ldi is null and no zone is selected.
            var ldi = ddlTimezone.Items.FirstOrDefault(s =>
                ((string)s.Value).Equals(MbApplication.MSecurityClient.TimezoneId, StringComparison.CurrentCultureIgnoreCase));
            
            if(ldi != null)
             ldi.Selected = true;

            // get default show search types
            _mWotabShowLawfirmCodeSearch = MbApplication.MSecurityClient.SearchClientByCode;
            // Security client settings give the default search mode, by code or by name, for law
            // firms and courts; user preferences may override them below.
            _mWotabShowCourtCodeSearch = MbApplication.MSecurityClient.SearchCourtByCode;

            // use mbuser setting if can set search type
            if (MbApplication.MSecurityClient.CanUserSetSearch)
            {
                // Only the first preference value counts: "ByCode" turns code search on, "ByName"
                // turns it off, and any other value, a null result or an empty array keeps the
                // security client default.
                var sValue = MbApplication.MUser.GetPreference("ClientSearch", MbApplication.MUserProfile.Preferences);

                if (sValue != null && sValue.Length > 0)
                {
                    if ((sValue[0]).Equals("ByCode", StringComparison.CurrentCultureIgnoreCase))
                    {
                        _mWotabShowLawfirmCodeSearch = true;
                    }
                    if (sValue[0].Equals("ByName", StringComparison.CurrentCultureIgnoreCase))
                    {
                        _mWotabShowLawfirmCodeSearch = false;
                    }
                }

                // The court preference follows the same rules, reusing sValue.
                sValue = MbApplication.MUser.GetPreference("CourtSearch", MbApplication.MUserProfile.Preferences);
                
                if (sValue != null && sValue.Length > 0)
                {
                    if (sValue[0].Equals("ByCode", StringComparison.CurrentCultureIgnoreCase))
                    {
                        _mWotabShowCourtCodeSearch = true;
                    }

                    if (sValue[0].Equals("ByName", StringComparison.CurrentCultureIgnoreCase))
                    {
                        _mWotabShowCourtCodeSearch = false;
                    }

                }
            }
            
            // size the service panel
            var splitSizeService = MbApplication.MUserLocal.SaTabServiceInfoPanel;
            // A saved service panel size is restored only when both height and width exceed 40;
            // for example a stored 300x35 is ignored and the designer size stays.
            if (splitSizeService != null)
            {
                if (splitSizeService.Value.Height > 40)
                {
                    if (splitSizeService.Value.Width > 40)
                    {
                        radSplitContainer3.SplitPanels["splitPanel5"].SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
                        radSplitContainer3.SplitPanels["splitPanel5"].SizeInfo.AbsoluteSize = splitSizeService.Value;
                    }
                }
            }

            // attach user controls to panels
            splitPanel8.Dock = DockStyle.Fill;
            // Fill docking makes the service attempt control take the whole panel so it resizes
            // with the splitter.
            ucServiceAttempt1.Dock = DockStyle.Fill;

            // size the attempts panel
            var splitSizeAttempt = MbApplication.MUserLocal.SaTabAttemptInfoPanel;
            // The attempts panel uses the same 40-pixel minimum in each dimension before its saved
            // size is applied.
            if (splitSizeAttempt != null)
            {
                if (splitSizeAttempt.Value.Height > 40)
                {
                    if (splitSizeAttempt.Value.Width > 40)
                    {
                        radSplitContainer4.SplitPanels["splitPanel7"].SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
                        radSplitContainer4.SplitPanels["splitPanel7"].SizeInfo.AbsoluteSize = splitSizeAttempt.Value;
                    }
                }
            }
            
            // save changes
            MbApplication.MUserLocal.SaTabServiceInfoPanel = radSplitContainer3.SplitPanels["splitPanel5"].Size;
            // Writing the current sizes back right away stores either the restored values or, when
            // a stored size was rejected or missing, the current designer size, so a rejected
            // value is overwritten on save.
            MbApplication.MUserLocal.SaTabAttemptInfoPanel = radSplitContainer4.SplitPanels["splitPanel7"].Size;
            MbApplication.MUserLocal.Save();

            // attempts scroll control- change padding when scrollbar appears
            tlpAttempts.Layout += delegate
            {
                // The padding change is posted with BeginInvoke so it runs after the current
                // layout pass instead of inside the Layout handler; when the horizontal scrollbar
                // shows, right padding equal to the system vertical scrollbar width is added,
                // otherwise padding goes back to zero.
                BeginInvoke(new MethodInvoker(() =>
                    {
                        if (tlpAttempts.HorizontalScroll.Visible)
                        {
                            int vsbw = SystemInformation.VerticalScrollBarWidth;
                            tlpAttempts.Padding = new Padding(0, 0, vsbw, 0);
                        }
                        else
                        {
                            tlpAttempts.Padding = new Padding(0);
                        }
                    }));
            };
        }

        // load event for the form
        private void FrmWorkOrderTabLoad(object sender, EventArgs e)
        {
            // check if a user is logged in
            if (MbApplication.MUser == null)
            {
                // Without a logged-in user the form closes before any service client is built,
                // since every client below takes its credentials from MbApplication.MUser.
                Close();
                return;
            }

            try
            {
                _mToolTip = new ToolTip();

                // add custom provider
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

                // The loading flag is raised for the setup below and cleared in finally, even when
                // setup throws.
                _mWotabWoIsLoading = true;

                // remember gbPTS height- will be shrunk at times
                _mWotabDefaultGbPtsHeight = gbPTS.Height;
                // The original gbPTS height and the group box tops are kept so later layout
                // changes can shrink and then restore them.
                _mWotabDefaultGbProcessServerTop = gbProcessServer.Top;
                _mWotabDefaultGbMiscellaneousTop = gbMiscellaneous.Top;

                // Each of the three service clients is built with the same user name, password,
                // security client id and server URI, so all of them act for the logged-in user.
                _mbLookup =
                    new RalsaRex(
                        MbApplication.MUser.UserName,
                        MbApplication.MUser.UserPassword,
                        MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                _mbWorkOrder =
                    new MbWorkOrder(
                        MbApplication.MUser.UserName,
                        MbApplication.MUser.UserPassword,
                        MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                _mbMaintenance =
                    new MbMaintenance(
                        MbApplication.MUser.UserName,
                        MbApplication.MUser.UserPassword,
                        MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                // A fresh form starts as a new work order in the New process state, while the
                // service and attachment tabs stay read-only; WO_TabConfigure returns the state it
                // applies, which replaces _mWotabState.
                _mWotabState = MbFormState.NewRecord;
                _mWorkOrderProcessState = MbWorkOrderProcessState.ProcessState.New;

                _mSatabState = MbFormState.ReadonlyRecord;
                _mAttabState = MbFormState.ReadonlyRecord;

                _mWotabState = WO_TabConfigure(_mWotabState, _mWorkOrderProcessState, true);
                dtpReturnDate.Margin = new Padding(3, 3, 3, 3);

                radPageViewMain.SelectedPage = radPageViewPageWO;

                // The PTS panel map is cleared and reseeded with the designer's person-to-serve
                // control under key PTS1 at position 10, so after load it holds exactly this one
                // panel.
                var mbguiPts = new MbguiPtsPanel
                                {
                                    PositionOrder = 10,
                                    UcPtsControl = ucPersonToServe                                    
                                };
                
                _mWotabPtsPanels.Clear();
                _mWotabPtsPanels.Add("PTS1", mbguiPts);

                // hide some parts if user is process server only
                if (MbApplication.MIsProcessServerOnly)
                {
                    // Process-server-only users lose the email invoice, delete and duplicate
                    // commands, which are both collapsed and disabled.
                    cmdEmailInvoice.Visibility = ElementVisibility.Collapsed;
                    cmdDelete.Visibility = ElementVisibility.Collapsed;
                    cmdDuplicate.Visibility = ElementVisibility.Collapsed;
                    
                    cmdEmailInvoice.Enabled = false;
                    cmdDelete.Enabled = false;
                    cmdDuplicate.Enabled = false;
                }

                // Elapsed time is measured from _mStartTime, so the logged figure covers
                // everything since that field was set, not only this handler.
                Logger.Debug(MbUtility.Logit("WORKORDER", string.Format("Form loaded in {0} seconds",DateTime.Now.Subtract(_mStartTime).TotalSeconds), MbApplication.MUser.UserName,MbApplication.MUser.SecurityClientId));
            }
            catch (Exception exc)
            {
                // A setup failure is only logged; the form stays open in whatever state setup
                // reached.
                Logger.Error(MbUtility.Logit("FORMLOAD",
                        GetType().FullName + ": " + exc.Message, MbApplication.MUser.UserName,
                        MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                _mWotabWoIsLoading = false;
                // The cursor is reset here even when setup threw.
                Cursor.Current = Cursors.Default;
            }

            // preload work order if required
            if (_bPreLoad)
            {                
                // Preloading runs after the finally block, so _mWotabWoIsLoading is already false
                // while LoadWorkOrder runs; MarkAllTabsClean afterwards clears any dirty state
                // left by loading, so the opened record does not count as unsaved.
                LoadWorkOrder(_mPreLoadWorkOrderId);
                radPageViewMain.SelectedPage = radPageViewPageWO;
                MarkAllTabsClean();
            }

        }
        
        // tab and shift-tab handling for the tabs
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only plain Tab and Shift+Tab are intercepted; every other key goes straight to the
            // base handler at the end.
            if (keyData == Keys.Tab || keyData == (Keys.Shift | Keys.Tab))
            {
                if (radPageViewMain.SelectedPage == radPageViewPageWO)
                {
                    // find out if listWOAttributes has focus and select the next item
                    if (listWOAttributes.Focused)
                    {
                        // Inside the attributes list Tab moves the selection down and Shift+Tab
                        // up, consuming the key; for example with 5 items at index 2, Tab selects
                        // 3. Shift+Tab at index 0 leaves the list normally, Tab on the last item
                        // falls through to the wrap check, and with no selection (index -1) either
                        // key selects the first item.
                        var selectedIndex = listWOAttributes.SelectedIndex;
                        var maxIndex = listWOAttributes.Items.Count - 1;

                        if (keyData == (Keys.Shift | Keys.Tab) && selectedIndex > 0)
                        {
                            listWOAttributes.SelectedIndex = selectedIndex - 1;
                            return true;
                        }
                        if (keyData == (Keys.Shift | Keys.Tab) && selectedIndex == 0)
                        {
                            return base.ProcessCmdKey(ref msg, keyData);
                        }

                        if (selectedIndex < maxIndex)
                        {
                            listWOAttributes.SelectedIndex = selectedIndex + 1;
                            return true;
                        }
                    }

                    // When focus is on the page's recorded last control, matched by Name, focus
                    // wraps to the page's first control instead of leaving the page.
                    if (_mctlWoLastControl != null && ActiveControl.Name.Equals(_mctlWoLastControl.Name))
                    {
                        _mctlWoFirstControl.Focus();
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }

                if (radPageViewMain.SelectedPage == radPageViewPageSA)
                {
                    if (_mctlSaLastControl != null && ActiveControl.Name.Equals(_mctlSaLastControl.Name))
                    {
                        _mctlSaFirstControl.Focus();
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }

                if (radPageViewMain.SelectedPage == radPageViewPageAttachments)
                {
                    if (_mctlAtLastControl != null && ActiveControl.Name.Equals(_mctlAtLastControl.Name))
                    {
                        _mctlAtFirstControl.Focus();
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }

                // Reaching here means the key is consumed: either focus has already wrapped, or
                // the selected page is none of the three handled ones.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // keydown event for the work order tab
        void FrmWorkOrderTabKeyDown(object sender, KeyEventArgs e)
        {
            // Resetting _bKeyHandled on every key down means the KeyPress and KeyUp handlers only
            // suppress a Return that this handler turned into a Tab.
            var tempIsMultiline = false;
            _bKeyHandled = false;
            var c = ActiveControl;

            // check for a multiline txtbox
            if (c is MbguiTextBox)
            {
                // An editable, enabled multiline textbox keeps Return for new lines, so the
                // Return-as-Tab conversion is skipped for it.
                var txtbx = c as MbguiTextBox;
                if (txtbx.Multiline && !txtbx.IsReadOnly && txtbx.Enabled)
                {
                    tempIsMultiline = true;
                }
            }


            // check for multiline txtbx inside the service attempt control

            var attemptSumms = c as MbguiServiceAttempt;

            // When the active control is the service attempt control, its own ActiveControl is
            // checked the same way, so multiline textboxes inside it also keep Return.
            if (attemptSumms?.ActiveControl is MbguiTextBox)
            {
                var txtbx = (MbguiTextBox)attemptSumms.ActiveControl;

                if (txtbx.Multiline && !txtbx.IsReadOnly && txtbx.Enabled)
                {
                    tempIsMultiline = true;
                }
            }

            // treat return key as a tab, but not on multiline
            if (!tempIsMultiline)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    // On each page Return on the last recorded control wraps focus to the first
                    // control without marking the key handled; anywhere else the key is marked
                    // handled and a Tab is sent with SendKeys, moving focus forward.
                    if (radPageViewMain.SelectedPage == radPageViewPageWO)
                    {
                        if (_mctlWoLastControl != null && c.Name.Equals(_mctlWoLastControl.Name))
                        {
                            _mctlWoFirstControl.Focus();
                        }
                        else
                        {
                            e.Handled = true;
                            _bKeyHandled = true;
                            SendKeys.Send("{TAB}");
                        }
                    }

                    if (radPageViewMain.SelectedPage == radPageViewPageSA)
                    {
                        if (_mctlSaLastControl != null && c.Name.Equals(_mctlSaLastControl.Name))
                        {
                            _mctlSaFirstControl.Focus();
                        }
                        else
                        {
                            e.Handled = true;
                            _bKeyHandled = true;
                            System.Windows.Forms.SendKeys.Send("{TAB}");
                        }
                    }

                    if (radPageViewMain.SelectedPage == radPageViewPageAttachments)
                    {
                        if (_mctlAtLastControl != null && c.Name.Equals(_mctlAtLastControl.Name))
                        {
                            _mctlAtFirstControl.Focus();
                        }
                        else
                        {
                            e.Handled = true;
                            _bKeyHandled = true;
                            System.Windows.Forms.SendKeys.Send("{TAB}");
                        }
                    }
                }
            }
        }

        // keypress event for the work order tab
        void FrmWorkOrderTabKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)(Keys.Return)))
            {
                // KeyPress follows KeyDown for the same key, so this reads the flag KeyDown just
                // set and swallows the Return character only when it was turned into a Tab.
                e.Handled = _bKeyHandled;
            }
        }

        // keyup event for the work order tab
        void FrmWorkOrderTabKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // KeyUp reads the same flag, so a converted Return is also marked handled when the
                // key is released.
                e.Handled = _bKeyHandled;
            }
        }

        // shown event for the form default focus
        void FrmWorkOrderTabShown(object sender, EventArgs e)
        {
            // Initial focus goes to the first input of the selected page, but only when that
            // page's record is new or being edited; read-only records get no default focus here.
            if (radPageViewMain.SelectedPage == radPageViewPageWO)
            {
                if (_mWotabState == MbFormState.NewRecord || _mWotabState == MbFormState.EditRecord)
                {
                    ((RadTextBoxElement)ddlLawFirm.DropDownListElement.TextBox).Focus();
                }
            }

            if (radPageViewMain.SelectedPage == radPageViewPageSA)
            {
                if (_mSatabState == MbFormState.NewRecord || _mSatabState == MbFormState.EditRecord)
                {
                    lcSAPersonToServe.Focus();
                }

                // This runs after the person-to-serve check, so when both the service and billing
                // records are editable the invoice date ends up focused.
                if (_mSatabBillingState == MbFormState.NewRecord || _mSatabBillingState == MbFormState.EditRecord)
                {
                    dtpSAInvoiceDate.Focus();
                }
            }

            if (radPageViewMain.SelectedPage == radPageViewPageAttachments)
            {
                if (_mAttabState == MbFormState.NewRecord || _mAttabState == MbFormState.EditRecord)
                {
                    ((RadTextBoxElement)ddlATPersonToServe.DropDownListElement.TextBox).Focus();
                }
            }
        }
        #endregion
        #region HELPERS

        // load a dropdown list with a data source
        private void LoadDropdown(MbguiDropDownList pDdlObject, LookupItem[] pData, string pDisplayMember, string pValueMember)
        {
            // Clearing DataSource first lets the display and value member names be set while
            // nothing is bound, then binding the new array applies them; each typed overload below
            // repeats these steps.
            pDdlObject.DataSource = null;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;

            pDdlObject.DataSource = pData;
        }

        // load a dropdown list with a data source
        private void LoadDropdown(MbguiDropDownList pDdlObject, ProcessTypeItem[] pData, string pDisplayMember, string pValueMember)
        {
            pDdlObject.DataSource = null;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;

            pDdlObject.DataSource = pData;
        }

        // load a dropdown list with a data source
        private void LoadDropdown(MbguiDropDownList pDdlObject, UserProfileItem[] pData, string pDisplayMember, string pValueMember)
        {
            pDdlObject.DataSource = null;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;

            pDdlObject.DataSource = pData;
        }

        // load a dropdown list with a data source
        private void LoadDropdown(MbguiDropDownList pDdlObject, LawFirmContactItem[] pData, string pDisplayMember, string pValueMember)
        {
            pDdlObject.DataSource = null;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;

            pDdlObject.DataSource = pData;
        }

        // load a dropdown list with a data source
        private void LoadDropdown(MbguiDropDownList pDdlObject, LawFirmItem[] pData, string pDisplayMember, string pValueMember)
        {
            pDdlObject.DataSource = null;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;

            pDdlObject.DataSource = pData;
        }

        // load a dropdown list with a data source
        private void LoadDropdown(MbguiDropDownList pDdlObject, CourtItem[] pData, string pDisplayMember, string pValueMember)
        {
            pDdlObject.DataSource = null;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;

            pDdlObject.DataSource = pData;
        }

        // load a dropdown list with a data source
        private void LoadDropdown(MbguiDropDownList pDdlObject, StateItem[] pData, string pDisplayMember, string pValueMember)
        {
            pDdlObject.DataSource = null;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;

            pDdlObject.DataSource = pData;
        }

        // load a dropdown list with a data source
        private void LoadDropdown(RadListControl pDdlObject, PersonToServeItem[] pData, string pDisplayMember, string pValueMember)
        {
            // This overload takes a RadListControl rather than a dropdown, for person-to-serve
            // lists.
            pDdlObject.DataSource = null;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;

            pDdlObject.DataSource = pData;
        }

        // save the current WO tab record
        private Boolean SaveWoTab()
        {
            // Returns true when nothing needed saving: a clean tab, or one in neither the new nor
            // the edit state, counts as saved.
            var bSaved = true;
            if (_mWotabIsDirty)
            {
                if (_mWotabState == MbFormState.NewRecord || _mWotabState == MbFormState.EditRecord)
                {
                    bSaved = WOTab_SaveWorkOrder();
                    if (bSaved)
                    {
                        if (_mWotabState != MbFormState.EditRecord)
                        {
                            // After the first save of a new record the tab is reconfigured in edit
                            // mode, and the state WO_TabConfigure returns becomes the tab state.
                            _mWotabState = WO_TabConfigure(MbFormState.EditRecord, _mWorkOrderProcessState, false);
                        }
                            
                        // if in duplicate mode and work order has attachments, ask if user wants attachments copied
                        if (_mIsDuplicateMode && _mDuplicateOriginalWo != null)
                        {
                            // Only after a successful save in duplicate mode is the user offered
                            // to copy attachments from the original work order to the current one,
                            // and only when the original has any.
                            if (ATTab_HasAttachments((int)_mDuplicateOriginalWo))
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                if (RadMessageBox.Show(
                                    "The work order you duplicated has attachments.  Would you like to copy the attachments to the new work order?",
                                    "COPY ATTACHMENTS", MessageBoxButtons.YesNo, RadMessageIcon.Question) ==
                                    DialogResult.Yes)
                                {
                                    Debug.Assert(_mDuplicateOriginalWo != null, "_mDuplicateOriginalWo != null");
                                    Debug.Assert(_mInstanceWorkOrder.WorkOrderId != null, "_mInstanceWorkOrder.WorkOrderId != null");
                                    using (var frm = new FrmDuplicateAttachment((int)_mDuplicateOriginalWo, (int)_mInstanceWorkOrder.WorkOrderId))
                                    {
                                        frm.ShowDialog();
                                    }

                                    // _mbReloadAt is set once the copy dialog closes, and the form
                                    // closes if the application exit flag was raised meanwhile.
                                    _mbReloadAt = true;

                                    if (MbApplication.MbExitApplication)
                                    {
                                        Close();
                                    }
                                }
                            }

                            // Duplicate mode ends after this save whether or not the copy was
                            // chosen, so the prompt appears at most once per duplicate.
                            _mIsDuplicateMode = false;
                            _mDuplicateOriginalWo = null;
                        }

                    }
                }
            }
            return bSaved;
        }

        // save the current SA tab record
        private Boolean SaveSaTab()
        {
            var bSaved = true;
            if (_mSatabIsDirty)
            {
                if (_mSatabState == MbFormState.EditRecord)
                {
                    // Service records save only from the edit state; in any other state the method
                    // returns true without saving.
                    bSaved = SATab_SaveServiceRecord();

                    if (bSaved)
                    {
                        _mSatabState = SA_TabConfigure(MbFormState.EditRecord, _mWorkOrderProcessState, false);
                    }
                    else
                    {
                        // show there was an error ONLY if there actually was an error!
                        // if the data just wasnt changed, we dont want to show that
                        // error.
                        if (_sValidationErrorMessage.Length > 0)
                        {
                            RadMessageBox.Show(_sValidationErrorMessage.ToString(), "VALIDATION ERROR",
                                               MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                    }
                }
            }
            return bSaved;
        }

        // save the current AT tab record
        private Boolean SaveAtTab()
        {
            var bSaved = true;

            if (_mAttabIsDirty)
            {
                if (_mAttabState == MbFormState.EditRecord)
                {
                    // A successful attachment save reconfigures the tab in edit mode and resets
                    // the attachment list bindings so bound controls show the saved values.
                    bSaved = ATTab_SaveAttachment();
                    if (bSaved)
                    {
                        _mAttabState = AT_TabConfigure(MbFormState.EditRecord, _mWorkOrderProcessState, false);
                        _mAttabAttachLst.ResetBindings();
                    }
                }
            }
            else if(poImageToolbar1.IsDirty && _mAttabState != MbFormState.EditRecord)
            {
                // A changed image while the attachment tab is outside edit mode prompts to enter
                // edit mode; Yes clicks cmdEdit, while No or Cancel leaves the change unsaved, and
                // either way the method returns true since no save was attempted.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                if (RadMessageBox.Show(
                        "The attachment image changed but Edit mode has not been enabled.  Do you want to enable Edit mode now?",
                        "EDIT MODE REQUIRED", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question) == DialogResult.Yes)
                {
                    cmdEdit.PerformClick();
                }
            }
            return bSaved;
        }

        // save the current SA billing record
        private Boolean SaveSaBillingTab()
        {
            var bSaved = true;
            if (_mSatabBillingIsDirty)
            {
                if (_mSatabBillingState == MbFormState.EditRecord)
                {
                    // Billing follows the service-record pattern but reconfigures through
                    // SA_TabBillingConfigure, which takes no extra flag.
                    bSaved = SATab_SaveBillingRecord();

                    if (bSaved)
                    {
                        _mSatabBillingState = SA_TabBillingConfigure(MbFormState.EditRecord, _mWorkOrderProcessState);
                    }
                }
            }
            return bSaved;
        }

        // determine if any tab is dirty
        private Boolean IsAnyDirty()
        {
            // The || chain stops at the first dirty tab, so the remaining checks are skipped once
            // one tab is dirty.
            return (WoIsDirty() || AtIsDirty() || SaIsDirty() || SaIsBillingDirty());
        }

        #endregion

    }
}
