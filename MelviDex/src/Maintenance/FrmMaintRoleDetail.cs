/*
 * Implements a Windows Forms maintenance screen, derived from QuataVo, that shows security roles
 * and the activities they grant as a large set of checkbox controls spread over tabbed pages. The
 * constructor builds the designer controls, creates an MbUser API client from the logged-in user's
 * name, password, security client id and the global server URI, and binds keyboard shortcuts to
 * the command buttons. The load handler sets the message-box localization provider and selects the
 * application security tab. If the form state is still read-only, it fetches roles and activities
 * from the server. On a successful fetch the fields are filled, the form is marked clean and
 * switched to read-only; errors are shown in a themed message box instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using Telerik.WinControls;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.Localization;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintRoleDetail : QuataVo
    {
        /// <summary>
        /// API client that supplies roles and activities; LoadRolesAndActivities replaces it with a
        /// new instance on every call, so the one built in the constructor is overwritten on the
        /// first load.
        /// </summary>
        private MbUser _mbActivityInstance;
        /// <summary>
        /// Activity list returned by GetActivities; stays null until a load reaches that call, and
        /// a null here makes the load report failure.
        /// </summary>
        private List<ActivityItem> _mActivityItems;
        private List<ActivityItem> _mRoleItemLink;
        /// <summary>
        /// Role list returned by GetPoRoles; like the activity list, it must be non-null for a load
        /// to count as successful.
        /// </summary>
        private List<PORoleItem> _mRoles;
        private PORoleItem _mCurrentRole;
        private bool _mFormIsDirty;
        /// <summary>
        /// Starts as ReadonlyRecord, which is the only state in which FrmRoleMaintenanceLoad
        /// fetches data; a form whose state is changed before it loads shows no roles or
        /// activities.
        /// </summary>
        private MbFormState _mFormState = MbFormState.ReadonlyRecord;
        /// <summary>
        /// Raised at the start of FrmRoleMaintenanceLoad and lowered at its end, bracketing the
        /// work done while the form first fills its controls.
        /// </summary>
        private bool _mFormIsLoading;

        /// <summary>
        /// Designer-managed container for components created by InitializeComponent.
        /// </summary>
        private IContainer components;
        private Windows7Theme windows7Theme1;
        private RadGroupBox radGroupBox2;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdSave;
        private CommandBarButton cmdSaveAndClose;
        private CommandBarButton cmdClose;
        private RadStatusStrip radStatusStrip1;
        private RadLabelElement lblEditStatus;
        private RadListControl lbListOfRoles;
        private CommandBarButton cmdEdit;
        private RadPageView radPageView1;
        private RadPageViewPage radPageApplicationSecurity;
        private RadPageViewPage radPageWOSecurity;
        private RadLabel radLabel1;
        private MbguiCheckBox chkACCESSPOAPP;
        private MbguiCheckBox chkACCESSPSWEB;
        private MbguiCheckBox chkACCESSCSWEB;
        private RadLabel radLabel2;
        private MbguiCheckBox chkACCESSWORKORDER;
        private MbguiCheckBox chkACCESSREPORTS;
        private MbguiCheckBox chkACCESSACCOUNTING;
        private MbguiCheckBox chkACCESSMTCLIENT;
        private MbguiCheckBox chkACCESSSCAN;
        private MbguiCheckBox chkACCESSIMPORT;
        private MbguiCheckBox chkACCESSMTCOURT;
        private MbguiCheckBox chkACCESSMTDOCUMENT;
        private MbguiCheckBox chkACCESSMTLOOKUP;
        private MbguiCheckBox chkACCESSMTPROCESSSERVER;
        private MbguiCheckBox chkACCESSMTPROCESSTYPE;
        private MbguiCheckBox chkACCESSMTROLE;
        private MbguiCheckBox chkACCESSMTSTATE;
        private MbguiCheckBox chkACCESSMTUSERS;
        private MbguiCheckBox chkACCESSMTWOATTRIBUTES;
        private RadPageViewPage radPageDataSecurity;
        private RadLabel radLabel4;
        private RadLabel radLabel5;
        private RadLabel radLabel6;
        private RadLabel radLabel7;
        private MbguiCheckBox chkWOEDITPREJOB;
        private MbguiCheckBox chkWOVIEWPREJOB;
        private MbguiCheckBox chkWOLISTPREJOB;
        private RadLabel radLabel8;
        private RadLabel radLabel9;
        private MbguiCheckBox chkWOLISTINOFFICE;
        private MbguiCheckBox chkWOVIEWINOFFICE;
        private MbguiCheckBox chkWOEDITINOFFICE;
        private RadLabel radLabel10;
        private MbguiCheckBox chkWOLISTJOB;
        private MbguiCheckBox chkWOVIEWJOB;
        private MbguiCheckBox chkWOEDITJOB;
        private RadLabel radLabel11;
        private MbguiCheckBox chkWOLISTFIELD;
        private MbguiCheckBox chkWOVIEWFIELD;
        private MbguiCheckBox chkWOEDITFIELD;
        private RadLabel radLabel12;
        private MbguiCheckBox chkWOLISTINVOICED;
        private MbguiCheckBox chkWOVIEWINVOICED;
        private MbguiCheckBox chkWOEDITINVOICED;
        private RadLabel radLabel13;
        private MbguiCheckBox chkWOLISTCOMPLETE;
        private MbguiCheckBox chkWOVIEWCOMPLETE;
        private MbguiCheckBox chkWOEDITCOMPLETE;
        private RadLabel radLabel14;
        private MbguiCheckBox chkSAVIEWCOMPLETE;
        private MbguiCheckBox chkSAEDITCOMPLETE;
        private RadLabel radLabel15;
        private MbguiCheckBox chkSAVIEWINVOICED;
        private MbguiCheckBox chkSAEDITINVOICED;
        private RadLabel radLabel16;
        private MbguiCheckBox chkSAVIEWFIELD;
        private MbguiCheckBox chkSAEDITFIELD;
        private RadLabel radLabel17;
        private MbguiCheckBox chkSAVIEWJOB;
        private MbguiCheckBox chkSAEDITJOB;
        private RadLabel radLabel18;
        private MbguiCheckBox chkSAVIEWINOFFICE;
        private MbguiCheckBox chkSAEDITINOFFICE;
        private RadLabel radLabel21;
        private RadLabel radLabel22;
        private RadLabel radLabel23;
        private MbguiCheckBox chkWONEW;
        private MbguiCheckBox chkWOACCEPTPREJOB;
        private RadLabel radLabel19;
        private MbguiCheckBox chkATLISTCOMPLETE;
        private MbguiCheckBox chkATVIEWCOMPLETE;
        private MbguiCheckBox chkATEDITCOMPLETE;
        private RadLabel radLabel20;
        private MbguiCheckBox chkATLISTINVOICED;
        private MbguiCheckBox chkATVIEWINVOICED;
        private MbguiCheckBox chkATEDITINVOICED;
        private RadLabel radLabel24;
        private MbguiCheckBox chkATLISTFIELD;
        private MbguiCheckBox chkATVIEWFIELD;
        private MbguiCheckBox chkATEDITFIELD;
        private RadLabel radLabel25;
        private MbguiCheckBox chkATLISTJOB;
        private MbguiCheckBox chkATVIEWJOB;
        private MbguiCheckBox chkATEDITJOB;
        private RadLabel radLabel26;
        private MbguiCheckBox chkATLISTINOFFICE;
        private MbguiCheckBox chkATVIEWINOFFICE;
        private MbguiCheckBox chkATEDITINOFFICE;
        private RadLabel radLabel28;
        private RadLabel radLabel29;
        private RadLabel radLabel30;
        private RadLabel radLabel31;
        private MbguiCheckBox chkATNEWCOMPLETE;
        private MbguiCheckBox chkATNEWINVOICED;
        private MbguiCheckBox chkATNEWFIELD;
        private MbguiCheckBox chkATNEWJOB;
        private MbguiCheckBox chkATNEWINOFFICE;
        private RadLabel radLabel27;
        private RadLabel radLabel32;
        private MbguiCheckBox chkMAINTNEWAT;
        private RadLabel radLabel33;
        private MbguiCheckBox chkMAINTEDITAT;
        private RadLabel radLabel34;
        private MbguiCheckBox chkMAINTVIEWAT;
        private RadLabel radLabel35;
        private MbguiCheckBox chkMAINTLISTAT;
        private RadLabel radLabel36;
        private RadLabel radLabel37;
        private MbguiCheckBox chkMAINTVIEWCLIENT;
        private MbguiCheckBox chkMAINTEDITCLIENT;
        private MbguiCheckBox chkMAINTNEWCLIENT;
        private RadLabel radLabel38;
        private RadLabel radLabel40;
        private RadLabel radLabel41;
        private RadLabel radLabel42;
        private RadLabel radLabel43;
        private MbguiCheckBox chkMAINTEDITCT;
        private MbguiCheckBox chkMAINTNEWCT;
        private MbguiCheckBox chkMAINTVIEWCT;
        private RadLabel radLabel39;
        private MbguiCheckBox chkMAINTEDITDT;
        private MbguiCheckBox chkMAINTNEWDT;
        private MbguiCheckBox chkMAINTVIEWDT;
        private RadLabel radLabel44;
        private MbguiCheckBox chkMAINTEDITLK;
        private MbguiCheckBox chkMAINTNEWLK;
        private MbguiCheckBox chkMAINTVIEWLK;
        private RadLabel radLabel45;
        private MbguiCheckBox chkMAINTEDITPS;
        private MbguiCheckBox chkMAINTNEWPS;
        private MbguiCheckBox chkMAINTVIEWPS;
        private RadLabel radLabel46;
        private MbguiCheckBox chkMAINTEDITST;
        private MbguiCheckBox chkMAINTEDITSC;
        private MbguiCheckBox chkMAINTEDITRO;
        private MbguiCheckBox chkMAINTEDITPT;
        private MbguiCheckBox chkMAINTNEWPT;
        private MbguiCheckBox chkMAINTEDITUR;
        private MbguiCheckBox chkMAINTVIEWUR;
        private MbguiCheckBox chkMAINTNEWUR;
        private MbguiCheckBox chkMAINTVIEWST;
        private MbguiCheckBox chkMAINTNEWST;
        private MbguiCheckBox chkMAINTVIEWSC;
        private MbguiCheckBox chkMAINTVIEWRO;
        private MbguiCheckBox chkMAINTVIEWPT;
        private RadLabel radLabel47;
        private RadLabel radLabel48;
        private RadLabel radLabel49;
        private RadLabel radLabel50;
        private RadLabel radLabel51;
        private MbguiCheckBox chkMAINTVIEWWA;
        private MbguiCheckBox chkMAINTEDITWA;
        private MbguiCheckBox chkMAINTNEWWA;
        private RadLabel radLabel52;
        private RadLabel radLabel56;
        private MbguiCheckBox chkMAINTEDITPWD;
        private MbguiCheckBox chkMAINTFORCEPWD;
        private MbguiCheckBox chkACCESSMTSYSTEM;
        private MbguiCheckBox chkACCESSMTPSMAP;
        private MbguiCheckBox chkMAINTNEWPSMAP;
        private MbguiCheckBox chkMAINTEDITPSMAP;
        private MbguiCheckBox chkMAINTVIEWPSMAP;
        private RadLabel radLabel53;
        private MbguiCheckBox chkACCESSMTCHARGEPAYMENT;
        private MbguiCheckBox chkMAINTVIEWCHARGEPAYMENT;
        private RadLabel radLabel54;
        private MbguiCheckBox chkMAINTEDITCHARGEPAYMENT;
        private MbguiCheckBox chkMAINTNEWCHARGEPAYMENT;
        private MbguiCheckBox chkWODELETECOMPLETE;
        private MbguiCheckBox chkWODELETEINVOICED;
        private MbguiCheckBox chkWODELETEFIELD;
        private MbguiCheckBox chkWODELETEJOB;
        private MbguiCheckBox chkWODELETEINOFFICE;
        private MbguiCheckBox chkWODELETEPREJOB;
        private RadLabel radLabel55;
        private RadPageViewPage radPageViewPageBilling;
        private RadLabel radLabel57;
        private MbguiCheckBox chkBILLVIEWCOMPLETE;
        private MbguiCheckBox chkBILLEDITCOMPLETE;
        private RadLabel radLabel58;
        private MbguiCheckBox chkBILLVIEWINVOICED;
        private MbguiCheckBox chkBILLEDITINVOICED;
        private RadLabel radLabel59;
        private MbguiCheckBox chkBILLVIEWFIELD;
        private MbguiCheckBox chkBILLEDITFIELD;
        private RadLabel radLabel60;
        private MbguiCheckBox chkBILLVIEWJOB;
        private MbguiCheckBox chkBILLEDITJOB;
        private RadLabel radLabel61;
        private MbguiCheckBox chkBILLVIEWINOFFICE;
        private MbguiCheckBox chkBILLEDITINOFFICE;
        private RadLabel radLabel62;
        private RadLabel radLabel63;
        private RadLabel radLabel64;
        private MbguiCheckBox chkMAINTLISTCHARGEPAYMENT;
        private MbguiCheckBox chkMAINTLISTPSMAP;
        private MbguiCheckBox chkMAINTLISTWA;
        private MbguiCheckBox chkMAINTLISTUR;
        private MbguiCheckBox chkMAINTLISTST;
        private MbguiCheckBox chkMAINTLISTSC;
        private MbguiCheckBox chkMAINTLISTRO;
        private MbguiCheckBox chkMAINTLISTPT;
        private MbguiCheckBox chkMAINTLISTDT;
        private MbguiCheckBox chkMAINTLISTPS;
        private MbguiCheckBox chkMAINTLISTCT;
        private MbguiCheckBox chkMAINTLISTLK;
        private RadLabel radLabel69;
        private MbguiCheckBox chkMAINTLISTCLIENT;
        private MbguiCheckBox chkACCESSACVOIDPAYSERVER;
        private MbguiCheckBox chkACCESSACPAYSERVER;
        private MbguiCheckBox chkACCESSACVOIDPAYMENT;
        private MbguiCheckBox chkACCESSACPAYMENT;
        private MbguiCheckBox chkACCESSRPFIELD;
        private MbguiCheckBox chkACCESSRPUNSIGNED;
        private MbguiCheckBox chkACCESSRPSERVERWORK;
        private MbguiCheckBox chkACCESSRPANALYSIS;
        private MbguiCheckBox chkACCESSRPUNPAIDINV;
        private MbguiCheckBox chkACCESSRPPASTDUE;
        private MbguiCheckBox chkACCESSEXPORTDATA;
        private MbguiCheckBox chkACCESSPREJOB;
        private MbguiCheckBox chkACCESSMAINTENANCE;
        private MbguiCheckBox chkACCESSRPACTIVITY;
        private MbguiCheckBox chkACCESSRPPREFIELD;
        private MbguiCheckBox chkACCESSRPUNPAIDSERVER;
        private MbguiCheckBox chkACCESSRPCASHRECEIPT;
        private MbguiCheckBox chkACCESSRPIDCARD;
        private MbguiCheckBox chkACCESSEXPORTDATARAW;
        private MbguiCheckBox chkACCESSEXPORTDATANCOA;
        private MbguiCheckBox chkACCESSRPMISSINGWO;

        /// <summary>
        /// Requires a logged-in user: the constructor reads MbApplication.MUser's properties
        /// directly and casts it to MbBasePoConnection to obtain SecurityClientId, so an MUser of
        /// another type raises InvalidCastException here.
        /// </summary>
        public FrmMaintRoleDetail()
        {
            // Must run first, because the shortcut and tooltip lines below dereference command
            // buttons that only exist once the designer code has created them.
            InitializeComponent();

            //initialize activity API
            _mbActivityInstance = new MbUser(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                ((MbBasePoConnection) MbApplication.MUser).SecurityClientId, PSClasses.MbGlobals.Mbserveruri);

            // Binds Ctrl+E to edit, Ctrl+Q to close, Ctrl+S to save and Ctrl+Shift+S to
            // save-and-close; each tooltip shows the shortcut text set next to it.
            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Control | Keys.Shift, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
        }


        /// <summary>
        /// Load handler; runs once when the form is first shown, after the constructor has created
        /// the controls and the API client.
        /// </summary>
        private void FrmRoleMaintenanceLoad(object sender, EventArgs e)
        {
            // Set before any loading work so that the whole body of this handler, including the
            // server fetch, runs with the loading flag raised.
            _mFormIsLoading = true;

            // check to see if use is logged in
            if (MbApplication.MUser == null)
            {
                // Close() requests the form to close but does not leave this method, so the
                // translation setup, tab selection and data load below still run in the same call.
                Close();
            }

            //setup translation
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                new MbCustomProvider();

            // Opens on the application security tab each time the form loads, regardless of which
            // page was selected in the designer.
            radPageView1.SelectedPage = radPageApplicationSecurity;
            // Data is fetched only in the read-only state; the boolean result of
            // LoadRolesAndActivities is ignored here because that method reports its own errors to
            // the user.
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                LoadRolesAndActivities();
            }

            // Cleared on the normal path once loading is done; LoadRolesAndActivities catches its
            // own exceptions, so a failed fetch still reaches this line.
            _mFormIsLoading = false;
        }

        #region Loading and saving 
        //load the activities
        private bool LoadRolesAndActivities()
        {
            // Fetches roles and activities, then fills the form; returns true only when both lists
            // arrived and the follow-up steps completed without throwing. For example, if
            // GetPoRoles returns a list but GetActivities returns null, the result is false, no
            // message is shown and the form fields are left untouched.
            var success = false;


            try
            {
                // A fresh client is built from the current MbApplication.MUser credentials on
                // every call, so a reload uses whatever user details are in place at that moment
                // rather than those captured by the constructor.
                _mbActivityInstance = new MbUser(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    ((MbBasePoConnection) MbApplication.MUser).SecurityClientId, MelviDex.PSClasses.MbGlobals.Mbserveruri);

                // Roles are requested before activities; an exception from either call skips the
                // rest of the try block and goes straight to the error message.
                _mRoles = _mbActivityInstance.GetPoRoles();
                _mActivityItems = _mbActivityInstance.GetActivities();

                // Both lists must be present; a null from either call leaves success false and
                // skips the update, clean and configure steps entirely.
                if (_mRoles != null && _mActivityItems != null)
                {
                    // Set before the update steps, so if UpdateFormFieldsFromInstance,
                    // MarkFormClean or ConfigureForm throws, the catch block resets it to false
                    // and the caller still sees failure.
                    success = true;
                    // Fields are filled from the loaded lists first, then the form is marked clean
                    // and finally placed in the read-only configuration, so the starting state
                    // reflects the freshly loaded data.
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                    ConfigureForm(MbFormState.ReadonlyRecord);
                }
            }
            catch (Exception ex)
            {
                success = false;
                // The message-box theme is set just before showing the dialog so the error matches
                // the application theme held in MbApplication.AppTheme.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                // Shows the exception text with the form's own title as caption, owned by this
                // form so it stays on top of it; the exception is not rethrown.
                RadMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, RadMessageIcon.Error);
            }

            // True only on the path where both lists arrived and every follow-up call returned
            // normally; every other path, including a caught exception, returns false.
            return success;
        }

        #endregion
    }
}
