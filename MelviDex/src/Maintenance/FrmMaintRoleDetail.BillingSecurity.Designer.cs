using System;
using System.Windows.Forms;
using MelviDex.Maintenance;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintRoleDetail : RenneTro.ProcessOrganizer.QuataVo
    {
        private void InitializeComponentPart5()
        {

            // 
            // chkMAINTNEWDT
            // 
            this.chkMAINTNEWDT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTNEWDT.Location = new System.Drawing.Point(34, 221);
            this.chkMAINTNEWDT.Name = "chkMAINTNEWDT";
            this.chkMAINTNEWDT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWDT.TabIndex = 14;
            this.chkMAINTNEWDT.Tag = "MAINT-NEW-DT";
            this.chkMAINTNEWDT.ThemeName = "Windows7";
            this.chkMAINTNEWDT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel39
            // 
            this.radLabel39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel39.Location = new System.Drawing.Point(148, 199);
            this.radLabel39.Name = "radLabel39";
            this.radLabel39.Size = new System.Drawing.Size(40, 16);
            this.radLabel39.TabIndex = 44;
            this.radLabel39.Text = "Courts";
            this.radLabel39.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWCT
            // 
            this.chkMAINTVIEWCT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTVIEWCT.Location = new System.Drawing.Point(93, 202);
            this.chkMAINTVIEWCT.Name = "chkMAINTVIEWCT";
            this.chkMAINTVIEWCT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWCT.TabIndex = 12;
            this.chkMAINTVIEWCT.Tag = "MAINT-VIEW-CT";
            this.chkMAINTVIEWCT.ThemeName = "Windows7";
            this.chkMAINTVIEWCT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITCT
            // 
            this.chkMAINTEDITCT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTEDITCT.Location = new System.Drawing.Point(64, 202);
            this.chkMAINTEDITCT.Name = "chkMAINTEDITCT";
            this.chkMAINTEDITCT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITCT.TabIndex = 11;
            this.chkMAINTEDITCT.Tag = "MAINT-EDIT-CT";
            this.chkMAINTEDITCT.ThemeName = "Windows7";
            this.chkMAINTEDITCT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWCT
            // 
            this.chkMAINTNEWCT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTNEWCT.Location = new System.Drawing.Point(34, 202);
            this.chkMAINTNEWCT.Name = "chkMAINTNEWCT";
            this.chkMAINTNEWCT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWCT.TabIndex = 10;
            this.chkMAINTNEWCT.Tag = "MAINT-NEW-CT";
            this.chkMAINTNEWCT.ThemeName = "Windows7";
            this.chkMAINTNEWCT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel38
            // 
            this.radLabel38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel38.Location = new System.Drawing.Point(148, 180);
            this.radLabel38.Name = "radLabel38";
            this.radLabel38.Size = new System.Drawing.Size(111, 16);
            this.radLabel38.TabIndex = 40;
            this.radLabel38.Text = "Clients and Contacts";
            this.radLabel38.ThemeName = "Windows7";
            // 
            // radLabel40
            // 
            this.radLabel40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel40.Location = new System.Drawing.Point(85, 165);
            this.radLabel40.Name = "radLabel40";
            this.radLabel40.Size = new System.Drawing.Size(31, 16);
            this.radLabel40.TabIndex = 37;
            this.radLabel40.Text = "View";
            this.radLabel40.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWCLIENT
            // 
            this.chkMAINTVIEWCLIENT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTVIEWCLIENT.Location = new System.Drawing.Point(93, 183);
            this.chkMAINTVIEWCLIENT.Name = "chkMAINTVIEWCLIENT";
            this.chkMAINTVIEWCLIENT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWCLIENT.TabIndex = 8;
            this.chkMAINTVIEWCLIENT.Tag = "MAINT-VIEW-CLIENT";
            this.chkMAINTVIEWCLIENT.ThemeName = "Windows7";
            this.chkMAINTVIEWCLIENT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel41
            // 
            this.radLabel41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel41.Location = new System.Drawing.Point(59, 165);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(26, 16);
            this.radLabel41.TabIndex = 35;
            this.radLabel41.Text = "Edit";
            this.radLabel41.ThemeName = "Windows7";
            // 
            // chkMAINTEDITCLIENT
            // 
            this.chkMAINTEDITCLIENT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTEDITCLIENT.Location = new System.Drawing.Point(64, 183);
            this.chkMAINTEDITCLIENT.Name = "chkMAINTEDITCLIENT";
            this.chkMAINTEDITCLIENT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITCLIENT.TabIndex = 7;
            this.chkMAINTEDITCLIENT.Tag = "MAINT-EDIT-CLIENT";
            this.chkMAINTEDITCLIENT.ThemeName = "Windows7";
            this.chkMAINTEDITCLIENT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel42
            // 
            this.radLabel42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel42.Location = new System.Drawing.Point(29, 165);
            this.radLabel42.Name = "radLabel42";
            this.radLabel42.Size = new System.Drawing.Size(29, 16);
            this.radLabel42.TabIndex = 33;
            this.radLabel42.Text = "New";
            this.radLabel42.ThemeName = "Windows7";
            // 
            // chkMAINTNEWCLIENT
            // 
            this.chkMAINTNEWCLIENT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTNEWCLIENT.Location = new System.Drawing.Point(34, 183);
            this.chkMAINTNEWCLIENT.Name = "chkMAINTNEWCLIENT";
            this.chkMAINTNEWCLIENT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWCLIENT.TabIndex = 6;
            this.chkMAINTNEWCLIENT.Tag = "MAINT-NEW-CLIENT";
            this.chkMAINTNEWCLIENT.ThemeName = "Windows7";
            this.chkMAINTNEWCLIENT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel43
            // 
            this.radLabel43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel43.Location = new System.Drawing.Point(3, 144);
            this.radLabel43.Name = "radLabel43";
            this.radLabel43.Size = new System.Drawing.Size(105, 16);
            this.radLabel43.TabIndex = 31;
            this.radLabel43.Text = "Data Maintenance:";
            this.radLabel43.ThemeName = "Windows7";
            // 
            // radLabel37
            // 
            this.radLabel37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel37.Location = new System.Drawing.Point(148, 111);
            this.radLabel37.Name = "radLabel37";
            this.radLabel37.Size = new System.Drawing.Size(278, 16);
            this.radLabel37.TabIndex = 30;
            this.radLabel37.Text = "Manipulate Attachments not assigned to a Work Order";
            this.radLabel37.ThemeName = "Windows7";
            // 
            // radLabel36
            // 
            this.radLabel36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel36.Location = new System.Drawing.Point(118, 96);
            this.radLabel36.Name = "radLabel36";
            this.radLabel36.Size = new System.Drawing.Size(24, 16);
            this.radLabel36.TabIndex = 29;
            this.radLabel36.Text = "List";
            this.radLabel36.ThemeName = "Windows7";
            // 
            // chkMAINTLISTAT
            // 
            this.chkMAINTLISTAT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTLISTAT.Location = new System.Drawing.Point(123, 114);
            this.chkMAINTLISTAT.Name = "chkMAINTLISTAT";
            this.chkMAINTLISTAT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTAT.TabIndex = 5;
            this.chkMAINTLISTAT.Tag = "MAINT-LIST-AT";
            this.chkMAINTLISTAT.ThemeName = "Windows7";
            this.chkMAINTLISTAT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel35
            // 
            this.radLabel35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel35.Location = new System.Drawing.Point(85, 96);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.Size = new System.Drawing.Size(31, 16);
            this.radLabel35.TabIndex = 27;
            this.radLabel35.Text = "View";
            this.radLabel35.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWAT
            // 
            this.chkMAINTVIEWAT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTVIEWAT.Location = new System.Drawing.Point(93, 114);
            this.chkMAINTVIEWAT.Name = "chkMAINTVIEWAT";
            this.chkMAINTVIEWAT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWAT.TabIndex = 4;
            this.chkMAINTVIEWAT.Tag = "MAINT-VIEW-AT";
            this.chkMAINTVIEWAT.ThemeName = "Windows7";
            this.chkMAINTVIEWAT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel34
            // 
            this.radLabel34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel34.Location = new System.Drawing.Point(59, 96);
            this.radLabel34.Name = "radLabel34";
            this.radLabel34.Size = new System.Drawing.Size(26, 16);
            this.radLabel34.TabIndex = 25;
            this.radLabel34.Text = "Edit";
            this.radLabel34.ThemeName = "Windows7";
            // 
            // chkMAINTEDITAT
            // 
            this.chkMAINTEDITAT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTEDITAT.Location = new System.Drawing.Point(64, 114);
            this.chkMAINTEDITAT.Name = "chkMAINTEDITAT";
            this.chkMAINTEDITAT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITAT.TabIndex = 3;
            this.chkMAINTEDITAT.Tag = "MAINT-EDIT-AT";
            this.chkMAINTEDITAT.ThemeName = "Windows7";
            this.chkMAINTEDITAT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel33
            // 
            this.radLabel33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel33.Location = new System.Drawing.Point(29, 96);
            this.radLabel33.Name = "radLabel33";
            this.radLabel33.Size = new System.Drawing.Size(29, 16);
            this.radLabel33.TabIndex = 23;
            this.radLabel33.Text = "New";
            this.radLabel33.ThemeName = "Windows7";
            // 
            // chkMAINTNEWAT
            // 
            this.chkMAINTNEWAT.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkMAINTNEWAT.Location = new System.Drawing.Point(34, 114);
            this.chkMAINTNEWAT.Name = "chkMAINTNEWAT";
            this.chkMAINTNEWAT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWAT.TabIndex = 2;
            this.chkMAINTNEWAT.Tag = "MAINT-NEW-AT";
            this.chkMAINTNEWAT.ThemeName = "Windows7";
            this.chkMAINTNEWAT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel32
            // 
            this.radLabel32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel32.Location = new System.Drawing.Point(3, 75);
            this.radLabel32.Name = "radLabel32";
            this.radLabel32.Size = new System.Drawing.Size(205, 16);
            this.radLabel32.TabIndex = 2;
            this.radLabel32.Text = "Scan Documents / Import Documents:";
            this.radLabel32.ThemeName = "Windows7";
            // 
            // radPageViewPageBilling
            // 
            this.radPageViewPageBilling.Controls.Add(this.radLabel57);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLVIEWCOMPLETE);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLEDITCOMPLETE);
            this.radPageViewPageBilling.Controls.Add(this.radLabel58);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLVIEWINVOICED);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLEDITINVOICED);
            this.radPageViewPageBilling.Controls.Add(this.radLabel59);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLVIEWFIELD);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLEDITFIELD);
            this.radPageViewPageBilling.Controls.Add(this.radLabel60);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLVIEWJOB);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLEDITJOB);
            this.radPageViewPageBilling.Controls.Add(this.radLabel61);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLVIEWINOFFICE);
            this.radPageViewPageBilling.Controls.Add(this.chkBILLEDITINOFFICE);
            this.radPageViewPageBilling.Controls.Add(this.radLabel62);
            this.radPageViewPageBilling.Controls.Add(this.radLabel63);
            this.radPageViewPageBilling.Controls.Add(this.radLabel64);
            this.radPageViewPageBilling.ItemSize = new System.Drawing.SizeF(59F, 28F);
            this.radPageViewPageBilling.Location = new System.Drawing.Point(11, 37);
            this.radPageViewPageBilling.Name = "radPageViewPageBilling";
            this.radPageViewPageBilling.Size = new System.Drawing.Size(517, 526);
            this.radPageViewPageBilling.Text = "Billing";
            // 
            // radLabel57
            // 
            this.radLabel57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel57.Location = new System.Drawing.Point(91, 118);
            this.radLabel57.Name = "radLabel57";
            this.radLabel57.Size = new System.Drawing.Size(274, 16);
            this.radLabel57.TabIndex = 94;
            this.radLabel57.Text = "Complete - Work Order has been completed and paid";
            this.radLabel57.ThemeName = "Windows7";
            // 
            // chkBILLVIEWCOMPLETE
            // 
            this.chkBILLVIEWCOMPLETE.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLVIEWCOMPLETE.Location = new System.Drawing.Point(56, 118);
            this.chkBILLVIEWCOMPLETE.Name = "chkBILLVIEWCOMPLETE";
            this.chkBILLVIEWCOMPLETE.Size = new System.Drawing.Size(15, 15);
            this.chkBILLVIEWCOMPLETE.TabIndex = 11;
            this.chkBILLVIEWCOMPLETE.Tag = "BILL-VIEW-COMPLETE";
            this.chkBILLVIEWCOMPLETE.ThemeName = "Windows7";
            this.chkBILLVIEWCOMPLETE.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkBILLEDITCOMPLETE
            // 
            this.chkBILLEDITCOMPLETE.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLEDITCOMPLETE.Location = new System.Drawing.Point(20, 118);
            this.chkBILLEDITCOMPLETE.Name = "chkBILLEDITCOMPLETE";
            this.chkBILLEDITCOMPLETE.Size = new System.Drawing.Size(15, 15);
            this.chkBILLEDITCOMPLETE.TabIndex = 10;
            this.chkBILLEDITCOMPLETE.Tag = "BILL-EDIT-COMPLETE";
            this.chkBILLEDITCOMPLETE.ThemeName = "Windows7";
            this.chkBILLEDITCOMPLETE.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel58
            // 
            this.radLabel58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel58.Location = new System.Drawing.Point(91, 99);
            this.radLabel58.Name = "radLabel58";
            this.radLabel58.Size = new System.Drawing.Size(348, 16);
            this.radLabel58.TabIndex = 93;
            this.radLabel58.Text = "Invoice - Work Orders that service has been completed and invoiced";
            this.radLabel58.ThemeName = "Windows7";
            // 
            // chkBILLVIEWINVOICED
            // 
            this.chkBILLVIEWINVOICED.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLVIEWINVOICED.Location = new System.Drawing.Point(56, 99);
            this.chkBILLVIEWINVOICED.Name = "chkBILLVIEWINVOICED";
            this.chkBILLVIEWINVOICED.Size = new System.Drawing.Size(15, 15);
            this.chkBILLVIEWINVOICED.TabIndex = 9;
            this.chkBILLVIEWINVOICED.Tag = "BILL-VIEW-INVOICED";
            this.chkBILLVIEWINVOICED.ThemeName = "Windows7";
            this.chkBILLVIEWINVOICED.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkBILLEDITINVOICED
            // 
            this.chkBILLEDITINVOICED.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLEDITINVOICED.Location = new System.Drawing.Point(20, 99);
            this.chkBILLEDITINVOICED.Name = "chkBILLEDITINVOICED";
            this.chkBILLEDITINVOICED.Size = new System.Drawing.Size(15, 15);
            this.chkBILLEDITINVOICED.TabIndex = 8;
            this.chkBILLEDITINVOICED.Tag = "BILL-EDIT-INVOICED";
            this.chkBILLEDITINVOICED.ThemeName = "Windows7";
            this.chkBILLEDITINVOICED.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel59
            // 
            this.radLabel59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel59.Location = new System.Drawing.Point(91, 80);
            this.radLabel59.Name = "radLabel59";
            this.radLabel59.Size = new System.Drawing.Size(310, 16);
            this.radLabel59.TabIndex = 92;
            this.radLabel59.Text = "Field - Work Orders that are in the field with Process Servers";
            this.radLabel59.ThemeName = "Windows7";
            // 
            // chkBILLVIEWFIELD
            // 
            this.chkBILLVIEWFIELD.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLVIEWFIELD.Location = new System.Drawing.Point(56, 80);
            this.chkBILLVIEWFIELD.Name = "chkBILLVIEWFIELD";
            this.chkBILLVIEWFIELD.Size = new System.Drawing.Size(15, 15);
            this.chkBILLVIEWFIELD.TabIndex = 5;
            this.chkBILLVIEWFIELD.Tag = "BILL-VIEW-FIELD";
            this.chkBILLVIEWFIELD.ThemeName = "Windows7";
            this.chkBILLVIEWFIELD.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkBILLEDITFIELD
            // 
            this.chkBILLEDITFIELD.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLEDITFIELD.Location = new System.Drawing.Point(20, 80);
            this.chkBILLEDITFIELD.Name = "chkBILLEDITFIELD";
            this.chkBILLEDITFIELD.Size = new System.Drawing.Size(15, 15);
            this.chkBILLEDITFIELD.TabIndex = 4;
            this.chkBILLEDITFIELD.Tag = "BILL-EDIT-FIELD";
            this.chkBILLEDITFIELD.ThemeName = "Windows7";
            this.chkBILLEDITFIELD.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel60
            // 
            this.radLabel60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel60.Location = new System.Drawing.Point(91, 61);
            this.radLabel60.Name = "radLabel60";
            this.radLabel60.Size = new System.Drawing.Size(338, 16);
            this.radLabel60.TabIndex = 91;
            this.radLabel60.Text = "Job - Work Orders that contain all information waiting to be printed";
            this.radLabel60.ThemeName = "Windows7";
            // 
            // chkBILLVIEWJOB
            // 
            this.chkBILLVIEWJOB.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLVIEWJOB.Location = new System.Drawing.Point(56, 61);
            this.chkBILLVIEWJOB.Name = "chkBILLVIEWJOB";
            this.chkBILLVIEWJOB.Size = new System.Drawing.Size(15, 15);
            this.chkBILLVIEWJOB.TabIndex = 3;
            this.chkBILLVIEWJOB.Tag = "BILL-VIEW-JOB";
            this.chkBILLVIEWJOB.ThemeName = "Windows7";
            this.chkBILLVIEWJOB.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkBILLEDITJOB
            // 
            this.chkBILLEDITJOB.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLEDITJOB.Location = new System.Drawing.Point(20, 61);
            this.chkBILLEDITJOB.Name = "chkBILLEDITJOB";
            this.chkBILLEDITJOB.Size = new System.Drawing.Size(15, 15);
            this.chkBILLEDITJOB.TabIndex = 2;
            this.chkBILLEDITJOB.Tag = "BILL-EDIT-JOB";
            this.chkBILLEDITJOB.ThemeName = "Windows7";
            this.chkBILLEDITJOB.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel61
            // 
            this.radLabel61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel61.Location = new System.Drawing.Point(91, 42);
            this.radLabel61.Name = "radLabel61";
            this.radLabel61.Size = new System.Drawing.Size(283, 16);
            this.radLabel61.TabIndex = 90;
            this.radLabel61.Text = "In Office - Work Orders entered but missing information";
            this.radLabel61.ThemeName = "Windows7";
            // 
            // chkBILLVIEWINOFFICE
            // 
            this.chkBILLVIEWINOFFICE.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLVIEWINOFFICE.Location = new System.Drawing.Point(56, 42);
            this.chkBILLVIEWINOFFICE.Name = "chkBILLVIEWINOFFICE";
            this.chkBILLVIEWINOFFICE.Size = new System.Drawing.Size(15, 15);
            this.chkBILLVIEWINOFFICE.TabIndex = 1;
            this.chkBILLVIEWINOFFICE.Tag = "BILL-VIEW-INOFFICE";
            this.chkBILLVIEWINOFFICE.ThemeName = "Windows7";
            this.chkBILLVIEWINOFFICE.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkBILLEDITINOFFICE
            // 
            this.chkBILLEDITINOFFICE.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.chkBILLEDITINOFFICE.Location = new System.Drawing.Point(20, 42);
            this.chkBILLEDITINOFFICE.Name = "chkBILLEDITINOFFICE";
            this.chkBILLEDITINOFFICE.Size = new System.Drawing.Size(15, 15);
            this.chkBILLEDITINOFFICE.TabIndex = 0;
            this.chkBILLEDITINOFFICE.Tag = "BILL-EDIT-INOFFICE";
            this.chkBILLEDITINOFFICE.ThemeName = "Windows7";
            this.chkBILLEDITINOFFICE.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel62
            // 
            this.radLabel62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel62.Location = new System.Drawing.Point(48, 25);
            this.radLabel62.Name = "radLabel62";
            this.radLabel62.Size = new System.Drawing.Size(31, 16);
            this.radLabel62.TabIndex = 89;
            this.radLabel62.Text = "View";
            this.radLabel62.ThemeName = "Windows7";
            // 
            // radLabel63
            // 
            this.radLabel63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel63.Location = new System.Drawing.Point(14, 25);
            this.radLabel63.Name = "radLabel63";
            this.radLabel63.Size = new System.Drawing.Size(26, 16);
            this.radLabel63.TabIndex = 88;
            this.radLabel63.Text = "Edit";
            this.radLabel63.ThemeName = "Windows7";
            // 
            // radLabel64
            // 
            this.radLabel64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel64.Location = new System.Drawing.Point(3, 3);
            this.radLabel64.Name = "radLabel64";
            this.radLabel64.Size = new System.Drawing.Size(105, 16);
            this.radLabel64.TabIndex = 87;
            this.radLabel64.Text = "Work Order Billing:";
            this.radLabel64.ThemeName = "Windows7";
            // 
            // chkACCESSRPMISSINGWO
            // 
            this.chkACCESSRPMISSINGWO.Location = new System.Drawing.Point(29, 510);
            this.chkACCESSRPMISSINGWO.Name = "chkACCESSRPMISSINGWO";
            this.chkACCESSRPMISSINGWO.Size = new System.Drawing.Size(186, 16);
            this.chkACCESSRPMISSINGWO.TabIndex = 41;
            this.chkACCESSRPMISSINGWO.Tag = "ACCESS-RP-MISSINGWO";
            this.chkACCESSRPMISSINGWO.Text = "Missing Work Order Scan Report";
            this.chkACCESSRPMISSINGWO.ThemeName = "Windows7";
            this.chkACCESSRPMISSINGWO.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // FrmMaintRoleDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 634);
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radGroupBox2);
            this.Name = "FrmMaintRoleDetail";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Role Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClientMaintenanceFormClosing);
            this.Load += new System.EventHandler(this.FrmRoleMaintenanceLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbListOfRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageApplicationSecurity.ResumeLayout(false);
            this.radPageApplicationSecurity.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSEXPORTDATARAW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSEXPORTDATANCOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPIDCARD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPCASHRECEIPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPUNPAIDSERVER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPPREFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPACTIVITY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMAINTENANCE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSEXPORTDATA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSPREJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPUNPAIDINV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPPASTDUE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPSERVERWORK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPANALYSIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPUNSIGNED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSACVOIDPAYSERVER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSACPAYSERVER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSACVOIDPAYMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSACPAYMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTCHARGEPAYMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTPSMAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTSYSTEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTWOATTRIBUTES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTUSERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTSTATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTROLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTPROCESSTYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTPROCESSSERVER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTLOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTDOCUMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTCOURT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSIMPORT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSSCAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSMTCLIENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSACCOUNTING)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSREPORTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSWORKORDER)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSCSWEB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSPSWEB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSPOAPP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.radPageWOSecurity.ResumeLayout(false);
            this.radPageWOSecurity.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.chkWODELETECOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWODELETEINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWODELETEFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWODELETEJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWODELETEINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWODELETEPREJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATNEWCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATNEWINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATNEWFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATNEWJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATNEWINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATLISTCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATVIEWCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATEDITCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATLISTINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATVIEWINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATEDITINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATLISTFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATVIEWFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATEDITFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATLISTJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATVIEWJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATEDITJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATLISTINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATVIEWINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkATEDITINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.chkWOACCEPTPREJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWONEW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAVIEWCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAEDITCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAVIEWINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAEDITINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAVIEWFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAEDITFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAVIEWJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAEDITJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAVIEWINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSAEDITINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOLISTCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOVIEWCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOEDITCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOLISTINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOVIEWINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOEDITINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOLISTFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOVIEWFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOEDITFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOLISTJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOVIEWJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOEDITJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOLISTINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOVIEWINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOEDITINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOLISTPREJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOVIEWPREJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWOEDITPREJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();

            this.radPageDataSecurity.ResumeLayout(false);
            this.radPageDataSecurity.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTCHARGEPAYMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTPSMAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTWA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTUR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTRO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTLK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTCLIENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWCHARGEPAYMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITCHARGEPAYMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWCHARGEPAYMENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWPSMAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITPSMAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWPSMAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTFORCEPWD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITPWD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWWA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITWA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWWA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWUR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITUR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWUR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWRO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITRO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWLK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITLK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWLK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWCLIENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITCLIENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWCLIENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTLISTAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTVIEWAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTEDITAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMAINTNEWAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).EndInit();

            this.radPageViewPageBilling.ResumeLayout(false);
            this.radPageViewPageBilling.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.radLabel57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLVIEWCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLEDITCOMPLETE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLVIEWINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLEDITINVOICED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLVIEWFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLEDITFIELD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLVIEWJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLEDITJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLVIEWINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBILLEDITINOFFICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel64)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.chkACCESSRPMISSINGWO)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
