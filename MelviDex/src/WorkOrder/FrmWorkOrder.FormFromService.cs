/*
 * Fills the service tab from the work order, the person-served record, the cached lookups and the
 * client's law firm, and reports whether every value could be shown as stored. Dropdowns are first
 * asked to select the stored value. Only when that fails are they loaded from lookups filtered to
 * the work order's operating state, with any inactive entry the record still uses kept in the
 * list, and the selection is tried again. A GPS label and a warning icon come from the stored
 * location, the chosen reason and the gap between the GPS timestamp and the serve time. Any
 * exception is shown to the user, logged, and turned into a false result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Reflection;
using Vintasoft.Barcode;
using log4net;
namespace MelviDex.WorkOrder
{
    /// <summary>
    /// The GUI for the WorkOrder Module
    /// </summary>
    public partial class FrmWorkOrder : QuataVo
    {
        #region SATab


        /// <summary>
        /// Update lots of fields from instances
        /// </summary>
        /// <param name="bLoadPtsList">bool load the person to serve list</param>
        /// <param name="bEnableAttemptTable">enable to refresh the attempts</param>
        /// <returns>bool if we updated fields or not</returns>
        private bool SATab_UpdateFormFieldsFromInstance(bool bLoadPtsList, bool bEnableAttemptTable)
        {
            // Starts true. It is cleared when an empty person-served record has to be created, and
            // by any retried selection that still fails, so false tells the caller the form does
            // not hold a full saved record.
            bool bUpdateWorkOrder = true;

            try
            {
                // The person-to-serve list is reloaded when the caller asks for it, or when the
                // control has never been filled.
                if (bLoadPtsList || lcSAPersonToServe.Items == null)
                {
                    LoadDropdown(lcSAPersonToServe, _mInstancePersonToServeList.PersonToServe, nameof(PersonToServeItem.Name), nameof(PersonToServeItem.PersonToServeId));
                }

                // The lookup list is fetched only on the first call and reused afterwards.
                if (_mSatabLookupLst == null) _mSatabLookupLst = _mbLookup.ListLookups(MbApplication.MLocalCache);

                

                // use state for the Relationship, Build, Hair, Race, and Sex

                var nStateId = -1;
                // Stays -1 when the work order has no operating state.
                if (_mInstanceWorkOrder?.OperatingStateId != null) nStateId = _mInstanceWorkOrder.OperatingStateId.GetValueOrDefault();
                // Lookups that are not state specific always pass. State-specific ones pass only
                // when their StateId equals the work order's state. For example, with state 5 a
                // lookup tied to state 7 is dropped, and one tied to state 5 is kept.
                var stateLookups = _mSatabLookupLst.Where(s => s.IsStateSpecific ?nStateId==s.StateId:true).ToList();

                // Without a person-served record, an empty one bound to the work order's id is
                // created so the steps below have something to read.
                if (_mSatabPersonServedItm == null)
                {
                    if (_mInstanceWorkOrder?.WorkOrderId != null)
                    {
                        // A freshly created record has nothing saved yet, so the caller is told
                        // the form was not filled from stored data.
                        bUpdateWorkOrder = false;

                        _mSatabPersonServedItm = new PersonServedItem { WorkOrderId = _mInstanceWorkOrder.WorkOrderId.Value };
                    }
                }           
                
                /*******
                 * RELATIONSHIP
                *******/
                var bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm?.Relationship, ddlSARelationship);
                // Relationship is matched by description rather than id. Its result never clears
                // bUpdateWorkOrder.
                if (!bResult)
                {
                    // Active relationship lookups are listed, plus the one whose description
                    // matches the stored text ignoring case, so an inactive value that is still in
                    // use can be shown.
                    LoadDropdown(ddlSARelationship,
                        stateLookups.Where(s => (s.LookupType.StartsWith("RELATIONSP") && s.IsActive) || (s.LookupType.StartsWith("RELATIONSP") && s.Description.Equals(_mSatabPersonServedItm.Relationship, StringComparison.CurrentCultureIgnoreCase)))
                        .OrderBy(s => s.Description).ToArray()
                        , nameof(LookupItem.Description), nameof(LookupItem.LookupId));
                    bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm?.Relationship, ddlSARelationship);
                    // When no lookup matches, the stored text is typed into the control so it is
                    // not lost.
                    if (!bResult)
                    {
                        ddlSARelationship.Text = _mSatabPersonServedItm?.Relationship;
                    }
                }

                /********
                 * BUILD
                ********/
                bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm?.BuildId, ddlSABuild);
                // Build, and each block after it, follows one pattern: try the stored id, reload
                // on failure with active entries plus the stored id, then fold the second attempt
                // into the result. A failed first attempt alone does not clear the result.
                if (!bResult)
                {
                    LoadDropdown(ddlSABuild, stateLookups.Where(s => (s.LookupType == "BUILD" && s.IsActive) || (s.LookupType == "BUILD" && s.LookupId == _mSatabPersonServedItm.BuildId )).OrderBy(s => s.Description).ToArray(), nameof(LookupItem.Description), nameof(LookupItem.LookupId));
                    bUpdateWorkOrder &= SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.BuildId, ddlSABuild);
                }

                /********
                 * HAIR COLOR
                ********/
                bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.HairId, ddlSAHairColor);
                // From here on the record is accessed without the null-conditional operator.
                if (!bResult)
                {
                    LoadDropdown(ddlSAHairColor, stateLookups.Where(s => (s.LookupType == "HAIR" && s.IsActive) || (s.LookupType == "HAIR" && s.LookupId == _mSatabPersonServedItm.HairId) ).OrderBy(s => s.Description).ToArray(), nameof(LookupItem.Description), nameof(LookupItem.LookupId));
                    // Results are combined with &=, so any lookup that cannot be selected makes
                    // the method return false.
                    bUpdateWorkOrder &= SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.HairId, ddlSAHairColor);
                }

                /*********
                 *  RACE
                *********/
                bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.RaceId, ddlSARace);
                // Race uses the same reload-and-retry pattern as build.
                if (!bResult)
                {
                    LoadDropdown(ddlSARace, stateLookups.Where(s => (s.LookupType == "RACE" && s.IsActive) || (s.LookupType == "RACE" && s.LookupId == _mSatabPersonServedItm.RaceId)).OrderBy(s => s.Description).ToArray(), nameof(LookupItem.Description), nameof(LookupItem.LookupId));
                    bUpdateWorkOrder &= SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.RaceId, ddlSARace);
                }

                /*******
                * SEX
                *******/
                bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.SexId, ddlSASex);
                // Sex uses the same reload-and-retry pattern as build.
                if (!bResult)
                {
                    LoadDropdown(ddlSASex, stateLookups.Where(s => (s.LookupType == "SEX" && s.IsActive) || (s.LookupType == "SEX" && s.LookupId == _mSatabPersonServedItm.SexId)).OrderBy(s => s.Description).ToArray(), nameof(LookupItem.Description), nameof(LookupItem.LookupId));
                    bUpdateWorkOrder &= SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.SexId, ddlSASex);
                }

                /******
                * SERVICE TYPE
                ******/
                bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.ServiceTypeId, ddlSAServiceType);
                // Service type uses the same reload-and-retry pattern as build.
                if (!bResult)
                {
                    LoadDropdown(ddlSAServiceType, stateLookups.Where(s => (s.LookupType == "SERVICE" && s.IsActive) || (s.LookupType == "SERVICE" && s.LookupId == _mSatabPersonServedItm.ServiceTypeId)).OrderBy(s => s.Description).ToArray(), nameof(LookupItem.Description), nameof(LookupItem.LookupId));
                    bUpdateWorkOrder &= SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.ServiceTypeId, ddlSAServiceType);
                }

                /********
                * TYPE OF PREMISE
                ********/
                bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.PremiseTypeId, ddlSATypeOfPremise);
                // Type of premise uses the same reload-and-retry pattern as build.
                if (!bResult)
                {
                    LoadDropdown(ddlSATypeOfPremise, stateLookups.Where(s => (s.LookupType == "PREMISE" && s.IsActive) || (s.LookupType=="PREMISE" && s.LookupId == _mSatabPersonServedItm.PremiseTypeId)).OrderBy(s => s.Description).ToArray(), nameof(LookupItem.Description), nameof(LookupItem.LookupId));
                    bUpdateWorkOrder &= SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.PremiseTypeId, ddlSATypeOfPremise);
                }

                /*****
                * REASON
                *****/
                bResult = SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.ReasonId, ddlSAReasons);
                // The reason list is drawn from the GPSREASON lookups.
                if (!bResult)
                {
                    LoadDropdown(ddlSAReasons, stateLookups.Where(s => (s.LookupType == "GPSREASON" && s.IsActive) || (s.LookupType=="GPSREASON" && s.LookupId == _mSatabPersonServedItm.ReasonId)).OrderBy(s => s.Description).ToArray(), nameof(LookupItem.Description), nameof(LookupItem.LookupId));
                    bUpdateWorkOrder &= SATab_UpdateFormDropdownFromLookupInstance(_mSatabPersonServedItm.ReasonId, ddlSAReasons);
                }



                /********
                 * GPS
                ********/
                bool bGpsLocation = false;
                // Set when the chosen reason carries the GPSOK attribute. It is passed on to the
                // label formatter next to the location and reason flags.
                bool bOverrideReasonList = false;
                // Any non-empty location counts as having GPS data.
                if(!string.IsNullOrEmpty(_mSatabPersonServedItm.Location)){
                    bGpsLocation = true;
                }

                if (_mSatabPersonServedItm.ReasonId != null)
                {
                    // SingleOrDefault throws if two filtered lookups share the id. That exception
                    // ends up in the catch below and the method returns false.
                    LookupItem selectedReason = stateLookups.SingleOrDefault(s => s.LookupId == _mSatabPersonServedItm.ReasonId.Value);
                    if(selectedReason != null)
                    {
                        bOverrideReasonList = selectedReason.Attributes.Contains("GPSOK");
                    }
                }
                // The second flag only says whether a reason is chosen. The override flag says
                // whether that reason is marked GPSOK.
                SaTabFormatGpsLabel(bGpsLocation, _mSatabPersonServedItm.ReasonId != null, bOverrideReasonList , lblSAGPS);


                
                //Load personToServe
                if (bLoadPtsList && _mSatabPersonToServeItm != null)
                {
                    // The person to serve is selected only when the list was just reloaded and a
                    // person-to-serve item exists. A failed selection clears the result.
                    bUpdateWorkOrder &= SaTabUpdateFormDropdownFromPtsInstance(_mSatabPersonToServeItm.PersonToServeId, lcSAPersonToServe);
                }



                // Age and height are plain text, written as stored with no lookup.
                txtSAAge.Text = _mSatabPersonServedItm.Age;
                ddlSAHeight.Text = _mSatabPersonServedItm.Height;

                txtSAPersonServed.Text = _mSatabPersonServedItm.Name;
                
                // Serve-attribute controls are filled by a separate method, and its result is
                // folded in like the dropdowns.
                bUpdateWorkOrder &= SATab_UpdateFormFromServeAttributes();

                //If we don't have a person served then let the service type copy be enabled
                lblSACopyLink.Enabled = string.IsNullOrWhiteSpace(_mSatabPersonServedItm.Name);

                // The service memo is copied into the notes box as stored.
                txtSAServiceNotes.Text = _mSatabPersonServedItm.ServedMemo;

                // Reads the work order without a null check, unlike the null-conditional checks
                // above.
                txtSAWorkOrderNumber.Text = _mInstanceWorkOrder.WorkOrderNumber.ToString();

                // Both date pickers are set from the record's dates passed through
                // MbUtility.Nvldt.
                dtpSAAbodeMailed.CalendarDate = MbUtility.Nvldt(_mSatabPersonServedItm.AbodeDate);
                dtpSADateServed.CalendarDate = MbUtility.Nvldt(_mSatabPersonServedItm.ServiceDate);
                // The serve time is kept as text. Below it is joined to the date and parsed.
                txtSADateServedTime.Text = _mSatabPersonServedItm.ServiceTime;

                /*********
                * PHOTO GPS TIME
                *********/
                       
                if(_mSatabPersonServedItm.LocationTimestamp != null )
                {
                    // The warning can show only when the timestamp, the location, the service date
                    // and the time are all present. Each missing piece hides the icon.
                    if(_mSatabPersonServedItm.Location != null  )
                    {
                        // The work order's TimezoneId must be a system time-zone id. An unknown id
                        // throws and falls to the catch.
                        if (MbUtility.Nvldt(_mSatabPersonServedItm.ServiceDate) != null && _mSatabPersonServedItm.ServiceTime != null )
                        {
                            // get inputs ready        
                            TimeZoneInfo tzi = TimeZoneInfo.FindSystemTimeZoneById(_mInstanceWorkOrder.TimezoneId);
    
                            // work utc times
                            DateTime dtTimeUtc =  GetUtcTime(DateTime.Parse(MbUtility.Nvldt(_mSatabPersonServedItm.ServiceDate).Value.ToShortDateString() + " " + _mSatabPersonServedItm.ServiceTime), tzi);
                            // The serve date and time are parsed in the current culture, read as
                            // local time in the work order's zone, and passed through GetUtcTime.
                            // The GPS timestamp is then subtracted from the result.
                            TimeSpan diff = dtTimeUtc - _mSatabPersonServedItm.LocationTimestamp.Value;

                            // check if our timediff is greater than allowed time
                            double dMinutes = Math.Abs(diff.TotalMinutes);
                            // The allowed gap in minutes comes from the security client. If it is
                            // null, the lifted comparison below is false and the icon is hidden.
                            double? dTimeDiff = MbApplication.MSecurityClient.GPSTimeDifference;
                            // Example: a serve at 10:00 and a GPS fix for 09:40 give 20 minutes.
                            // With a limit of 15 the warning shows, and with 30 it is hidden. The
                            // sign is dropped, so an early fix and a late fix count the same.
                            if (dMinutes > dTimeDiff)
                            {
                                picSAGPSTimeWarning.Visible = true;
                                // The tooltip shows the GPS time in this machine's local zone,
                                // wrapped in asterisks.
                                string sGPSTime = "*" + _mSatabPersonServedItm.LocationTimestamp.Value.ToLocalTime().ToShortDateString() +
                                                      " " + _mSatabPersonServedItm.LocationTimestamp.Value.ToLocalTime().ToShortTimeString() + "*";
                                _mToolTip.SetToolTip(picSAGPSTimeWarning, "GPS DateTime Limit Exceeded: " + sGPSTime);
                            }
                            else
                            {
                                picSAGPSTimeWarning.Visible = false;
                            }
                        }
                        else
                        {
                            // Hidden when the service date or time is missing.
                            picSAGPSTimeWarning.Visible = false;
                        }
                    }
                    else
                    {
                        // Hidden when there is no location.
                        picSAGPSTimeWarning.Visible = false;
                    }
                }
                else
                {
                    // Hidden when there is no GPS timestamp.
                    picSAGPSTimeWarning.Visible = false;
                }

 

                // Load the attorney
                if ((_mLawFirmItemInstance == null && _mInstanceWorkOrder.ClientId != null) || (_mLawFirmItemInstance != null && _mInstanceWorkOrder.ClientId != null && _mLawFirmItemInstance.ClientId != _mInstanceWorkOrder.ClientId))
                    _mLawFirmItemInstance = _mbLookup.GetLawFirm(_mInstanceWorkOrder.ClientId.Value);
                
                // The law firm is fetched again only when none is cached, or the cached one
                // belongs to another client. With no client id the cached firm, if any, is kept.
                if (string.IsNullOrWhiteSpace(_mLawFirmItemInstance?.ClientInstruction))
                {
                    // Without instructions the button goes back to regular text and an empty
                    // tooltip, undoing any highlight left by an earlier record.
                    _mToolTip.SetToolTip(btnClientInstructions, "");
                    // Each call builds a new Font from the current one, changing only the style.
                    var newFont = new Font(btnClientInstructions.Font, System.Drawing.FontStyle.Regular);
                    btnClientInstructions.Font = newFont;
                    btnClientInstructions.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    // With instructions present, the full text becomes the tooltip, and bold blue
                    // text draws attention to the button.
                    _mToolTip.SetToolTip(btnClientInstructions, _mLawFirmItemInstance.ClientInstruction);
                    var newFont = new Font(btnClientInstructions.Font, System.Drawing.FontStyle.Bold);
                    btnClientInstructions.Font = newFont;
                    btnClientInstructions.ForeColor = Color.Blue;
                }


                // Load Attempts
                RefreshSaAttemptTable(_mSatabPersonServedItm.Attempts, bEnableAttemptTable);

                #endregion

            }
            catch (Exception ex)
            {

                // The user sees the raw exception message. The log entry also records the user and
                // the security client.
                RadMessageBox.Show(ex.Message);
                Logger.Error(MbUtility.Logit("SATAB", GetType().FullName + ": " + ex.Message,
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                // Any failure returns false, whatever had been filled so far.
                return false;
            }

            // True only when the record already existed and every selection that was checked
            // succeeded.
            return bUpdateWorkOrder;

        }
    }
}
