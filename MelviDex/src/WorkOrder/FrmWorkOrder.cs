/*
 * Holds the instance state of a work order form, a partial class derived from QuataVo: lookup
 * lists, the loaded work order and its related records, per-tab editing flags, and the Telerik and
 * custom controls the form shows. Fields are grouped into regions for the work order tab, the
 * service attempts tab with a separate billing sub-state, and the attachments tab. Each tab group
 * has its own dirty, loading and drawing flags, an MbFormState value, and a pair of first and last
 * control references. Shared fields cover duplicate mode, reload requests, API objects, preload
 * settings, the previous search and a UI timer. Readonly fields can only be assigned in an
 * initializer or constructor, so they keep one value for the form's lifetime.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using System.ServiceModel;
using System.IO;
using System.Threading;
using RenneTro.ProcessOrganizerApi;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Patagames.Pdf.Net.Controls.WinForms;

#endregion

namespace MelviDex.WorkOrder
{
    #region FrmWorkOrder
    public partial class FrmWorkOrder : QuataVo
    {
        #region Private_Vars

        // ReSharper disable once MemberCanBePrivate.Global
        // ReSharper disable once MemberCanBeProtected.Global
        // ReSharper disable once FieldCanBeMadeReadOnly.Local

        private System.Windows.Forms.ToolTip _mToolTip;
        /// <summary>
        /// A DateTime field defaults to DateTime.MinValue until it is assigned, so a comparison
        /// against an unassigned start time would measure from year 1.
        /// </summary>
        private DateTime _mStartTime;

        /// <summary>
        /// Four independent reload flags: work order, service attempts, service attempt billing and
        /// attachments. Each defaults to false, so no reload is flagged until one is set
        /// explicitly.
        /// </summary>
        private Boolean _mbReloadWo;
        private Boolean _mbReloadSa;
        private Boolean _mbReloadSaBilling;
        private Boolean _mbReloadAt;

        /// <summary>
        /// Duplicate mode and the original work order id are kept together. The id is nullable, so
        /// null means that no original work order is recorded.
        /// </summary>
        private Boolean _mIsDuplicateMode;
        private int? _mDuplicateOriginalWo;

        /// <summary>
        /// These three API objects use the full namespace path because
        /// RenneTro.ProcessOrganizerApi.MBWCFAPI is not brought in by a using directive; shortening
        /// the names would not compile without adding one.
        /// </summary>
        private RenneTro.ProcessOrganizerApi.MBWCFAPI.RalsaRex _mbLookup;
        private RenneTro.ProcessOrganizerApi.MBWCFAPI.MbWorkOrder _mbWorkOrder;
        private RenneTro.ProcessOrganizerApi.MBWCFAPI.MbMaintenance _mbMaintenance;

        /// <summary>
        /// A nested ProcessState type reached through MbWorkOrderProcessState; the field holds that
        /// type's default until it is assigned.
        /// </summary>
        private MbWorkOrderProcessState.ProcessState _mWorkOrderProcessState;

        #endregion

        //
        // WorkOrder Tab Private Vars
        //

        #region WorkOrder_Tab_Private_Vars

        private List<WOServeAttributeItem> _mWotabLkupWoServeAttrLst;
        /// <summary>
        /// These four capability flags are readonly, so they can change only while the form is
        /// being constructed. The two Show...Search flags below are not readonly and can change at
        /// any time.
        /// </summary>
        private readonly bool _mWotabCanAddLawFirm;
        private readonly bool _mWotabCanEditLawFirm;
        private readonly bool _mWotabCanAddProcessServer;
        private bool _mWotabShowLawfirmCodeSearch;
        private bool _mWotabShowCourtCodeSearch;
        private readonly bool _mWotabCanAddCourt;
        /// <summary>
        /// Cached law firm text and plaintiff names. Both are reference types and stay null until
        /// assigned, so code that reads them must allow for null.
        /// </summary>
        private string _mWotabLawFirmInfo;
        private List<string> _mWotabPlaintiffs;
        /// <summary>
        /// The loaded work order, its persons to serve and its attribute links are held as three
        /// separate instances. Replacing one of them does not update the other two.
        /// </summary>
        private WorkOrderItem _mInstanceWorkOrder;
        private PersonToServeList _mInstancePersonToServeList;
        private WOAttributeLinkList _mInstanceWorkOrderAttributes;
        /// <summary>
        /// The loading and drawing flags are distinct from the dirty flag further down. A clear
        /// dirty flag alone does not show whether a load or redraw is still in progress.
        /// </summary>
        private bool _mWotabWoIsLoading;
        private bool _mWotabWoIsDrawing;
        private bool _mWotabMappingIsActive;
        /// <summary>
        /// Lookup lists for firms, process servers, process types, courts, states, attributes and
        /// contacts. Each stays null until it is filled.
        /// </summary>
        private List<LawFirmItem> _mWotabLkupLstFirms;
        private List<UserProfileItem> _mWotabLkupLstProcessserver;
        private List<ProcessTypeItem> _mWotabLkupLstProcesstype;
        private List<CourtItem> _mWotabLkupLstCourts;
        /// <summary>
        /// A plain int array with no fixed length; it is null until assigned.
        /// </summary>
        private int[] _mStatesForCourts;
        private List<StateItem> _mWotabLkupLstStates;
        private List<WOAttributeItem> _mWotabLkupWoAttrLst;
        private List<LawFirmContactItem> _mWotabLawFirmContactInfo;
        private List<StateItem> _mWotabLkupOperatingStates;
        private UserProfileItem _mWotabPsLookup;
        private LawFirmContact _mLawFirmContactInstance;
        private LawFirm _mLawFirmItemInstance;
        /// <summary>
        /// Work order tab edit state: a dirty flag and an MbFormState value.
        /// </summary>
        private bool _mWotabIsDirty;
        private PSClasses.MbFormState _mWotabState;
        /// <summary>
        /// The last control can be reassigned, but the first control is readonly and fixed at
        /// construction, so only the end of this pair can move afterwards.
        /// </summary>
        private Control _mctlWoLastControl;
        private readonly Control _mctlWoFirstControl;

        /// <summary>
        /// A private compile-time constant of 5; its value is inlined wherever it is used in this
        /// assembly.
        /// </summary>
        private const int MaxPtsItems = 5;

        /// <summary>
        /// Three integer layout values, named as defaults for a group box height and two group box
        /// tops. They are all 0 until assigned.
        /// </summary>
        private int _mWotabDefaultGbPtsHeight;
        private int _mWotabDefaultGbProcessServerTop;
        private int _mWotabDefaultGbMiscellaneousTop;
        #endregion

        //
        // Service Attempts Tab Private Vars
        //

        #region Service_Attempts_Tab_Private_Vars

        private bool _mBInCall;
        /// <summary>
        /// Service attempts tab edit state, parallel to the work order tab group: dirty, loading
        /// and drawing flags, first and last control references, and an MbFormState.
        /// </summary>
        private bool _mSatabIsDirty;
        private bool _mSatabIsLoading;
        private bool _mSatabIsDrawing;
        private Control _mctlSaLastControl;
        private readonly Control _mctlSaFirstControl;
        private PSClasses.MbFormState _mSatabState;
        /// <summary>
        /// The current person served, the current person to serve, and a copy buffer of the same
        /// PersonServedItem type as the current person served.
        /// </summary>
        private PersonServedItem   _mSatabPersonServedItm;
        private PersonToServeItem _mSatabPersonToServeItm;
        private PersonServedItem   _mSatabCopyBuffer;
        /// <summary>
        /// The list of persons served and a general LookupItem list used by this tab.
        /// </summary>
        private PersonServedList _mSatabPersonServedList;
        private List<LookupItem>   _mSatabLookupLst;
        /// <summary>
        /// Billing has its own dirty, loading and drawing flags, a warning flag and its own
        /// MbFormState, separate from the service attempt flags above.
        /// </summary>
        private Boolean            _mSatabBillingIsDirty;
        private Boolean            _mSatabBillingIsLoading;
        private Boolean            _mSatabBillingIsDrawing;
        private Boolean            _mSatabBillingWarning;
        private PSClasses.MbFormState _mSatabBillingState;
        /// <summary>
        /// The billing date is paired with an undo copy of the same type, so the current value and
        /// the saved value can differ.
        /// </summary>
        private WorkOrderDateItem  _mSatabBillingDate;
        private WorkOrderDateItem  _mSatabBillingDateUndo;
        /// <summary>
        /// The live charge list is a BindingList, which raises ListChanged when items are added or
        /// removed, so bound controls can refresh. The undo copy below is a plain List and raises
        /// no such events.
        /// </summary>
        private BindingList<WorkOrderChargeItem> _mSatabBillingList;
        private List<WorkOrderChargeItem> _mSatabBillingListUndo;
        /// <summary>
        /// The work order payment status held for the billing view.
        /// </summary>
        private WorkOrderPaymentStatus _mSatabBillingPaystatus;
        #endregion

        //
        // Attachments Tab Private Vars
        //

        #region Attachments_Tab_Private_Vars
        private bool _mAttabIsDirty;
        /// <summary>
        /// Attachments tab flags, parallel to the other two tabs' loading and drawing flags.
        /// </summary>
        private bool _mAttabIsLoading;
        private bool _mAttabIsDrawing;
        /// <summary>
        /// An integer orientation value; it is 0 until assigned.
        /// </summary>
        private int _iOrientation;
        /// <summary>
        /// A MemoryStream is IDisposable, so when this field is replaced, whatever stream it held
        /// should be disposed.
        /// </summary>
        private MemoryStream _msImage;
        /// <summary>
        /// Both attachment control references are readonly, unlike the other tabs, where only the
        /// first control is readonly.
        /// </summary>
        private readonly Control _mctlAtFirstControl;
        private readonly Control _mctlAtLastControl;
        /// <summary>
        /// Persons to serve as a plain list, document types as a plain list, and attachments as a
        /// BindingList, so only changes to the attachment list notify bound controls.
        /// </summary>
        private List<PersonToServeItem> _mAttabPtsAttachmentList;
        private List<DocumentTypeItem> _mAttabDocumentTypeLst;
        private BindingList<AttachmentItem> _mAttabAttachLst;
        /// <summary>
        /// Attachment tab MbFormState and the attachment currently selected for the detail fields.
        /// </summary>
        private PSClasses.MbFormState _mAttabState;
        private AttachmentItem _mAttabCurrentAttachment;

        #endregion

        //
        // Some private variables to help
        //
        #region States
        
        private readonly bool _bPreLoad;
        /// <summary>
        /// A readonly work order id for preloading, set only during construction.
        /// </summary>
        private readonly int _mPreLoadWorkOrderId;

        /// <summary>
        /// A flag that records whether a key event has already been handled.
        /// </summary>
        private bool _bKeyHandled;

        // ReSharper disable once InconsistentNaming
        private WorkOrderSearchList _mPreviousSearchList;
        // ReSharper disable once InconsistentNaming
        private WorkOrderSearchCriteria _mPreviousSearchConditions;
        // ReSharper disable once InconsistentNaming
        private int? _mPreviousSelectedWorkOrderId;

        /// <summary>
        /// The Timer type is fully qualified because both System.Threading and System.Windows.Forms
        /// are imported and each defines Timer. This Windows Forms timer raises Tick on the UI
        /// thread.
        /// </summary>
        private System.Windows.Forms.Timer _oTimer;
        /// <summary>
        /// A counter that starts at 0.
        /// </summary>
        private int _nTimerCount;

        
        #endregion

        /// <summary>
        /// Designer-style control and component fields follow. Their types come from
        /// Telerik.WinControls.UI, System.Windows.Forms, and the custom Mbgui controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPageView radPageViewMain;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPageWO;
        private Telerik.WinControls.UI.RadGroupBox gbProcessServer;
        private System.Windows.Forms.TableLayoutPanel tlpProcessServer;
        private Telerik.WinControls.UI.RadLabel lblProcessServer;
        private Telerik.WinControls.UI.RadLabel lblProcessType;
        private MbguiDropDownList ddlProcessServer;
        private MbguiDropDownList ddlProcessType;
        private Telerik.WinControls.UI.RadGroupBox gbWorkOrderAttributes;
        private Telerik.WinControls.UI.RadGroupBox gbPTS;
        private Telerik.WinControls.UI.RadLabel lblPTSAddress;
        private MbguiTextBox txtPTSAddress;
        private Telerik.WinControls.UI.RadLabel lblPTSCity;
        private MbguiTextBox txtCity;
        private Telerik.WinControls.UI.RadLabel lblPTSState;
        private Telerik.WinControls.UI.RadLabel lblPTSZipcode;
        private Telerik.WinControls.UI.RadLabel lblPTSPhone;
        private MbguiTextBox txtZipCode;
        private MbguiDropDownList ddlState;
        private Telerik.WinControls.UI.RadGroupBox gbDates;
        private Telerik.WinControls.UI.RadLabel lblReceiveDate;
        private Telerik.WinControls.UI.RadLabel lblFilingDate;
        private Telerik.WinControls.UI.RadLabel lblLastServiceDate;
        private Telerik.WinControls.UI.RadGroupBox gbPrimary;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblLawfirm;
        private Telerik.WinControls.UI.RadLabel lblContact;
        private Telerik.WinControls.UI.RadLabel lblFirmNumber;
        private MbguiDropDownList ddlLawFirm;
        private MbguiDropDownList ddlContact;
        private MbguiTextBox txtFirmNumber;
        private Telerik.WinControls.UI.RadLabel lblPlaintiff;
        private Telerik.WinControls.UI.RadLabel lblDefendant;
        private Telerik.WinControls.UI.RadGroupBox gbMiscellaneous;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement cmdBarCommands;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPageSA;
        private Telerik.WinControls.UI.CommandBarButton cmdNew;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.CommandBarButton cmdFind;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement2;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPageAttachments;
        private Telerik.WinControls.UI.CommandBarButton cmdPrintWO;
        private MbguiTableLayout tlpPTSAddress;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator2;
        private Telerik.WinControls.UI.CommandBarButton cmdPreviousWorkOrder;
        private Telerik.WinControls.UI.CommandBarButton cmdNextWorkOrder;
        private MbguiMaskedEditBox txtPhoneNumber;
        private Telerik.WinControls.UI.RadGroupBox gbFirmInfo;
        private Telerik.WinControls.UI.RadButton cmdEditLawFirm;
        private MbguiTextBox txtFirmInfo;
        private Telerik.WinControls.UI.CommandBarButton cmdEdit;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator3;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread pool thread. Controls on this form must not be
        /// touched from DoWork; ProgressChanged or RunWorkerCompleted are the places to update
        /// them.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private Telerik.WinControls.UI.CommandBarButton cmdDuplicate;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator4;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private Telerik.WinControls.UI.CommandBarButton cmdDelete;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer3;
        private Telerik.WinControls.UI.SplitPanel splitPanel6;
        private Telerik.WinControls.UI.SplitPanel splitPanel5;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer4;
        private Telerik.WinControls.UI.SplitPanel splitPanel7;
        private Telerik.WinControls.UI.SplitPanel splitPanel8;
        private MbguiTextBox txtSAWorkOrderNumber;
        private Telerik.WinControls.UI.RadLabel lblPersonToServe;
        private Telerik.WinControls.UI.RadListControl lcSAPersonToServe;
        private Telerik.WinControls.UI.RadButton btnSAPasteService;
        private Telerik.WinControls.UI.RadButton btnSACopyService;
        private Telerik.WinControls.UI.RadGroupBox gbSAServiceInformation;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel lblSAServiceType;
        private MbguiDropDownList ddlSAServiceType;
        private Telerik.WinControls.UI.RadLabel lblSACopyLink;
        private Telerik.WinControls.UI.RadLabel lblTypeOfPremise;
        private MbguiDropDownList ddlSATypeOfPremise;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private MbguiTextBox txtSAPersonServed;
        private MbguiDropDownList ddlSAHeight;
        private MbguiDropDownList ddlSAHairColor;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private MbguiTextBox txtSAAge;
        private MbguiDropDownList ddlSARace;
        private MbguiDropDownList ddlSABuild;
        private MbguiDropDownList ddlSASex;
        private MbguiTextBox txtSAServiceNotes;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private MbguiTableLayout tlpAttempts;
        private Telerik.WinControls.UI.RadGridView gridSABilling;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadMaskedEditBox txtSAServerAmount;
        private Telerik.WinControls.UI.RadLabel lblSAServerCharge;
        private Telerik.WinControls.UI.RadLabel lblSAServerMileage;
        private Telerik.WinControls.UI.RadMaskedEditBox txtSAServerMileage;
        private Telerik.WinControls.UI.RadCheckBox chkSAWOInvoiced;
        private Telerik.WinControls.UI.RadCheckBox chkSAWOInvoicePaid;
        private Telerik.WinControls.UI.RadLabel radLabel27;
        private Telerik.WinControls.UI.RadLabel radLabel29;
        private Telerik.WinControls.UI.RadLabel lblSALastPaymentDate;
        private Telerik.WinControls.UI.RadLabel lblSALastPaymentAmount;
        private Telerik.WinControls.UI.RadLabel lblSARemainingBalance;
        private MbguiDropDownList ddlSAServerPay;
        private Telerik.WinControls.UI.RadLabel radLabel24;
        private Telerik.WinControls.UI.RadMaskedEditBox txtSAFinalAmount;
        private Telerik.WinControls.UI.RadPanel radPanel4;
        private Telerik.WinControls.UI.RadLabel radLabel25;
        private Telerik.WinControls.UI.RadLabel radLabel30;
        private TableLayoutPanel tlpPersonToServe;
        private MbguiDateTimeUc dtpSAAbodeMailed;
        private MbguiDateTimeUc dtpSADateServed;
        private MbguiTimeBox txtSADateServedTime;
        /// <summary>
        /// A Windows Forms ErrorProvider shows an error icon beside any control given non-empty
        /// text through SetError; passing an empty string clears that icon.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errProvider;
        private MbguiServiceAttempt ucServiceAttempt1;
        private RadButton btnSAAddAttempt;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.CommandBarButton cmdAffidavit;
        private MbguiDateTimeUc dtpFilingDate;
        private MbguiDateTimeUc dtpReceivedDate;
        private MbguiDateTimeUc dtpServiceDate;
        private RadLabel lblWorkOrderNumber;
        private MbguiTextBox txtDefendant;
        private MbguiTextBox txtCaseNumber;
        private MbguiDropDownList ddlCourt;
        private RadLabel lblReturnDate;
        private MbguiDateTimeUc dtpReturnDate;
        private RadLabel lblCaseNumber;
        private RadLabel lblCourt;
        private MbguiTextBox txtPlaintiff;
        private MbguiDateTimeUc dtpSAInvoiceDate;
        private MbguiDateTimeUc dtpSAAffidavitDate;
        private RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadImageButtonElement imgLockedEdit;
        private Telerik.WinControls.UI.RadLabelElement lblStatusText;
        private Telerik.WinControls.UI.RadLabelElement lblWorkOrderStatus;
        private RadButton btnMapAddress;
        private RadLabel lblGeocodeStatus;
        private RadLabel lblSAGPS;
        private MbguiDropDownList ddlSAReasons;
        private RadPanel pnlSATopAttemptBar;
        private RadLabel radLabel15;
        private MbguiTextBox txtAddressAdditional;
        private MbguiCheckBox chkDoNotGeocode;
        private RadButton btnSAMap;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator5;
        private Telerik.WinControls.UI.CommandBarButton cmdEmailInvoice;
        private Telerik.WinControls.UI.CommandBarButton cmdPrintInvoice;
        private System.Windows.Forms.PictureBox picSAGPSTimeWarning;
        private RadButton btnClientInstructions;
        private RadLabel lblSALastReferenceNumber;
        private RadLabel lblSAServerPaymentAmount;
        private RadLabel lblSAServerReferenceNumber;
        private RadLabel lblSAServerPaymentDate;
        private RadLabel radLabel16;
        private MbguiDropDownList ddlTimezone;
        private TableLayoutPanel tableLayoutPanel1;
        private RadLabel lblAdditionalServiceInfo;
        private MbguiTextBox txtSpecialInvoiceMemo;
        private RadLabel lblSpecialInvoiceMemo;
        private MbguiTextBox txtAdditionalInfo;
        private RadLabel lblWOCourtFilter;
        private RadLabel lblOperatingStateValue;
        private RadLabel radLabel18;
        private CommandBarRowElement commandBarRowElement2;
        private RadCheckedListBox chkServiceFlags;
        private MbguiPersonToServe ucPersonToServe;
        private SplitPanel splitPanel1;
        private RadSplitContainer radSplitContainer2;
        private SplitPanel splitPanel3;
        private RadButton btnSaveFile;
        private RadButton btnATImport;
        private RadButton btnATNewAttachment;
        private RadButton btnATDelete;
        private RadButton btnATView;
        private RadListControl lbATAttachments;
        private SplitPanel splitPanel4;
        private RadLabel radLabel17;
        private RadLabel radLabel19;
        private RadLabel radLabel20;
        private RadLabel radLabel21;
        private MbguiDropDownList ddlATDocumentType;
        private MbguiTextBox txtATTitle;
        private MbguiTextBox txtATNotes;
        private MbguiTextBox txtATWorkOrderNumber;
        private MbguiDropDownList ddlATPersonToServe;
        private RadLabel radLabel12;
        private SplitPanel splitPanel2;
        private System.Windows.Forms.PictureBox picImageViewer;
        private RadPanel radPanel3;
        private Telerik.WinControls.RootRadElement object_8d635971_f783_4821_9fd9_3d840163dd33;
        private RadListView listWOAttributes;
        private RadScrollablePanelContainer PanelContainer;
        /// <summary>
        /// A Patagames PdfViewer, with a custom PDF toolbar declared next to it.
        /// </summary>
        private Patagames.Pdf.Net.Controls.WinForms.PdfViewer pdfViewer1;
        private PDFReportViewer.POPdfToolbar poPdfToolbar1;
        private MbguiDropDownList ddlSARelationship;
        private RadLabel radLabel22;
        /// <summary>
        /// A custom image toolbar from the ImageViewer namespace, declared alongside the
        /// picImageViewer PictureBox.
        /// </summary>
        private ImageViewer.POImageToolbar poImageToolbar1;
    }
    #endregion
}
