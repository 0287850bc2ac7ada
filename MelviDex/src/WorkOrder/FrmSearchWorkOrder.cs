/*
 * Lets a user search work orders through MbSearch using up to four field, operator and value
 * conditions plus one date-range condition, and shows the results a page at a time in a grid. Load
 * binds every dropdown from the service's search fields and operators. If the caller set
 * CurrentConditions and CurrentResults beforehand, Load restores them and re-highlights
 * WorkOrderIdSelected. _htSearchObjects links each row's controls by name so that changing a
 * field's type can rework that row's operator list and value box. A search with exactly one hit,
 * or a double-click on a grid row, records the chosen id and process state and sets DialogResult
 * to OK. Page buttons in the status strip re-run the stored criteria for another page.
 */
#region Using Directives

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
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using static RenneTro.ProcessOrganizerApi.MBWCFAPI.MbUtility;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using MelviDex.PSClasses;

#endregion

namespace MelviDex.WorkOrder
{
    public class FrmSearchWorkOrder : QuataVo
    {
        
        #region | Private Member Variables |

        /// <summary>
        /// Operator list fetched once in Load from MbSearch.GetOperators; UpdateDropDowns rebinds
        /// operator dropdowns from it on every field change, so it must be filled before a field
        /// selection is made.
        /// </summary>
        private List<MbSearchOperators> _mLstOps;
        /// <summary>
        /// Keys are control Name strings. A field dropdown maps to its operator dropdown, and an
        /// operator dropdown maps to its value textbox, so UpdateDropDowns reaches a row's textbox
        /// in two lookups. Dictionary.Add throws on a repeated name, so Load's entries can be added
        /// only once per form instance.
        /// </summary>
        private readonly Dictionary<string, Control> _htSearchObjects = new Dictionary<string, Control>();
        /// <summary>
        /// Set by a single-hit search or a grid double-click. A caller can also set it before
        /// showing the form so the restore path in Load highlights that row.
        /// </summary>
        private int _mWorkOrderIdSelected;
        private MbWorkOrderProcessState.ProcessState _mWorkOrderProcessState;
        /// <summary>
        /// Holds the page-0 result of the last search; paging does not replace it.
        /// </summary>
        private WorkOrderSearchList _mSearchResults;
        /// <summary>
        /// Rebuilt by every GetSearchCriteriaFromForm call, even one that returns null, so after an
        /// empty search it holds a criteria object with nothing set.
        /// </summary>
        private WorkOrderSearchCriteria _mSearchConditions;
        /// <summary>
        /// Criteria that the page buttons re-send; null after a search without criteria, in which
        /// case BtnPageClick does nothing.
        /// </summary>
        private WorkOrderSearchCriteria _mWosc;

        #endregion

        #region | Public Accessor Methods |

        /// <summary>
        /// Read by the caller after DialogResult.OK; writable so a restored search can re-highlight
        /// a row.
        /// </summary>
        public int WorkOrderIdSelected
        {
            get { return _mWorkOrderIdSelected; }
            set { _mWorkOrderIdSelected = value; }
        }

        /// <summary>
        /// Translated from the selected item's process-state string at the moment of selection; it
        /// has no setter.
        /// </summary>
        public MbWorkOrderProcessState.ProcessState WoProcessState
        {
            get { return _mWorkOrderProcessState; }
        }

        /// <summary>
        /// Must be non-null together with CurrentConditions before Load for the previous results to
        /// be shown again.
        /// </summary>
        public WorkOrderSearchList CurrentResults
        {
            get { return _mSearchResults; }
            set { _mSearchResults = value; }
        }
        
        /// <summary>
        /// Set before Load to restore the criteria controls; after a search it holds whatever the
        /// form last built.
        /// </summary>
        public WorkOrderSearchCriteria CurrentConditions
        {
            get { return _mSearchConditions; }
            set { _mSearchConditions = value; }
        }

        #endregion

        /// <summary>
        /// Only builds controls; data binding waits for Load because it needs the logged-in user's
        /// credentials.
        /// </summary>
        public FrmSearchWorkOrder()
        {
            InitializeComponent();

        }

        #region Form Control Events

