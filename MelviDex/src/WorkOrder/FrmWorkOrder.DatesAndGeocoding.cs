using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder
{
	/// <summary>
	///  WoTab Methods
	/// </summary>
	public partial class FrmWorkOrder : QuataVo
	{
		private void WoClearWorkOrderFieldsAndForm()
		{
			// First, lets make sure that our state variables for this form are in the initial state
			_mWorkOrderProcessState =
				MbWorkOrderProcessState.ProcessState.FrmLoaded;
			// The instance objects are replaced before the controls are cleared. Change handlers
			// fired by the clearing below then compare against the empty work order.
			_mInstanceWorkOrder = new WorkOrderItem { WorkOrderId = null };
			_mInstancePersonToServeList = new PersonToServeList();
			_mInstanceWorkOrderAttributes = new WOAttributeLinkList();
			//clear displayed information
			lblWorkOrderNumber.Text = "";
			txtFirmNumber.Text = "";
			txtPlaintiff.Text = "";
			txtDefendant.Text = "";
			txtCaseNumber.Text = "";
			ucPersonToServe.PersonToServe = "";

			ucPersonToServe.ClientPtsId = "";

			txtPTSAddress.Text = "";
			lblPTSAddress.BackColor = Color.White;
			txtAddressAdditional.Text = "";
			txtCity.Text = "";
			lblPTSCity.BackColor = Color.White;
			txtZipCode.Text = "";
			lblPTSZipcode.BackColor = Color.White;
			chkDoNotGeocode.Checked = false;
			txtAdditionalInfo.Text = "";
			txtSpecialInvoiceMemo.Text = "";
			txtPhoneNumber.Value = null;
			dtpFilingDate.CalendarDate = DateTime.Now;
			dtpReceivedDate.CalendarDate = DateTime.Now;
			dtpReturnDate.CalendarDate = null;
			dtpServiceDate.CalendarDate = DateTime.Now;
			lblGeocodeStatus.Text = "";
			lblGeocodeStatus.BackColor = Color.White;
			if (ddlLawFirm.Items.Count > 0)
			{
				ddlLawFirm.SelectedIndex = 0;
			}
			if (ddlContact.Items.Count > 0)
			{
				ddlContact.SelectedIndex = 0;
			}
			if (ddlCourt.Items.Count > 0)
			{
				ddlCourt.SelectedIndex = 0;
			}
			//set the State to the operating state of the logged on user. or Illinois
			if (ddlState.Items.Count > 0)
			{
				if (MbApplication.MUserFullProfile != null)
				{
					if (MbApplication.MUserFullProfile.OperatingStateId != null)
					{
						int stateId = MbApplication.MUserFullProfile.OperatingStateId.Value;
						// The cast throws if an item's Value is not a boxed int. The catch then
						// leaves the state selection as it was.
						try
						{
							foreach (RadListDataItem item in ddlState.Items)
							{
								if ((int)item.Value == stateId)
								{
									item.Selected = true;
									break;
								}
							}
						}
						catch { }
					}
					else
					{
						// With no operating state on the profile, or no profile at all, the list
						// falls back to the item whose text is Illinois.
						foreach (RadListDataItem item in ddlState.Items)
						{
							if (item.Text.Equals("Illinois", StringComparison.CurrentCultureIgnoreCase))
							{
								item.Selected = true;
								break;
							}
						}
					}
				}
				else
				{
					foreach (RadListDataItem item in ddlState.Items)
					{
						if (item.Text.Equals("Illinois", StringComparison.CurrentCultureIgnoreCase))
						{
							item.Selected = true;
							break;
						}
					}
				}
			}

			//no need to clear the processed by as this is a static list (although it should be done at logon..

			//let's set the Process type to either blank if there are no process types defined or to the lowest order
			if (ddlProcessServer.Items.Count > 0 && ddlProcessType.Items.Count > 0)
			{
				ddlProcessType.SelectedIndex = 0;
			}

			WoTabUpdateFormFromWorkOrderPts();
			WOTab_UpdateFormFromWorkOrderAttributes();

			picImageViewer.Image = null;
			picImageViewer.Visible = false;
			//we make the thumbnails list visible
			radPanel3.Visible = true;
			//we make the pdf viewer visible
			pdfViewer1.Visible = true;
		}

		/// <summary>
		/// Gets the work order tab to a non-dirty state; removes all dirty notifying elements
		/// </summary>
		private void WoMarkTabClean()
		{
			radPageViewPageWO.Image = null;
			_mWotabIsDirty = false;
			// imgLockedEdit is shared with the service-attempt tab, so hiding it here hides it for
			// both.
			imgLockedEdit.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		}

		/// <summary>
		/// Work Order has changed...we must update the screen to reflect the dirty status of the form
		/// If we are loading or drawing data to the form, then we will not set that tab to dirty.
		/// </summary>
		private void WoMarkTabAsDirty()
		{
			// only if we are on the proper tab and not already loading or drawing
			if ((radPageViewMain.SelectedPage == radPageViewPageWO) && (!_mWotabWoIsLoading) &&
				(!_mWotabWoIsDrawing))
			{
				if ((_mWotabState == MbFormState.EditRecord) | (_mWotabState == MbFormState.NewRecord))
				{
					radPageViewPageWO.Image = Properties.Resources.CommentHS;
					_mWotabIsDirty = true;
					imgLockedEdit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
				}
			}
		}

		/// <summary>
		/// Work Order Tab has changed...we must give back the dirty state of the 
		/// </summary>
		private bool WoIsDirty()
		{
			return _mWotabIsDirty;
		}

		/// <summary>
		/// Work Order Tab has a date change event input
		/// </summary>
		private void dtpWOTabDate_DateChanged(object sender, DateChangedEventArgs e)
		{
			if ((_mWotabState == MbFormState.NewRecord) | (_mWotabState == MbFormState.EditRecord))
			{
				WoMarkTabAsDirty();
			}

		}

		private void dtpWOTabDate_DateTextBoxValidated(object sender, EventArgs e)
		{
			// The sender may be the picker itself or its inner RadTextBox. The error is always
			// cleared on the picker, because that is where InvalidDateEntered sets it.
			MbguiDateTimeUc mu = sender as MbguiDateTimeUc;
			if (mu != null)
			{
				errProvider.SetError(mu, "");
			}
			RadTextBox rtb = sender as RadTextBox;
			if (rtb != null)
			{
				mu = rtb.Parent as MbguiDateTimeUc;
				if (mu != null)
				{
					errProvider.SetError(mu, "");
				}
			}
		}

		private void dtpWOTabDate_InvalidDateEntered(object sender, TimeEventArgs e)
		{
			MbguiDateTimeUc mu = sender as MbguiDateTimeUc;
			if (mu != null)
			{
				errProvider.SetError(mu, "Invalid date.  Use mm/dd/yyyy");
			}
		}


		/// <summary>
		/// Reacts to an edit of the service, received or return date; fromControl names which one.
		/// The alerts only warn: a date set here stays set even when an alert follows. Any
		/// exception ends the update silently, keeping whatever dates were already set.
		/// </summary>
		private void ServiceDateLogicUpdate(string fromControl)
		{
			try
			{
				//Do not allow service date to be before received date.  If this happens, issue an alert.
				if (("SERVICEDATE").Equals(fromControl, StringComparison.CurrentCulture))
				{
					if (dtpServiceDate.CalendarDate != null)
					{
						if (dtpReceivedDate.CalendarDate != null)
						{
							if (dtpServiceDate.CalendarDate.Value.CompareTo(dtpReceivedDate.CalendarDate.Value) < 0)
							{
								RadMessageBox.SetThemeName(MbApplication.AppTheme);
								RadMessageBox.Show(
									"The service date must be on or after the received date.\n  Please correct.",
									"Last Service Date Issue", MessageBoxButtons.OK, RadMessageIcon.Error);
							}
						}
						//Do not allow service date to be after return date.  If this happens, do not automatically adjust the received date, just issue an alert...if a return date is set
						if (dtpReturnDate.CalendarDate != null)
						{
							if (dtpServiceDate.CalendarDate.Value.CompareTo(dtpReturnDate.CalendarDate.Value) > 0)
							{
								RadMessageBox.SetThemeName(MbApplication.AppTheme);
								RadMessageBox.Show(
									"The service date must be on or before the return date.\n  Please correct.",
									"Last Service Date Issue", MessageBoxButtons.OK, RadMessageIcon.Error);
							}
						}
					}

				}

				//When the received date is changed then we need to check the service date basis value and also the details of the law firm item instance (if it is set)
				//to make sure the date value is updated and also inform the user that the service date is before the received date...if this is the case
				if (("RECEIVEDATE").Equals(fromControl, StringComparison.CurrentCultureIgnoreCase))
				{
					if (dtpReceivedDate.CalendarDate != null)
					{
						DateTime? newServiceDate = null;
						int serviceOffset = 6;
						//the default offset; the credentials may override it
						if (MbApplication.MSecurityClient.ServiceDateBasis.Equals("CURRENT"))
						{
							if (MbApplication.MSecurityClient.ServiceDateOffset != null)
							{
								serviceOffset = Math.Abs(MbApplication.MSecurityClient.ServiceDateOffset.Value);
							}
							// Global CURRENT basis: service = received + offset. With received 3/1
							// and offset 6, service becomes 3/7. Math.Abs keeps a negative
							// configured offset moving forward.
							newServiceDate = dtpReceivedDate.CalendarDate.Value.AddDays(serviceOffset);
						}
						// A law firm with its own basis overrides the global one. 'C' recomputes
						// from received with the firm's offset; 'R' (checked next) clears the
						// result so received edits leave the service date alone. The order
						// matters: the 'R' check must come after the 'C' and global ones.
						if (_mLawFirmItemInstance != null && !_mLawFirmItemInstance.UseServiceDefaultBasis)
						{
							if (_mLawFirmItemInstance.ServiceBasis.Equals('C'))
							{
								serviceOffset = Math.Abs(_mLawFirmItemInstance.ServiceOffset);
								newServiceDate = dtpReceivedDate.CalendarDate.Value.AddDays(serviceOffset);
							}
						}
						if (_mLawFirmItemInstance != null && !_mLawFirmItemInstance.UseServiceDefaultBasis)
						{
							if (_mLawFirmItemInstance.ServiceBasis.Equals('R'))
							{
								newServiceDate = null;
							}
						}

						if (newServiceDate != null)
						{
							dtpServiceDate.CalendarDate = newServiceDate;
							//Do not allow service date to be before received date.  
							if (dtpServiceDate.CalendarDate.Value.CompareTo(dtpReceivedDate.CalendarDate.Value) <
							    0)
							{
								RadMessageBox.SetThemeName(MbApplication.AppTheme);
								RadMessageBox.Show(
									"The service date must be on or after the received date.\n  Please correct.",
									"Last Service Date Issue", MessageBoxButtons.OK, RadMessageIcon.Error);
							}

							//Do not allow service date to be after return date.  
							if (dtpReturnDate.CalendarDate != null)
							{
								if (dtpServiceDate.CalendarDate.Value.CompareTo(dtpReturnDate.CalendarDate.Value) > 0)
								{
									RadMessageBox.SetThemeName(MbApplication.AppTheme);
									RadMessageBox.Show(
										"The service date must be on or before the return date.\n  Please correct.",
										"Last Service Date Issue", MessageBoxButtons.OK, RadMessageIcon.Error);
								}
							}
						}
					}

				}

				if (("RETURNDATE").Equals(fromControl, StringComparison.CurrentCultureIgnoreCase))
				{
					bool badDates = false;
					if (dtpReturnDate.CalendarDate != null)
					{
						//Check to see if a received date exists.  If not, display an error
						if (dtpReceivedDate.CalendarDate != null)
						{
							//The Return Date cannot be before Received Date
							if (dtpReturnDate.CalendarDate.Value.CompareTo(dtpReceivedDate.CalendarDate.Value) < 0)
							{
								RadMessageBox.SetThemeName(MbApplication.AppTheme);
								RadMessageBox.Show(
									"The return date must be on or after the received date.  Please correct.",
									"Last Service Date Issue", MessageBoxButtons.OK, RadMessageIcon.Error);
								badDates = true;
							}
						}
						else
						{
							RadMessageBox.SetThemeName(MbApplication.AppTheme);
							RadMessageBox.Show(
								"The received date must be set prior to setting the return date.  Please correct.",
								"Last Service Date Issue", MessageBoxButtons.OK, RadMessageIcon.Error);
							badDates = true;
						}
						//Given a good return date, now set the service date per configurable rules.
						//The default mechanism is to set it to 6 days before the return date
						if (!badDates)
						{
							DateTime? newServiceDate = null;
							int serviceOffset = 6;//the default offset; the credentials may override it
							if (MbApplication.MSecurityClient.ServiceDateBasis.Equals("RETURN"))
							{
								if (MbApplication.MSecurityClient.ServiceDateOffset != null)
								{
									serviceOffset = Math.Abs(MbApplication.MSecurityClient.ServiceDateOffset.Value);
								}
								// Global RETURN basis: service = return - offset. With return 3/20
								// and offset 6, service becomes 3/14.
								newServiceDate = dtpReturnDate.CalendarDate.Value.AddDays(serviceOffset * -1);
							}
							if (_mLawFirmItemInstance != null && !_mLawFirmItemInstance.UseServiceDefaultBasis)
							{
								if (_mLawFirmItemInstance.ServiceBasis.Equals('R'))
								{
									serviceOffset = Math.Abs(_mLawFirmItemInstance.ServiceOffset);
									newServiceDate = dtpReturnDate.CalendarDate.Value.AddDays(serviceOffset * -1);
								}
							}
							// A firm on 'C' basis never has its service date moved by return-date
							// edits.
							if (_mLawFirmItemInstance != null && !_mLawFirmItemInstance.UseServiceDefaultBasis)
							{
								if (_mLawFirmItemInstance.ServiceBasis.Equals('C'))
								{
									newServiceDate = null;
								}
							}

							if (newServiceDate != null)
							{
								dtpServiceDate.CalendarDate = newServiceDate;
								//Do not allow service date to be before received date.  
								if (dtpServiceDate.CalendarDate.Value.CompareTo(dtpReceivedDate.CalendarDate.Value) <
								    0)
								{
									RadMessageBox.SetThemeName(MbApplication.AppTheme);
									RadMessageBox.Show(
										"The service date must be on or after the received date.\n  Please correct.",
										"Last Service Date Issue", MessageBoxButtons.OK, RadMessageIcon.Error);
								}

								//Do not allow service date to be after return date.  
								if (dtpServiceDate.CalendarDate.Value.CompareTo(dtpReturnDate.CalendarDate.Value) > 0)
								{
									RadMessageBox.SetThemeName(MbApplication.AppTheme);
									RadMessageBox.Show(
										"The service date must be on or before the return date.\n  Please correct.",
										"Last Service Date Issue", MessageBoxButtons.OK, RadMessageIcon.Error);
								}
								
							}
						}
						
					}
				}
			}
			catch
			{
			} 
		}

		/// <summary>
		/// Editing a received/return/service date...we need to know if we need to 
		/// update other dates tied to the receive/return/service date
		/// Per client request....BOTH the return and received dates are updateable fields
		/// and will update the service date based upon a custom routine.
		/// see above ServiceDateLogicUpdate
		/// 
		/// we need to know from which control the change happened
		/// </summary>
		private void dtpWOTabDate_DateChanging(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Only MbguiDateTimeUc senders are handled. The control name picks which date rule
				// to run, so renaming a picker silently disables its rule.
				MbguiDateTimeUc mu = sender as MbguiDateTimeUc;
				if (mu != null)
				{

					if (mu.Name.Equals("dtpServiceDate"))
					{
						ServiceDateLogicUpdate("SERVICEDATE");
					}

					if (mu.Name.Equals("dtpReceivedDate"))
					{
						ServiceDateLogicUpdate("RECEIVEDATE");
					}

					if (mu.Name.Equals("dtpReturnDate"))
					{
						ServiceDateLogicUpdate("RETURNDATE");
					}

				}
			}
			catch
			{
			}
		}

		void TxtAddressChanged(object sender, EventArgs e)
		{
			// Programmatic fills (loading, drawing, or map results) must not reset the geocode
			// status.
			if ((_mWotabWoIsLoading) | (_mWotabWoIsDrawing) | (_mWotabMappingIsActive)) return;
			WoMarkTabAsDirty();
			bool doGeocode = false;
			// Compares against the stored work order, not the previous text. Typing back the saved
			// values leaves the status as last set.
			if (!txtPTSAddress.Text.Equals(_mInstanceWorkOrder.Address, StringComparison.CurrentCultureIgnoreCase))
			{
				doGeocode = true;
			}
			if (!txtCity.Text.Equals(_mInstanceWorkOrder.City, StringComparison.CurrentCultureIgnoreCase))
			{
				doGeocode = true;
			}
			if (!txtZipCode.Text.Equals(_mInstanceWorkOrder.ZipCode, StringComparison.CurrentCultureIgnoreCase))
			{
				doGeocode = true;
			}
			//changed 04/26
			StateItem selectecdState = null;
			if (ddlState.SelectedIndex >= 0)
			{
				selectecdState = ddlState.Items[ddlState.SelectedIndex].DataBoundItem as StateItem;
			}
			// A state on only one side, the selection or the stored StateId, also counts as a
			// change.
			if (selectecdState != null)
			{
				if (_mInstanceWorkOrder.StateId != null)
				{
					if (selectecdState.StateId != _mInstanceWorkOrder.StateId.Value)
					{
						doGeocode = true;
					}
				}
				else
				{
					doGeocode = true;
				}
			}
			else
			{
				if (_mInstanceWorkOrder.StateId != null)
				{
					doGeocode = true;
				}
			}
			// A changed address always drops the stored Location. The checkbox decides only which
			// status label is shown.
			if (doGeocode && (!chkDoNotGeocode.Checked))
			{
				//set the Geocode status to Missing...
				_mInstanceWorkOrder.Location = null;
				_mInstanceWorkOrder.LocationStatus = "MISSING";
				lblGeocodeStatus.Text = "GEOCODE MISSING";
				lblGeocodeStatus.BackColor = Color.Red;
				lblGeocodeStatus.ForeColor = Color.White;
			}
			if (doGeocode && (chkDoNotGeocode.Checked))
			{
				//set the Geocode status to Missing...
				_mInstanceWorkOrder.Location = null;
				_mInstanceWorkOrder.LocationStatus = "MISSING";
				lblGeocodeStatus.Text = "NO GEOCODE";
				lblGeocodeStatus.BackColor = Color.LightGreen;
				lblGeocodeStatus.ForeColor = Color.Black;
			}
		}

		void chkDoNotGeocode_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
			{
				//set the Geocode status to Missing...
				_mInstanceWorkOrder.Location = null;
				_mInstanceWorkOrder.LocationStatus = "MISSING";
				lblGeocodeStatus.Text = "NO GEOCODE";
				lblGeocodeStatus.BackColor = Color.LightGreen;
				lblGeocodeStatus.ForeColor = Color.Black;
			}
			else
			{
				//set the Geocode status to Missing...
				_mInstanceWorkOrder.Location = null;
				_mInstanceWorkOrder.LocationStatus = "MISSING";
				lblGeocodeStatus.Text = "GEOCODE MISSING";
				lblGeocodeStatus.BackColor = Color.Red;
				lblGeocodeStatus.ForeColor = Color.Black;
			}
		}

        void btnMapAddress_Click(object sender, EventArgs e)
        {
			FrmBingMapWF frmMap = null;
			try
			{
				// Must be set before the map results are written into the address boxes. Otherwise
				// TxtAddressChanged would fire and reset the status just found back to MISSING.
				// The finally block clears it on every exit.
				_mWotabMappingIsActive = true;//we just want to ignore the updating of the address fields which is now turned off...but may turn off later if it causes problems
				bool doGeocode = false;
				string geoStatus = _mInstanceWorkOrder.LocationStatus;
				if (!txtPTSAddress.Text.Equals(_mInstanceWorkOrder.Address, StringComparison.CurrentCultureIgnoreCase))
				{
					doGeocode = true;
				}
				if (!txtCity.Text.Equals(_mInstanceWorkOrder.City, StringComparison.CurrentCultureIgnoreCase))
				{
					doGeocode = true;
				}
				if (!txtZipCode.Text.Equals(_mInstanceWorkOrder.ZipCode, StringComparison.CurrentCultureIgnoreCase))
				{
					doGeocode = true;
				}
				//changed 04/26
				StateItem selectecdState = null;
				if (ddlState.SelectedIndex >= 0)
				{
					selectecdState = ddlState.Items[ddlState.SelectedIndex].DataBoundItem as StateItem;
				}
				if (selectecdState != null)
				{
					if (_mInstanceWorkOrder.StateId != null)
					{
						if (selectecdState.StateId != _mInstanceWorkOrder.StateId.Value)
						{
							doGeocode = true;
						}
					}
					else
					{
						doGeocode = true;
					}
				} else{
					if (_mInstanceWorkOrder.StateId != null)
					{
						doGeocode = true;
					}
				}
				// Fields that differ from the stored work order make the stored geocode stale, so
				// the map is told it is MISSING.
				if (doGeocode)
				{
					geoStatus = "MISSING";
				}

				using (frmMap = new FrmBingMapWF(_mInstanceWorkOrder.Location, geoStatus, this.txtPTSAddress.Text, this.txtCity.Text,
												 this.ddlState.SelectedItem?.Text ?? "", this.txtZipCode.Text))
				{

					DialogResult result = frmMap.ShowDialog();
					// With "do not geocode" checked, an OK from the map changes nothing on this
					// form.
					if (result == DialogResult.OK && !chkDoNotGeocode.Checked)
					{
						//first - do the standard show of the geocode information...
						lblGeocodeStatus.Text = "GEOCODE FOUND";
						lblGeocodeStatus.BackColor = Color.LightGreen;
						lblGeocodeStatus.ForeColor = Color.Black;
						_mInstanceWorkOrder.LocationStatus = frmMap.GeoLocationStatus;
						_mInstanceWorkOrder.Location = frmMap.GeoLocation;
						//second - update the fields on the work order screen....
						//we only want to flag the address as changed if something actually changed
						bool markTabDirty = false;
						if (txtPTSAddress.Text != frmMap.AddressLine)
						{
							markTabDirty = true;
							txtPTSAddress.Text = frmMap.AddressLine;
						}
						if (txtCity.Text != frmMap.City)
						{
							markTabDirty = true;
							txtCity.Text = frmMap.City;
						}
						if (txtZipCode.Text != frmMap.Zipcode)
						{
							markTabDirty = true;
							txtZipCode.Text = frmMap.Zipcode;
						}
						// Matches the map's state abbreviation case-insensitively. A null
						// abbreviation matches only a null map state. With no match, the current
						// selection stays.
						foreach (RadListDataItem item in ddlState.Items)
						{
							StateItem sItemTemp = item.DataBoundItem as StateItem;

							if (sItemTemp != null)
							{
								if ((sItemTemp.StateAbbr != null) && (frmMap.State != null))
								{
									if (sItemTemp.StateAbbr.Equals(frmMap.State, StringComparison.CurrentCultureIgnoreCase))
									{
										if (!item.Selected)
										{
											markTabDirty = true;
										}
										item.Selected = true;
										break;
									}
								}
								else
								{
									if ((sItemTemp.StateAbbr == null) && (frmMap.State == null))
									{
										if (!item.Selected)
										{
											markTabDirty = true;
										}
										item.Selected = true;
										break;
									}
								}
							}
						}
						if (markTabDirty)
						{
							//any change in either the state, city, zip, or address will prompt a Changed to be displayed.  So this will in essence flag the 
							//work order as Cancelled...
							lblPTSAddress.Text = "Address:  CHANGED";
							lblPTSAddress.BackColor = Color.LightBlue;
						}
						// Called even when no field changed. It only takes effect on the
						// work-order tab in edit or new state.
						WoMarkTabAsDirty();
					}
				}
				// If the application exit flag is set when the map dialog returns, this form
				// closes as well.
				if (MbApplication.MbExitApplication)
				{
					this.Close();
				}
			} finally{
				frmMap?.Dispose();
				_mWotabMappingIsActive = false;
			}
        }

		#region ServiceAttempt TabMethods

		/// <summary>
		/// Work Order has changed...we must update the screen to reflect the dirty status of the form
		/// If we are loading or drawing data to the form, then we will not set that tab to dirty.
		/// </summary>
		private void SaMarkTabAsDirty()
		{
			// only if we are on the proper tab and not already loading or drawing
			if ((radPageViewMain.SelectedPage == radPageViewPageSA) && (!_mSatabIsLoading) && (!_mSatabIsDrawing))
			{
				if ((_mSatabState == MbFormState.NewRecord) | (_mSatabState == MbFormState.EditRecord))
				{
					radPageViewPageSA.Image = Properties.Resources.CommentHS;
					_mSatabIsDirty = true;
					imgLockedEdit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
				}
			}
		}

		/// <summary>
		/// Work Order has changed...return the dirty status of the work order tab in the form
		/// </summary>
		private bool SaIsDirty()
		{
			// A hidden service-attempt tab reports not dirty even if its flag is set.
			if (radPageViewPageSA.Item.Visibility == Telerik.WinControls.ElementVisibility.Visible)
			{
				return _mSatabIsDirty;
			}
			return false;
		}

		/// <summary>
		/// Gets the work order tab to a non-dirty state; removes all dirty notifying elements
		/// </summary>
		private void SaMarkTabClean()
		{
			radPageViewPageSA.Image = null;
			_mSatabIsDirty = false;
			imgLockedEdit.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		}

		private void SaDisableFields()
		{
			ddlSARelationship.Enabled = false;
			ddlSABuild.Enabled = false;
			ddlSAHairColor.Enabled = false;
			ddlSAHeight.Enabled = false;
			ddlSARace.Enabled = false;
			ddlSAReasons.Enabled = false;
			ddlSAServiceType.Enabled = false;
			ddlSASex.Enabled = false;
			ddlSATypeOfPremise.Enabled = false;
			dtpSAAbodeMailed.Enabled = false;
			dtpSADateServed.Enabled = false;
			txtSADateServedTime.Enabled = false;
			txtSAPersonServed.Enabled = false;
			txtSAServiceNotes.Enabled = false;
			txtSAAge.Enabled = false;
			lblSACopyLink.Enabled = false;
			chkServiceFlags.Enabled = false;
			ucServiceAttempt1.Enabled = false;
			btnSACopyService.Enabled = false;
			btnSAPasteService.Enabled = false;
			btnSAAddAttempt.Enabled = false;
			//disable all outstanding panels

			if (_mSatabPanels != null && _mSatabPanels.Count > 0)
			{
				// Every value in _mSatabPanels must be an MbguiAttemptPanel, or the cast throws.
				foreach (DictionaryEntry de in _mSatabPanels)
				{
					MbguiAttemptPanel pic = (MbguiAttemptPanel)de.Value;
					pic.OServiceAttempt.Enabled = false;
				}
			}
			lcSAPersonToServe.Enabled = true;
		}

		private void SaEnableFields()
		{
			ddlSARelationship.Enabled = true;
			ddlSABuild.Enabled = true;
			ddlSAHairColor.Enabled = true;
			ddlSAHeight.Enabled = true;
			ddlSARace.Enabled = true;
			ddlSAReasons.Enabled = true;
			ddlSAServiceType.Enabled = true;
			ddlSASex.Enabled = true;
			ddlSATypeOfPremise.Enabled = true;
			dtpSAAbodeMailed.Enabled = true;
			dtpSADateServed.Enabled = true;
			txtSADateServedTime.Enabled = true;
			txtSAPersonServed.Enabled = true;
			txtSAServiceNotes.Enabled = true;
			txtSAAge.Enabled = true;
			lblSACopyLink.Enabled = true;
			chkServiceFlags.Enabled = true;
			ucServiceAttempt1.Enabled = true;
			btnSACopyService.Enabled = true;
			btnSAPasteService.Enabled = true;
			btnSAAddAttempt.Enabled = true;
			//turn on all outstanding panels
			if (_mSatabPanels != null && _mSatabPanels.Count > 0)
			{
				foreach (DictionaryEntry de in _mSatabPanels)
				{
					MbguiAttemptPanel pic = (MbguiAttemptPanel)de.Value;
					pic.OServiceAttempt.Enabled = true;
				}
			}
		}
		
		#endregion
	}
}