        private void FrmSearchWorkOrderLoad(object sender, EventArgs e)
        {
            // With no user there are no credentials for MbSearch, so the form closes before
            // anything is bound.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }


            // Replaces the process-wide RadMessageBox localization provider, so it affects every
            // later message box, not only this form's.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            // Each service call in this form builds MbSearch the same way, from the current user's
            // name, password, security client id and the server URI.
            var s = new MbSearch(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,  MbGlobals.Mbserveruri);
            var lstWosf = s.GetSearchFields();
            // When the service returns null, no dropdown is bound; Search then finds no selected
            // items and shows the missing-criteria message.
            if (lstWosf != null)
            {
                // Blank choice with FieldId -1, which GetSearchCriteriaFromForm treats as "row
                // unused". Its SortOrder of -1 sorts it ahead of any field with a non-negative
                // sort order. Its type "txt" lets it pass the non-date filter of the four field
                // lists.
                var wosf = new WOSearchField {SortOrder = -1, DisplayName = "", FieldId = -1, FieldType = "txt"};
                lstWosf.Add(wosf);

                //set 1st field:
                ddlFieldToSearch1.DataSource = null;
                // Each list gets its own LINQ query over the shared field list. "date" fields are
                // left out here and appear only in the date-range list.
                ddlFieldToSearch1.DataSource = lstWosf.Where(s1 => s1.FieldType != "date").OrderBy(s1 => s1.SortOrder);
                ddlFieldToSearch1.DisplayMember = "DisplayName";
                ddlFieldToSearch1.ValueMember = "FieldId";
                // Attached after DataSource is set, so the initial binding does not go through
                // UpdateDropDowns.
                ddlFieldToSearch1.SelectedIndexChanged += DdlFieldToSearchSelectedIndexChanged;
                // Links this field dropdown to the operator dropdown in the same row for
                // UpdateDropDowns.
                _htSearchObjects.Add(ddlFieldToSearch1.Name, ddlOperator1);
                ddlFieldToSearch1.DropDownListElement.Name = "ddlFieldToSearch1";

                //set 2nd field:
                ddlFieldToSearch2.DataSource = null;
                ddlFieldToSearch2.DataSource = lstWosf.Where(s1 => s1.FieldType != "date").OrderBy(s1 => s1.SortOrder);
                ddlFieldToSearch2.DisplayMember = "DisplayName";
                ddlFieldToSearch2.ValueMember = "FieldId";
                ddlFieldToSearch2.SelectedIndexChanged += DdlFieldToSearchSelectedIndexChanged;
                _htSearchObjects.Add(ddlFieldToSearch2.Name, ddlOperator2);
                ddlFieldToSearch2.DropDownListElement.Name = "ddlFieldToSearch2";


                //set 3rd field:
                ddlFieldToSearch3.DataSource = null;
                ddlFieldToSearch3.DataSource = lstWosf.Where(s1 => s1.FieldType != "date").OrderBy(s1 => s1.SortOrder);
                ddlFieldToSearch3.DisplayMember = "DisplayName";
                ddlFieldToSearch3.ValueMember = "FieldId";
                ddlFieldToSearch3.SelectedIndexChanged += DdlFieldToSearchSelectedIndexChanged;
                _htSearchObjects.Add(ddlFieldToSearch3.Name, ddlOperator3);
                ddlFieldToSearch3.DropDownListElement.Name = "ddlFieldToSearch3";
                
                //set 4th field:
                ddlFieldToSearch4.DataSource = null;
                ddlFieldToSearch4.DataSource = lstWosf.Where(s1 => s1.FieldType != "date").OrderBy(s1 => s1.SortOrder);
                ddlFieldToSearch4.DisplayMember = "DisplayName";
                ddlFieldToSearch4.ValueMember = "FieldId";
                ddlFieldToSearch4.SelectedIndexChanged += DdlFieldToSearchSelectedIndexChanged;
                _htSearchObjects.Add(ddlFieldToSearch4.Name, ddlOperator4);
                ddlFieldToSearch4.DropDownListElement.Name = "ddlFieldToSearch4";
                
                //set date range field:
                ddlDateRange.DataSource = null;
                // Date fields plus the blank entry, matched by its FieldId of -1 because its type
                // is "txt".
                ddlDateRange.DataSource = lstWosf.Where(s1 => s1.FieldType == "date" || s1.FieldId == -1).OrderBy(s1 => s1.SortOrder);
                ddlDateRange.DisplayMember = "DisplayName";
                ddlDateRange.ValueMember = "FieldId";
                
                //set the operator:
                _mLstOps = s.GetOperators();
                ddlOperator1.DataSource = null;
                ddlOperator1.DisplayMember = "DisplayOperator";
                ddlOperator1.ValueMember = "OperatorValue";
                ddlOperator1.DataSource = _mLstOps.OrderBy(s1 => s1.OperatorValue);
                // Links the operator dropdown to its value textbox; UpdateDropDowns enables,
                // disables or fills it through this entry.
                _htSearchObjects.Add(ddlOperator1.Name, txtValueToFind1);

                
                //set the operator:
                ddlOperator2.DataSource = null;
                ddlOperator2.DataSource = _mLstOps.OrderBy(s1 => s1.OperatorValue);
                ddlOperator2.DisplayMember = "DisplayOperator";
                ddlOperator2.ValueMember = "OperatorValue";
                _htSearchObjects.Add(ddlOperator2.Name, txtValueToFind2);
                
                //set the operator:
                ddlOperator3.DataSource = null;
                ddlOperator3.DataSource = _mLstOps.OrderBy(s1 => s1.OperatorValue);
                ddlOperator3.DisplayMember = "DisplayOperator";
                ddlOperator3.ValueMember = "OperatorValue";
                _htSearchObjects.Add(ddlOperator3.Name, txtValueToFind3);
                
                //set the operator:
                ddlOperator4.DataSource = null;
                ddlOperator4.DataSource = _mLstOps.OrderBy(s1 => s1.OperatorValue);
                ddlOperator4.DisplayMember = "DisplayOperator";
                ddlOperator4.ValueMember = "OperatorValue";
                _htSearchObjects.Add(ddlOperator4.Name, txtValueToFind4);
                
                //now, check to see if the object variables were filled:
                if (_mSearchConditions != null && _mSearchResults != null)
                {
                    RestoreSearchCriteria(_mSearchConditions);
                    // Lets the page buttons created by PrepareDisplayResults re-query with the
                    // restored criteria.
                    _mWosc = _mSearchConditions;
                
                    PrepareDisplayResults();
                
                    // Runs after PrepareDisplayResults because it searches the grid rows that
                    // PopulateGrid binds.
                    FindWorkOrderIdInResults();
                }
                else
                {
                    // Fresh form: preselects the field whose display text is exactly "Work Order
                    // #" in row 1. The operator "Equals" is chosen only if that field was found.
                    // If the service names the field differently, nothing is preselected.
                    bool tmp = false;
                    foreach (RadListDataItem li in ddlFieldToSearch1.Items)
                    {
                        if (li.Text.Equals("Work Order #"))
                        {
                            li.Selected = true;
                            tmp = true;
                            break;
                        }
                    }
                    if (tmp)
                    {
                        foreach (RadListDataItem lo in ddlOperator1.Items)
                        {
                            if (lo.Text.Equals("Equals", StringComparison.CurrentCultureIgnoreCase))
                            {
                                lo.Selected = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the rows of the current grid page in order and selects and scrolls to the first
        /// whose WorkOrderId equals WorkOrderIdSelected. A null id never equals the int, and an id
        /// not on the shown page leaves the selection alone.
        /// </summary>
        private void FindWorkOrderIdInResults()
        {
            for (int i = 0; i < radGridView1.RowCount; i++)
            {
                var wosi = (WorkOrderSearchItem)radGridView1.Rows[i].DataBoundItem;
                if (wosi.WorkOrderId == WorkOrderIdSelected)
                {
                    radGridView1.Rows[i].IsSelected = true;
                    radGridView1.Rows[i].EnsureVisible();
                    break;
                }
            }//end for i  
        }
        
        /// <summary>
        /// Shared handler for the four field dropdowns. A negative position, meaning no current
        /// item, falls back to item 0, so the row is still brought into line with the first field
        /// in the list.
        /// </summary>
        private void DdlFieldToSearchSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!(sender is MbguiDropDownList oddlFieldToSearch))
            {
                return;
            }

            if (e.Position >= 0)
            {
                WOSearchField wosf = oddlFieldToSearch.Items[e.Position].DataBoundItem as WOSearchField;
                UpdateDropDowns(oddlFieldToSearch.Name, wosf);
            }
            else
            {
                var wosf = oddlFieldToSearch.Items[0].DataBoundItem as WOSearchField;
                UpdateDropDowns(oddlFieldToSearch.Name, wosf);
            }
        }

        /// <summary>
        /// lDdlName is a field dropdown's name. For a "txt" field the row gets every operator and
        /// an enabled value box. For a "bool" field it gets only Equals and NotEquals, and the box
        /// is fixed to "True" and disabled. For any other type, or a null item, the row is left as
        /// it is.
        /// </summary>
        private void UpdateDropDowns(string lDdlName, WOSearchField iDataselected)
        {
            if (iDataselected != null)
            {
                if (iDataselected.FieldType.Equals("txt", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (_htSearchObjects[lDdlName] is MbguiDropDownList odll)
                    {
                        //get the selected operator...if any:
                        MbSearchOperators curOperator = null;
                        // The current operator is captured before rebinding, because clearing
                        // DataSource clears the selection.
                        if (odll.SelectedIndex >= 0)
                        {
                            curOperator = odll.Items[odll.SelectedIndex].DataBoundItem as MbSearchOperators;
                        }
                        odll.Enabled = true;
                        // Text is cleared only when the box was disabled, that is when coming from
                        // a bool field. This removes the fixed "True" but keeps a typed value when
                        // switching between two text fields.
                        if (_htSearchObjects[odll.Name] is MbguiTextBox t && !t.Enabled)
                        {
                            t.Enabled = true;
                            t.Text = string.Empty;
                        }

                        odll.DataSource = null;
                        odll.DataSource = _mLstOps.OrderBy(s => s.OperatorValue);
                        odll.DisplayMember = "DisplayOperator";
                        odll.ValueMember = "OperatorValue";
                        // Reselects the previous operator by OperatorValue if it is still listed;
                        // with no previous operator the first one is selected.
                        if (curOperator != null)
                        {
                            //now, try to retain the selected operator:
                            RadListDataItem rli;
                            rli = odll.Items.FirstOrDefault(s => ((MbSearchOperators) s.DataBoundItem).OperatorValue == curOperator.OperatorValue);
                            if (rli != null)
                            {
                                rli.Selected = true;
                            }
                        }
                        else
                        {
                            odll.SelectedIndex = 0;    
                        }
                    }//end odll
                }
                if (iDataselected.FieldType.Equals("bool", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (_htSearchObjects[lDdlName] is MbguiDropDownList odll)
                    {
                        //get the selected operator...if any:
                        MbSearchOperators curOperator = null;
                        if (odll.SelectedIndex >= 0)
                        {
                            curOperator = odll.Items[odll.SelectedIndex].DataBoundItem as MbSearchOperators;
                        }
                        odll.Enabled = true;
                        
                        odll.DataSource = null;
                        // Bool fields allow only Equals and NotEquals; both lists are ordered by
                        // OperatorValue like the full list.
                        odll.DataSource = _mLstOps.Where(s => s.OperatorValue == SearchOperator.Equals || s.OperatorValue == SearchOperator.NotEquals).OrderBy(s => s.OperatorValue);
                        odll.DisplayMember = "DisplayOperator";
                        odll.ValueMember = "OperatorValue";

                        // If the previous operator is not Equals or NotEquals, no match is found
                        // and this code makes no explicit selection.
                        if (curOperator != null)
                        {
                            //now, try to retain the selected operator:
                            RadListDataItem rli;
                            rli = odll.Items.FirstOrDefault(s => ((MbSearchOperators) s.DataBoundItem).OperatorValue == curOperator.OperatorValue);
                            if (rli != null)
                            {
                                rli.Selected = true;
                            }
                        }
                        else
                        {
                            odll.SelectedIndex = 0;    
                        }
                        // The value is fixed to "True" and cannot be edited, so only the operator
                        // varies for a bool field.
                        if (_htSearchObjects[odll.Name] is MbguiTextBox t)
                        {
                            t.Enabled = false;
                            t.Text = "True";
                        }
                    }//end odll
                }
            }
        }     

        /// <summary>
        /// Page buttons are cleared first, so buttons from an earlier search are gone even when
        /// this search yields no items.
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            radStatusStrip.Items.Clear();

            _mWosc = GetSearchCriteriaFromForm();
            if (_mWosc != null)
            {
                var wsHelper = new MbSearch(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,  MbGlobals.Mbserveruri);
                // Always asks for page 0; later pages are fetched by BtnPageClick with the stored
                // _mWosc.
                _mSearchResults = wsHelper.SearchWorkOrder(_mWosc, 0);

                if (_mSearchResults?.WorkOrderSearchItems != null)
                {
                    // Exactly one record and one item: that work order is taken as the choice
                    // without showing the grid, and DialogResult is set to OK.
                    if (_mSearchResults.Records == 1 && _mSearchResults.WorkOrderSearchItems != null && _mSearchResults.WorkOrderSearchItems.Length == 1)
                    {
                        //assume  you want to select this work order and close:
                        var wosi = _mSearchResults.WorkOrderSearchItems[0];
                        _mWorkOrderIdSelected = wosi.WorkOrderId.Value;
                        _mWorkOrderProcessState = MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(wosi.WorkOrderProcessState);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        PrepareDisplayResults();
                    }
                }
            }
            else
            {
                // Shown when GetSearchCriteriaFromForm found no complete row and no usable date
                // range.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please provide search criteria before pressing Search", "Search Information", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }
        
        /// <summary>
        /// Creates one toggle button per page in the status strip, then binds the current items.
        /// Page count is the ceiling of TotalRecords / MaxRecords. For example, 45 records with 20
        /// per page gives 2.25, which rounds up to 3 buttons labelled 1 to 3 and tagged 0 to 2. A
        /// single page gets no buttons.
        /// </summary>
        private void PrepareDisplayResults()
        {
            radStatusStrip.Items.Clear();

            if (_mSearchResults?.WorkOrderSearchItems != null)
            {
                var numofPages = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(_mSearchResults.TotalRecords) / Convert.ToDouble(_mSearchResults.MaxRecords)));
                if (numofPages > 1)
                {
                    for (int i = 1; i <= numofPages; i++)
                    {
                        var btn = new RadToggleButtonElement
                        {
                            Text = i.ToString(),
                            Tag = (i - 1)
                        };
                        btn.Click += BtnPageClick;
                        radStatusStrip.Items.Add(btn);
                        if (i == 1)
                        {
                            // Page 1 starts pressed because the items shown are from page 0.
                            btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                        }
                    }
                }
                PopulateGrid(_mSearchResults);
            }

        }

        /// <summary>
        /// Rebuilds all columns on every call. Seven fixed columns are added, then up to four
        /// criteria columns and one date column. Their headers come from the first item's
        /// FieldName1 to FieldName4 and FieldDateRange; a null or "NONE" name adds no column. At
        /// most one column headed "ATTRIBUTES" is added; later criteria with that name are skipped.
        /// </summary>
        private void PopulateGrid(WorkOrderSearchList lstWosi)
        {
            // Only the columns added below are shown, not one per property of WorkOrderSearchItem.
            radGridView1.AutoGenerateColumns = false;
            
            //clear the columns:
            radGridView1.Columns.Clear();
            radGridView1.DataSource = null;
            radGridView1.DataSource = lstWosi.WorkOrderSearchItems;

            //work order #
            GridViewTextBoxColumn  column = new GridViewTextBoxColumn
            {
                Name = "WorkOrderNum",
                HeaderText = "Work Order #",
                FieldName = "WorkOrderNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 80
            };
            radGridView1.MasterTemplate.Columns.Add(column);

            column = new GridViewTextBoxColumn
            {
                Name = "ClientFirm",
                HeaderText = "Client / Firm",
                FieldName = "ClientFirm",
                MaxLength = 50,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 220
            };
            radGridView1.MasterTemplate.Columns.Add(column);


            column = new GridViewTextBoxColumn
            {
                Name = "Contact",
                HeaderText = "Contact",
                FieldName = "ContactName",
                MaxLength = 50,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 180
            };
            radGridView1.MasterTemplate.Columns.Add(column);

            column = new GridViewTextBoxColumn
            {
                Name = "CaseNumber",
                HeaderText = "Case Number",
                FieldName = "CaseNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 100
            };
            radGridView1.MasterTemplate.Columns.Add(column);

            column = new GridViewTextBoxColumn
            {
                Name = "FirmNumber",
                HeaderText = "Firm Number",
                FieldName = "FirmNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 100
            };
            radGridView1.MasterTemplate.Columns.Add(column);

            column = new GridViewTextBoxColumn
            {
                Name = "Defendant",
                HeaderText = "Defendant",
                FieldName = "Defendant",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 200
            };
            radGridView1.MasterTemplate.Columns.Add(column);
           
            column = new GridViewTextBoxColumn
            {
                Name = "CityState",
                HeaderText = "City / State",
                FieldName = "CityState",
                MaxLength = 50,
                TextAlignment = ContentAlignment.BottomRight,
                Width = 95
            };
            radGridView1.MasterTemplate.Columns.Add(column);

            // An empty page shows only the fixed columns, since the criteria headers are read from
            // item 0.
            if (lstWosi.WorkOrderSearchItems.Length > 0)
            {
                // Records whether an "ATTRIBUTES" column was already added, so criteria 2 to 4 do
                // not add another.
                var bFoundAttribute = false;
                var wosi = lstWosi.WorkOrderSearchItems[0];
                if (wosi.FieldName1 != null && !wosi.FieldName1.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (wosi.FieldName1.Equals("ATTRIBUTES", StringComparison.CurrentCultureIgnoreCase))
                    {
                        bFoundAttribute = true;
                    }
                    column = new GridViewTextBoxColumn
                    {
                        Name = "Criteria1",
                        HeaderText = wosi.FieldName1,
                        FieldName = "FieldValue1",
                        MaxLength = 4000,
                        TextAlignment = ContentAlignment.BottomRight,
                        Width = 100
                    };
                    radGridView1.MasterTemplate.Columns.Add(column);
                }

                if (wosi.FieldName2 != null && !wosi.FieldName2.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (wosi.FieldName2.Equals("ATTRIBUTES", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!bFoundAttribute)
                        {
                            bFoundAttribute = true;
                            column = new GridViewTextBoxColumn
                            {
                                Name = "Criteria2",
                                HeaderText = wosi.FieldName2,
                                FieldName = "FieldValue2",
                                MaxLength = 4000,
                                TextAlignment = ContentAlignment.BottomRight,
                                Width = 100
                            };
                            radGridView1.MasterTemplate.Columns.Add(column);
                        }
                    }
                    else
                    {
                        column = new GridViewTextBoxColumn
                        {
                            Name = "Criteria2",
                            HeaderText = wosi.FieldName2,
                            FieldName = "FieldValue2",
                            MaxLength = 4000,
                            TextAlignment = ContentAlignment.BottomRight,
                            Width = 100
                        };
                        radGridView1.MasterTemplate.Columns.Add(column);    
                    }
                }
                
                if (wosi.FieldName3 != null && !wosi.FieldName3.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (wosi.FieldName3.Equals("ATTRIBUTES", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!bFoundAttribute)
                        {
                            bFoundAttribute = true;
                            column = new GridViewTextBoxColumn
                            {
                                Name = "Criteria3",
                                HeaderText = wosi.FieldName3,
                                FieldName = "FieldValue3",
                                MaxLength = 4000,
                                TextAlignment = ContentAlignment.BottomRight,
                                Width = 100
                            };
                            radGridView1.MasterTemplate.Columns.Add(column);
                        }
                    }
                    else
                    {
                        column = new GridViewTextBoxColumn
                        {
                            Name = "Criteria3",
                            HeaderText = wosi.FieldName3,
                            FieldName = "FieldValue3",
                            MaxLength = 4000,
                            TextAlignment = ContentAlignment.BottomRight,
                            Width = 100
                        };
                        radGridView1.MasterTemplate.Columns.Add(column);    
                    }
                    
                }
                
                if (wosi.FieldName4 != null && !wosi.FieldName4.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (wosi.FieldName4.Equals("ATTRIBUTES", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!bFoundAttribute)
                        {
                            column = new GridViewTextBoxColumn
                            {
                                Name = "Criteria4",
                                HeaderText = wosi.FieldName4,
                                FieldName = "FieldValue4",
                                MaxLength = 4000,
                                TextAlignment = ContentAlignment.BottomRight,
                                Width = 100
                            };
                            radGridView1.MasterTemplate.Columns.Add(column);
                        }
                    }
                    else
                    {
                        column = new GridViewTextBoxColumn
                        {
                            Name = "Criteria4",
                            HeaderText = wosi.FieldName4,
                            FieldName = "FieldValue4",
                            MaxLength = 4000,
                            TextAlignment = ContentAlignment.BottomRight,
                            Width = 100
                        };
                        radGridView1.MasterTemplate.Columns.Add(column);   
                    }
                }
                
                // Adds the date-range column only when the first item names a date field other
                // than "NONE".
                if (wosi.FieldDateRange != null && !wosi.FieldDateRange.Equals("NONE", StringComparison.CurrentCultureIgnoreCase))
                {
                    column = new GridViewTextBoxColumn
                    {
                        Name = "CriteriaDateRange",
                        HeaderText = wosi.FieldDateRange,
                        FieldName = "FieldDateRangeValue",
                        MaxLength = 255,
                        TextAlignment = ContentAlignment.BottomRight,
                        Width = 70
                    };
                    radGridView1.MasterTemplate.Columns.Add(column);
                }
            }

        }

        /// <summary>
        /// Fetches the page whose index is in the clicked button's Tag, using the criteria kept in
        /// _mWosc. Every other page button is switched off. The clicked button keeps whatever state
        /// the click gave it.
        /// </summary>
        private void BtnPageClick(object sender, EventArgs e)
        {
            var btn = sender as RadToggleButtonElement;
            if (_mWosc != null && btn != null)
            {
                var pageNumber = (int)btn.Tag;

                // The foreach casts every status-strip item to RadToggleButtonElement, so the
                // strip must hold only the page buttons that PrepareDisplayResults adds.
                foreach (RadToggleButtonElement item in radStatusStrip.Items)
                {
                    var pgNum = (int)item.Tag;
                    if (pageNumber != pgNum)
                    {
                        item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }
                var wsHelper = new MbSearch(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,  MbGlobals.Mbserveruri);
                // The page goes straight to the grid and is not stored, so CurrentResults keeps
                // page 0.
                var lstWosi = wsHelper.SearchWorkOrder(_mWosc, pageNumber);
                if (lstWosi?.WorkOrderSearchItems != null)
                    PopulateGrid(lstWosi);
            }
        }
        
        #endregion

        #region | Private Methods |

        /// <summary>
        /// Puts saved criteria back into the controls. Each saved field id must exist in its
        /// dropdown, because First throws InvalidOperationException when no item matches. Operators
        /// are restored for all four rows whether or not the row was used.
        /// </summary>
        private void RestoreSearchCriteria(WorkOrderSearchCriteria pWosc)
        {
            RadListDataItem rli;
            if (pWosc.FieldId1.HasValue)
            {
                rli = ddlFieldToSearch1.Items.First(s => (int)s.Value == pWosc.FieldId1.Value);
                rli.Selected = true;
            }
            
            if (pWosc.FieldId2.HasValue)
            {
                rli = ddlFieldToSearch2.Items.First(s => (int)s.Value == pWosc.FieldId2.Value);
                rli.Selected = true;
            }
            
            if (pWosc.FieldId3.HasValue)
            {
                rli = ddlFieldToSearch3.Items.First(s => (int)s.Value == pWosc.FieldId3.Value);
                rli.Selected = true;
            }
            
            if (pWosc.FieldId4.HasValue)
            {
                rli = ddlFieldToSearch4.Items.First(s => (int)s.Value == pWosc.FieldId4.Value);
                rli.Selected = true;
            }
            
            // The saved operator is compared with each item's Value through Equals on the enum
            // value.
            rli = ddlOperator1.Items.First(s => pWosc.FieldOperator1.Equals(s.Value));
            if (rli != null)
            {
                rli.Selected = true;
            }
            
            rli = ddlOperator2.Items.First(s => pWosc.FieldOperator2.Equals(s.Value));
            if (rli != null)
            {
                rli.Selected = true;
            }
            
            rli = ddlOperator3.Items.First(s => pWosc.FieldOperator3.Equals(s.Value));
            if (rli != null)
            {
                rli.Selected = true;
            }
            
            rli = ddlOperator4.Items.First(s => pWosc.FieldOperator4.Equals(s.Value));
            if (rli != null)
            {
                rli.Selected = true;
            }
            
            // Only non-empty values are written, so a box keeps its current text, such as the
            // "True" set for a bool field, when nothing was saved.
            if (!string.IsNullOrEmpty(pWosc.FieldValue1))
            {
                txtValueToFind1.Text = pWosc.FieldValue1;
            }
            
            if (!string.IsNullOrEmpty(pWosc.FieldValue2))
            {
                txtValueToFind2.Text = pWosc.FieldValue2;
            }
            
            if (!string.IsNullOrEmpty(pWosc.FieldValue3))
            {
                txtValueToFind3.Text = pWosc.FieldValue3;
            }
            
            if (!string.IsNullOrEmpty(pWosc.FieldValue4))
            {
                txtValueToFind4.Text = pWosc.FieldValue4;
            }
            
            // Same First rule as the field rows: the saved date field id must be in the date-range
            // list.
            if (pWosc.FieldDateRange.HasValue)
            {
                rli = ddlDateRange.Items.First(s => s.Value.Equals(pWosc.FieldDateRange.Value));
                rli.Selected = true;
            }
            
            if (!string.IsNullOrWhiteSpace(pWosc.DateRangeStart))
            {
                // The saved start and end strings are parsed with Convert.ToDateTime under the
                // current culture.
                dateStartRange.CalendarDate = Convert.ToDateTime(pWosc.DateRangeStart);
            }
            
            if (!string.IsNullOrWhiteSpace(pWosc.DateRangeEnd))
            {
                dateEndRange.CalendarDate = Convert.ToDateTime(pWosc.DateRangeEnd);
            }

        }//end RestoreSearchCriteria
        
        /// <summary>
        /// Builds a new WorkOrderSearchCriteria from the form and returns it only if at least one
        /// condition was found. A row counts when its field is not the blank -1 entry, its operator
        /// is not None and its value is not whitespace; the value is trimmed. For example, "Work
        /// Order #", Equals, " 1234 " becomes FieldId1, Equals, "1234", while an unused row leaves
        /// its FieldId unset.
        /// </summary>
        private WorkOrderSearchCriteria GetSearchCriteriaFromForm()
        {
            _mSearchConditions = new WorkOrderSearchCriteria();

            var bFoundCondition = false;
            if (ddlFieldToSearch1.SelectedItem != null && ddlOperator1.SelectedItem != null)
            {
                var wosf1 = (WOSearchField)ddlFieldToSearch1.SelectedItem.DataBoundItem;
                var mso1 = (MbSearchOperators)ddlOperator1.SelectedItem.DataBoundItem;
                if (wosf1.FieldId != -1 &&
                    mso1.OperatorValue != SearchOperator.None &&
                    !string.IsNullOrWhiteSpace(txtValueToFind1.Text))
                {
                    bFoundCondition = true;
                    _mSearchConditions.FieldId1 = wosf1.FieldId;
                    _mSearchConditions.FieldOperator1 = mso1.OperatorValue;
                    _mSearchConditions.FieldValue1 = txtValueToFind1.Text.Trim();
                }
            }

            if (ddlFieldToSearch2.SelectedItem != null && ddlOperator2.SelectedItem != null)
            {
                var wosf2 = (WOSearchField)ddlFieldToSearch2.SelectedItem.DataBoundItem;
                var mso2 = (MbSearchOperators)ddlOperator2.SelectedItem.DataBoundItem;
                if (wosf2.FieldId != -1 &&
                    mso2.OperatorValue != SearchOperator.None &&
                    !string.IsNullOrWhiteSpace(txtValueToFind2.Text))
                {
                    bFoundCondition = true;
                    _mSearchConditions.FieldId2 = wosf2.FieldId;
                    _mSearchConditions.FieldOperator2 = mso2.OperatorValue;
                    _mSearchConditions.FieldValue2 = txtValueToFind2.Text.Trim();
                }
            }

            if (ddlFieldToSearch3.SelectedItem != null && ddlOperator3.SelectedItem != null)
            {
                var wosf3 = (WOSearchField)ddlFieldToSearch3.SelectedItem.DataBoundItem;
                var mso3 = (MbSearchOperators)ddlOperator3.SelectedItem.DataBoundItem;
                if (wosf3.FieldId != -1 &&
                    mso3.OperatorValue != SearchOperator.None &&
                    !string.IsNullOrWhiteSpace(txtValueToFind3.Text))
                {
                    bFoundCondition = true;
                    _mSearchConditions.FieldId3 = wosf3.FieldId;
                    _mSearchConditions.FieldOperator3 = mso3.OperatorValue;
                    _mSearchConditions.FieldValue3 = txtValueToFind3.Text.Trim();
                }
            }

            if (ddlFieldToSearch4.SelectedItem != null && ddlOperator4.SelectedItem != null)
            {
                var wosf4 = (WOSearchField)ddlFieldToSearch4.SelectedItem.DataBoundItem;
                var mso4 = (MbSearchOperators)ddlOperator4.SelectedItem.DataBoundItem;
                if (wosf4.FieldId != -1 &&
                    mso4.OperatorValue != SearchOperator.None &&
                    !string.IsNullOrWhiteSpace(txtValueToFind4.Text))
                {
                    bFoundCondition = true;
                    _mSearchConditions.FieldId4 = wosf4.FieldId;
                    _mSearchConditions.FieldOperator4 = mso4.OperatorValue;
                    _mSearchConditions.FieldValue4 = txtValueToFind4.Text.Trim();
                }
            }

            // A date condition needs a start date. A missing end date is set to the start date in
            // the control itself, which gives a one-day range. This happens even when the blank
            // date field is selected.
            if (ddlDateRange.SelectedItem != null && dateStartRange.CalendarDate.HasValue)
            {
                if (!dateEndRange.CalendarDate.HasValue)
                {
                    dateEndRange.CalendarDate = dateStartRange.CalendarDate;
                }

                var wosfr = (WOSearchField)ddlDateRange.SelectedItem.DataBoundItem;
                if (wosfr.FieldId != -1)
                {
                    bFoundCondition = true;
                    _mSearchConditions.FieldDateRange = wosfr.FieldId;
                    _mSearchConditions.DateRangeStart = Nvls(dateStartRange.CalendarDate.Value);
                    _mSearchConditions.DateRangeEnd = Nvls(dateEndRange.CalendarDate.Value);
                }
            }

            // Returns null rather than an empty criteria object, so callers can tell "no
            // conditions" apart; _mSearchConditions is replaced in both cases.
            return bFoundCondition ? _mSearchConditions : null;
        }
        
        #endregion

        /// <summary>
        /// Double-clicking any cell of a row bound to a WorkOrderSearchItem with an id selects that
        /// work order and sets DialogResult to OK; other rows, and items with a null id, are
        /// ignored.
        /// </summary>
        private void RadGridView1CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.Row.DataBoundItem is WorkOrderSearchItem wosi)
            {
                if (wosi.WorkOrderId.HasValue)
                {
                    _mWorkOrderIdSelected = wosi.WorkOrderId.Value;
                    _mWorkOrderProcessState = MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(wosi.WorkOrderProcessState);
                    DialogResult = DialogResult.OK; 
                }
            }
        }

        /// <summary>
        /// When a picker opens on its null date or its minimum date, it is set to the current date
        /// and time first, so it does not open on an empty or minimum value.
        /// </summary>
        private void DateRangeOpening(object sender, CancelEventArgs e)
        {
            if (sender is MbguiDateTimePicker sdt)
            {
                if (sdt.Value == sdt.NullDate || sdt.Value == sdt.MinDate)
                {
                    sdt.Value = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Focus goes to the first value box. With the default "Work Order #" / Equals choice, the
        /// user can type a number and press Enter, because btnSearch is the AcceptButton.
        /// </summary>
        private void FrmSearchWorkOrderShown(object sender, EventArgs e)
        {
            txtValueToFind1.Focus();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Panel panel1;
        private RadGroupBox radGroupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private RadLabel radLabel3;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private MbguiDropDownList ddlFieldToSearch1;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private MbguiDropDownList ddlOperator1;
        private MbguiTextBox txtValueToFind1;
        private RadGridView radGridView1;
        private MbguiTextBox txtValueToFind3;
        private MbguiDropDownList ddlOperator3;
        private MbguiDropDownList ddlFieldToSearch3;
        private MbguiTextBox txtValueToFind2;
        private MbguiDropDownList ddlOperator2;
        private MbguiDropDownList ddlFieldToSearch2;
        private MbguiTextBox txtValueToFind4;
        private MbguiDropDownList ddlOperator4;
        private MbguiDropDownList ddlFieldToSearch4;
        private RadButton btnSearch;
        private MbguiDropDownList ddlDateRange;
        private RadStatusStrip radStatusStrip;
        private MbguiDateTimeUc dateStartRange;
        private MbguiDateTimeUc dateEndRange;

        /// <summary>
        /// Disposes the designer's component container, if any, before the base form's own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a seven-row table inside the Criteria group: column headers, four
        /// field/operator/value rows, the date field with start and end pickers, and the Search
        /// button. The grid and the page strip sit below the table. It also wires CellDoubleClick,
        /// Search Click, Load and Shown, and makes btnSearch the AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            this.panel1 = new Panel();
            this.radStatusStrip = new RadStatusStrip();
            this.radGridView1 = new RadGridView();
            this.radGroupBox1 = new RadGroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ddlDateRange = new MbguiDropDownList();
            this.txtValueToFind4 = new MbguiTextBox();
            this.ddlOperator4 = new MbguiDropDownList();
            this.ddlFieldToSearch4 = new MbguiDropDownList();
            this.txtValueToFind3 = new MbguiTextBox();
            this.ddlOperator3 = new MbguiDropDownList();
            this.ddlFieldToSearch3 = new MbguiDropDownList();
            this.txtValueToFind2 = new MbguiTextBox();
            this.ddlOperator2 = new MbguiDropDownList();
            this.radLabel3 = new RadLabel();
            this.radLabel2 = new RadLabel();
            this.radLabel1 = new RadLabel();
            this.ddlFieldToSearch1 = new MbguiDropDownList();
            this.ddlOperator1 = new MbguiDropDownList();
            this.txtValueToFind1 = new MbguiTextBox();
            this.ddlFieldToSearch2 = new MbguiDropDownList();
            this.btnSearch = new RadButton();
            this.dateStartRange = new MbguiDateTimeUc();
            this.dateEndRange = new MbguiDateTimeUc();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.radStatusStrip)).BeginInit();
            ((ISupportInitialize)(this.radGridView1)).BeginInit();
            ((ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.ddlDateRange)).BeginInit();
            ((ISupportInitialize)(this.txtValueToFind4)).BeginInit();
            ((ISupportInitialize)(this.ddlOperator4)).BeginInit();
            ((ISupportInitialize)(this.ddlFieldToSearch4)).BeginInit();
            ((ISupportInitialize)(this.txtValueToFind3)).BeginInit();
            ((ISupportInitialize)(this.ddlOperator3)).BeginInit();
            ((ISupportInitialize)(this.ddlFieldToSearch3)).BeginInit();
            ((ISupportInitialize)(this.txtValueToFind2)).BeginInit();
            ((ISupportInitialize)(this.ddlOperator2)).BeginInit();
            ((ISupportInitialize)(this.radLabel3)).BeginInit();
            ((ISupportInitialize)(this.radLabel2)).BeginInit();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.ddlFieldToSearch1)).BeginInit();
            ((ISupportInitialize)(this.ddlOperator1)).BeginInit();
            ((ISupportInitialize)(this.txtValueToFind1)).BeginInit();
            ((ISupportInitialize)(this.ddlFieldToSearch2)).BeginInit();
            ((ISupportInitialize)(this.btnSearch)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.radStatusStrip);
            this.panel1.Controls.Add(this.radGridView1);
            this.panel1.Controls.Add(this.radGroupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(662, 489);
            this.panel1.TabIndex = 0;
            // 
            // radStatusStrip
            // 
            this.radStatusStrip.Location = new Point(0, 463);
            this.radStatusStrip.Name = "radStatusStrip";
            this.radStatusStrip.Size = new Size(662, 26);
            this.radStatusStrip.TabIndex = 2;
            // 
            // radGridView1
            // 
            this.radGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.radGridView1.Location = new Point(0, 217);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.ReadOnly = true;
            this.radGridView1.Size = new Size(662, 245);
            this.radGridView1.TabIndex = 1;
            this.radGridView1.Text = "radGridView1";
            this.radGridView1.CellDoubleClick += new GridViewCellEventHandler(this.RadGridView1CellDoubleClick);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.BackColor = Color.Azure;
            this.radGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.radGroupBox1.Dock = DockStyle.Top;
            this.radGroupBox1.HeaderText = "Criteria";
            this.radGroupBox1.Location = new Point(0, 0);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new Padding(10, 20, 10, 10);
            this.radGroupBox1.Size = new Size(662, 217);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Criteria";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.5625F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.4375F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 244F));
            this.tableLayoutPanel1.Controls.Add(this.ddlDateRange, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtValueToFind4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.ddlOperator4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ddlFieldToSearch4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtValueToFind3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.ddlOperator3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ddlFieldToSearch3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtValueToFind2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ddlOperator2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.radLabel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.radLabel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ddlFieldToSearch1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ddlOperator1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtValueToFind1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ddlFieldToSearch2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.dateStartRange, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.dateEndRange, 2, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(10, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.tableLayoutPanel1.Size = new Size(642, 187);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // ddlDateRange
            // 
            this.ddlDateRange.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlDateRange.LimitToText = false;
            this.ddlDateRange.Location = new Point(3, 133);
            this.ddlDateRange.Name = "ddlDateRange";
            this.ddlDateRange.Size = new Size(258, 20);
            this.ddlDateRange.TabIndex = 12;
            this.ddlDateRange.ThemeName = "Windows7";
            // 
            // txtValueToFind4
            // 
            this.txtValueToFind4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtValueToFind4.Format = MbguiTextBox.FormatTypes.None;
            this.txtValueToFind4.Location = new Point(400, 107);
            this.txtValueToFind4.Name = "txtValueToFind4";
            this.txtValueToFind4.RootElement.UseDefaultDisabledPaint = false;
            this.txtValueToFind4.Size = new Size(239, 20);
            this.txtValueToFind4.TabIndex = 11;
            // 
            // ddlOperator4
            // 
            this.ddlOperator4.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlOperator4.LimitToText = false;
            this.ddlOperator4.Location = new Point(267, 107);
            this.ddlOperator4.Name = "ddlOperator4";
            this.ddlOperator4.Size = new Size(127, 20);
            this.ddlOperator4.TabIndex = 10;
            this.ddlOperator4.ThemeName = "Windows7";
            // 
            // ddlFieldToSearch4
            // 
            this.ddlFieldToSearch4.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlFieldToSearch4.LimitToText = false;
            this.ddlFieldToSearch4.Location = new Point(3, 107);
            this.ddlFieldToSearch4.Name = "ddlFieldToSearch4";
            this.ddlFieldToSearch4.Size = new Size(258, 20);
            this.ddlFieldToSearch4.TabIndex = 9;
            this.ddlFieldToSearch4.ThemeName = "Windows7";
            // 
            // txtValueToFind3
            // 
            this.txtValueToFind3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtValueToFind3.Format = MbguiTextBox.FormatTypes.None;
            this.txtValueToFind3.Location = new Point(400, 81);
            this.txtValueToFind3.Name = "txtValueToFind3";
            this.txtValueToFind3.RootElement.UseDefaultDisabledPaint = false;
            this.txtValueToFind3.Size = new Size(239, 20);
            this.txtValueToFind3.TabIndex = 8;
            // 
            // ddlOperator3
            // 
            this.ddlOperator3.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlOperator3.LimitToText = false;
            this.ddlOperator3.Location = new Point(267, 81);
            this.ddlOperator3.Name = "ddlOperator3";
            this.ddlOperator3.Size = new Size(127, 20);
            this.ddlOperator3.TabIndex = 7;
            this.ddlOperator3.ThemeName = "Windows7";
            // 
            // ddlFieldToSearch3
            // 
            this.ddlFieldToSearch3.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlFieldToSearch3.LimitToText = false;
            this.ddlFieldToSearch3.Location = new Point(3, 81);
            this.ddlFieldToSearch3.Name = "ddlFieldToSearch3";
            this.ddlFieldToSearch3.Size = new Size(258, 20);
            this.ddlFieldToSearch3.TabIndex = 6;
            this.ddlFieldToSearch3.ThemeName = "Windows7";
            // 
            // txtValueToFind2
            // 
            this.txtValueToFind2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtValueToFind2.Format = MbguiTextBox.FormatTypes.None;
            this.txtValueToFind2.Location = new Point(400, 55);
            this.txtValueToFind2.Name = "txtValueToFind2";
            this.txtValueToFind2.RootElement.UseDefaultDisabledPaint = false;
            this.txtValueToFind2.Size = new Size(239, 20);
            this.txtValueToFind2.TabIndex = 5;
            // 
            // ddlOperator2
            // 
            this.ddlOperator2.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlOperator2.LimitToText = false;
            this.ddlOperator2.Location = new Point(267, 55);
            this.ddlOperator2.Name = "ddlOperator2";
            this.ddlOperator2.Size = new Size(127, 20);
            this.ddlOperator2.TabIndex = 4;
            this.ddlOperator2.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.radLabel3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.radLabel3.Location = new Point(400, 3);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new Size(75, 16);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Value to Find";
            // 
            // radLabel2
            // 
            this.radLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.radLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.radLabel2.Location = new Point(267, 3);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new Size(53, 16);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Operator";
            // 
            // radLabel1
            // 
            this.radLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.radLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new Point(3, 3);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(85, 16);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Field to Search";
            // 
            // ddlFieldToSearch1
            // 
            this.ddlFieldToSearch1.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlFieldToSearch1.LimitToText = false;
            this.ddlFieldToSearch1.Location = new Point(3, 29);
            this.ddlFieldToSearch1.Name = "ddlFieldToSearch1";
            this.ddlFieldToSearch1.Size = new Size(258, 20);
            this.ddlFieldToSearch1.TabIndex = 0;
            this.ddlFieldToSearch1.ThemeName = "Windows7";
            // 
            // ddlOperator1
            // 
            this.ddlOperator1.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlOperator1.LimitToText = false;
            this.ddlOperator1.Location = new Point(267, 29);
            this.ddlOperator1.Name = "ddlOperator1";
            this.ddlOperator1.Size = new Size(127, 20);
            this.ddlOperator1.TabIndex = 1;
            this.ddlOperator1.ThemeName = "Windows7";
            // 
            // txtValueToFind1
            // 
            this.txtValueToFind1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtValueToFind1.Format = MbguiTextBox.FormatTypes.None;
            this.txtValueToFind1.Location = new Point(400, 29);
            this.txtValueToFind1.Name = "txtValueToFind1";
            this.txtValueToFind1.RootElement.UseDefaultDisabledPaint = false;
            this.txtValueToFind1.Size = new Size(239, 20);
            this.txtValueToFind1.TabIndex = 2;
            // 
            // ddlFieldToSearch2
            // 
            this.ddlFieldToSearch2.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlFieldToSearch2.LimitToText = false;
            this.ddlFieldToSearch2.Location = new Point(3, 55);
            this.ddlFieldToSearch2.Name = "ddlFieldToSearch2";
            this.ddlFieldToSearch2.Size = new Size(258, 20);
            this.ddlFieldToSearch2.TabIndex = 3;
            this.ddlFieldToSearch2.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(400, 159);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(151, 24);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "Search";
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new EventHandler(this.BtnSearchClick);
            // 
            // dateStartRange
            // 
            this.dateStartRange.CalendarDate = null;
            this.dateStartRange.Location = new Point(264, 133);
            this.dateStartRange.Margin = new Padding(0, 3, 0, 0);
            this.dateStartRange.Name = "dateStartRange";
            this.dateStartRange.Size = new Size(133, 20);
            this.dateStartRange.TabIndex = 13;
            this.dateStartRange.ThemeName = "Windows7";
            // 
            // dateEndRange
            // 
            this.dateEndRange.CalendarDate = null;
            this.dateEndRange.Location = new Point(397, 133);
            this.dateEndRange.Margin = new Padding(0, 3, 0, 0);
            this.dateEndRange.Name = "dateEndRange";
            this.dateEndRange.Size = new Size(154, 20);
            this.dateEndRange.TabIndex = 14;
            this.dateEndRange.ThemeName = "Windows7";
            // 
            // FrmSearchWorkOrder
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(662, 489);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSearchWorkOrder";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Advance Search";
            this.ThemeName = "Windows7";
            this.Load += new EventHandler(this.FrmSearchWorkOrderLoad);
            this.Shown += new EventHandler(this.FrmSearchWorkOrderShown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.radStatusStrip)).EndInit();
            ((ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((ISupportInitialize)(this.radGridView1)).EndInit();
            ((ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.ddlDateRange)).EndInit();
            ((ISupportInitialize)(this.txtValueToFind4)).EndInit();
            ((ISupportInitialize)(this.ddlOperator4)).EndInit();
            ((ISupportInitialize)(this.ddlFieldToSearch4)).EndInit();
            ((ISupportInitialize)(this.txtValueToFind3)).EndInit();
            ((ISupportInitialize)(this.ddlOperator3)).EndInit();
            ((ISupportInitialize)(this.ddlFieldToSearch3)).EndInit();
            ((ISupportInitialize)(this.txtValueToFind2)).EndInit();
            ((ISupportInitialize)(this.ddlOperator2)).EndInit();
            ((ISupportInitialize)(this.radLabel3)).EndInit();
            ((ISupportInitialize)(this.radLabel2)).EndInit();
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.ddlFieldToSearch1)).EndInit();
            ((ISupportInitialize)(this.ddlOperator1)).EndInit();
            ((ISupportInitialize)(this.txtValueToFind1)).EndInit();
            ((ISupportInitialize)(this.ddlFieldToSearch2)).EndInit();
            ((ISupportInitialize)(this.btnSearch)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
