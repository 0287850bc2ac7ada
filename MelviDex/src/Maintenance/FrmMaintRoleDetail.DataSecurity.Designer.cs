using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Diagnostics;
using Telerik.WinControls.Data;
using Newtonsoft.Json;
using RenneTro.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.UI.Docking;
using Patagames.Pdf.Net;
using System.Net.Mail;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI.Localization;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintRoleDetail : QuataVo
    {
        private void InitializeComponentPart4()
        {
            this.radLabel4.Location = new System.Drawing.Point(3, 3);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(76, 16);
            this.radLabel4.TabIndex = 1;
            this.radLabel4.Text = "Work Orders:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // radPageDataSecurity
            // 
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTCHARGEPAYMENT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTPSMAP);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTWA);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTUR);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTST);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTSC);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTRO);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTPT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTDT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTPS);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTCT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTLK);
            this.radPageDataSecurity.Controls.Add(this.radLabel69);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTCLIENT);
            this.radPageDataSecurity.Controls.Add(this.radLabel54);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWCHARGEPAYMENT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITCHARGEPAYMENT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWCHARGEPAYMENT);
            this.radPageDataSecurity.Controls.Add(this.radLabel53);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWPSMAP);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITPSMAP);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWPSMAP);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTFORCEPWD);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITPWD);
            this.radPageDataSecurity.Controls.Add(this.radLabel56);
            this.radPageDataSecurity.Controls.Add(this.radLabel52);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWWA);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITWA);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWWA);
            this.radPageDataSecurity.Controls.Add(this.radLabel47);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWUR);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITUR);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWUR);
            this.radPageDataSecurity.Controls.Add(this.radLabel48);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWST);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITST);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWST);
            this.radPageDataSecurity.Controls.Add(this.radLabel49);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWSC);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITSC);
            this.radPageDataSecurity.Controls.Add(this.radLabel50);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWRO);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITRO);
            this.radPageDataSecurity.Controls.Add(this.radLabel51);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWPT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITPT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWPT);
            this.radPageDataSecurity.Controls.Add(this.radLabel46);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWPS);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITPS);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWPS);
            this.radPageDataSecurity.Controls.Add(this.radLabel45);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWLK);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITLK);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWLK);
            this.radPageDataSecurity.Controls.Add(this.radLabel44);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWDT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITDT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWDT);
            this.radPageDataSecurity.Controls.Add(this.radLabel39);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWCT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITCT);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWCT);
            this.radPageDataSecurity.Controls.Add(this.radLabel38);
            this.radPageDataSecurity.Controls.Add(this.radLabel40);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWCLIENT);
            this.radPageDataSecurity.Controls.Add(this.radLabel41);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITCLIENT);
            this.radPageDataSecurity.Controls.Add(this.radLabel42);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWCLIENT);
            this.radPageDataSecurity.Controls.Add(this.radLabel43);
            this.radPageDataSecurity.Controls.Add(this.radLabel37);
            this.radPageDataSecurity.Controls.Add(this.radLabel36);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTLISTAT);
            this.radPageDataSecurity.Controls.Add(this.radLabel35);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTVIEWAT);
            this.radPageDataSecurity.Controls.Add(this.radLabel34);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTEDITAT);
            this.radPageDataSecurity.Controls.Add(this.radLabel33);
            this.radPageDataSecurity.Controls.Add(this.chkMAINTNEWAT);
            this.radPageDataSecurity.Controls.Add(this.radLabel32);
            this.radPageDataSecurity.ItemSize = new System.Drawing.SizeF(96F, 28F);
            this.radPageDataSecurity.Location = new System.Drawing.Point(11, 37);
            this.radPageDataSecurity.Name = "radPageDataSecurity";
            this.radPageDataSecurity.Size = new System.Drawing.Size(517, 526);
            this.radPageDataSecurity.Text = "Data Security";
            // 
            // chkMAINTLISTCHARGEPAYMENT
            // 
            this.chkMAINTLISTCHARGEPAYMENT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTCHARGEPAYMENT.Location = new System.Drawing.Point(123, 412);
            this.chkMAINTLISTCHARGEPAYMENT.Name = "chkMAINTLISTCHARGEPAYMENT";
            this.chkMAINTLISTCHARGEPAYMENT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTCHARGEPAYMENT.TabIndex = 55;
            this.chkMAINTLISTCHARGEPAYMENT.Tag = "MAINT-LIST-CHARGEPAYMENT";
            this.chkMAINTLISTCHARGEPAYMENT.ThemeName = "Windows7";
            this.chkMAINTLISTCHARGEPAYMENT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTPSMAP
            // 
            this.chkMAINTLISTPSMAP.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTPSMAP.Location = new System.Drawing.Point(123, 392);
            this.chkMAINTLISTPSMAP.Name = "chkMAINTLISTPSMAP";
            this.chkMAINTLISTPSMAP.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTPSMAP.TabIndex = 51;
            this.chkMAINTLISTPSMAP.Tag = "MAINT-LIST-PSMAP";
            this.chkMAINTLISTPSMAP.ThemeName = "Windows7";
            this.chkMAINTLISTPSMAP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTWA
            // 
            this.chkMAINTLISTWA.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTWA.Location = new System.Drawing.Point(123, 373);
            this.chkMAINTLISTWA.Name = "chkMAINTLISTWA";
            this.chkMAINTLISTWA.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTWA.TabIndex = 47;
            this.chkMAINTLISTWA.Tag = "MAINT-LIST-WA";
            this.chkMAINTLISTWA.ThemeName = "Windows7";
            this.chkMAINTLISTWA.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTUR
            // 
            this.chkMAINTLISTUR.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTUR.Location = new System.Drawing.Point(123, 278);
            this.chkMAINTLISTUR.Name = "chkMAINTLISTUR";
            this.chkMAINTLISTUR.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTUR.TabIndex = 43;
            this.chkMAINTLISTUR.Tag = "MAINT-LIST-UR";
            this.chkMAINTLISTUR.ThemeName = "Windows7";
            this.chkMAINTLISTUR.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTST
            // 
            this.chkMAINTLISTST.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTST.Location = new System.Drawing.Point(123, 354);
            this.chkMAINTLISTST.Name = "chkMAINTLISTST";
            this.chkMAINTLISTST.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTST.TabIndex = 39;
            this.chkMAINTLISTST.Tag = "MAINT-LIST-ST";
            this.chkMAINTLISTST.ThemeName = "Windows7";
            this.chkMAINTLISTST.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTSC
            // 
            this.chkMAINTLISTSC.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTSC.Location = new System.Drawing.Point(123, 335);
            this.chkMAINTLISTSC.Name = "chkMAINTLISTSC";
            this.chkMAINTLISTSC.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTSC.TabIndex = 35;
            this.chkMAINTLISTSC.Tag = "MAINT-LIST-SC";
            this.chkMAINTLISTSC.ThemeName = "Windows7";
            this.chkMAINTLISTSC.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTRO
            // 
            this.chkMAINTLISTRO.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTRO.Location = new System.Drawing.Point(123, 316);
            this.chkMAINTLISTRO.Name = "chkMAINTLISTRO";
            this.chkMAINTLISTRO.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTRO.TabIndex = 32;
            this.chkMAINTLISTRO.Tag = "MAINT-LIST-RO";
            this.chkMAINTLISTRO.ThemeName = "Windows7";
            this.chkMAINTLISTRO.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTPT
            // 
            this.chkMAINTLISTPT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTPT.Location = new System.Drawing.Point(123, 297);
            this.chkMAINTLISTPT.Name = "chkMAINTLISTPT";
            this.chkMAINTLISTPT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTPT.TabIndex = 29;
            this.chkMAINTLISTPT.Tag = "MAINT-LIST-PT";
            this.chkMAINTLISTPT.ThemeName = "Windows7";
            this.chkMAINTLISTPT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTDT
            // 
            this.chkMAINTLISTDT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTDT.Location = new System.Drawing.Point(123, 221);
            this.chkMAINTLISTDT.Name = "chkMAINTLISTDT";
            this.chkMAINTLISTDT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTDT.TabIndex = 17;
            this.chkMAINTLISTDT.Tag = "MAINT-LIST-DT";
            this.chkMAINTLISTDT.ThemeName = "Windows7";
            this.chkMAINTLISTDT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTPS
            // 
            this.chkMAINTLISTPS.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTPS.Location = new System.Drawing.Point(123, 259);
            this.chkMAINTLISTPS.Name = "chkMAINTLISTPS";
            this.chkMAINTLISTPS.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTPS.TabIndex = 25;
            this.chkMAINTLISTPS.Tag = "MAINT-LIST-PS";
            this.chkMAINTLISTPS.ThemeName = "Windows7";
            this.chkMAINTLISTPS.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTCT
            // 
            this.chkMAINTLISTCT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTCT.Location = new System.Drawing.Point(123, 202);
            this.chkMAINTLISTCT.Name = "chkMAINTLISTCT";
            this.chkMAINTLISTCT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTCT.TabIndex = 13;
            this.chkMAINTLISTCT.Tag = "MAINT-LIST-CT";
            this.chkMAINTLISTCT.ThemeName = "Windows7";
            this.chkMAINTLISTCT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTLISTLK
            // 
            this.chkMAINTLISTLK.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTLK.Location = new System.Drawing.Point(123, 240);
            this.chkMAINTLISTLK.Name = "chkMAINTLISTLK";
            this.chkMAINTLISTLK.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTLK.TabIndex = 21;
            this.chkMAINTLISTLK.Tag = "MAINT-LIST-LK";
            this.chkMAINTLISTLK.ThemeName = "Windows7";
            this.chkMAINTLISTLK.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel69
            // 
            this.radLabel69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel69.Location = new System.Drawing.Point(118, 165);
            this.radLabel69.Name = "radLabel69";
            this.radLabel69.Size = new System.Drawing.Size(24, 16);
            this.radLabel69.TabIndex = 91;
            this.radLabel69.Text = "List";
            this.radLabel69.ThemeName = "Windows7";
            // 
            // chkMAINTLISTCLIENT
            // 
            this.chkMAINTLISTCLIENT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTLISTCLIENT.Location = new System.Drawing.Point(123, 183);
            this.chkMAINTLISTCLIENT.Name = "chkMAINTLISTCLIENT";
            this.chkMAINTLISTCLIENT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTLISTCLIENT.TabIndex = 9;
            this.chkMAINTLISTCLIENT.Tag = "MAINT-LIST-CLIENT";
            this.chkMAINTLISTCLIENT.ThemeName = "Windows7";
            this.chkMAINTLISTCLIENT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel54
            // 
            this.radLabel54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel54.Location = new System.Drawing.Point(148, 409);
            this.radLabel54.Name = "radLabel54";
            this.radLabel54.Size = new System.Drawing.Size(147, 16);
            this.radLabel54.TabIndex = 89;
            this.radLabel54.Text = "Charge and Payment Types";
            this.radLabel54.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWCHARGEPAYMENT
            // 
            this.chkMAINTVIEWCHARGEPAYMENT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWCHARGEPAYMENT.Location = new System.Drawing.Point(93, 412);
            this.chkMAINTVIEWCHARGEPAYMENT.Name = "chkMAINTVIEWCHARGEPAYMENT";
            this.chkMAINTVIEWCHARGEPAYMENT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWCHARGEPAYMENT.TabIndex = 54;
            this.chkMAINTVIEWCHARGEPAYMENT.Tag = "MAINT-VIEW-CHARGEPAYMENT";
            this.chkMAINTVIEWCHARGEPAYMENT.ThemeName = "Windows7";
            this.chkMAINTVIEWCHARGEPAYMENT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITCHARGEPAYMENT
            // 
            this.chkMAINTEDITCHARGEPAYMENT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITCHARGEPAYMENT.Location = new System.Drawing.Point(64, 412);
            this.chkMAINTEDITCHARGEPAYMENT.Name = "chkMAINTEDITCHARGEPAYMENT";
            this.chkMAINTEDITCHARGEPAYMENT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITCHARGEPAYMENT.TabIndex = 53;
            this.chkMAINTEDITCHARGEPAYMENT.Tag = "MAINT-EDIT-CHARGEPAYMENT";
            this.chkMAINTEDITCHARGEPAYMENT.ThemeName = "Windows7";
            this.chkMAINTEDITCHARGEPAYMENT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWCHARGEPAYMENT
            // 
            this.chkMAINTNEWCHARGEPAYMENT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTNEWCHARGEPAYMENT.Location = new System.Drawing.Point(34, 412);
            this.chkMAINTNEWCHARGEPAYMENT.Name = "chkMAINTNEWCHARGEPAYMENT";
            this.chkMAINTNEWCHARGEPAYMENT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWCHARGEPAYMENT.TabIndex = 52;
            this.chkMAINTNEWCHARGEPAYMENT.Tag = "MAINT-NEW-CHARGEPAYMENT";
            this.chkMAINTNEWCHARGEPAYMENT.ThemeName = "Windows7";
            this.chkMAINTNEWCHARGEPAYMENT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel53
            // 
            this.radLabel53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel53.Location = new System.Drawing.Point(148, 389);
            this.radLabel53.Name = "radLabel53";
            this.radLabel53.Size = new System.Drawing.Size(176, 16);
            this.radLabel53.TabIndex = 85;
            this.radLabel53.Text = "Process Server Location Mapping";
            this.radLabel53.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWPSMAP
            // 
            this.chkMAINTVIEWPSMAP.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWPSMAP.Location = new System.Drawing.Point(93, 392);
            this.chkMAINTVIEWPSMAP.Name = "chkMAINTVIEWPSMAP";
            this.chkMAINTVIEWPSMAP.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWPSMAP.TabIndex = 50;
            this.chkMAINTVIEWPSMAP.Tag = "MAINT-VIEW-PSMAP";
            this.chkMAINTVIEWPSMAP.ThemeName = "Windows7";
            this.chkMAINTVIEWPSMAP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITPSMAP
            // 
            this.chkMAINTEDITPSMAP.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITPSMAP.Location = new System.Drawing.Point(64, 392);
            this.chkMAINTEDITPSMAP.Name = "chkMAINTEDITPSMAP";
            this.chkMAINTEDITPSMAP.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITPSMAP.TabIndex = 49;
            this.chkMAINTEDITPSMAP.Tag = "MAINT-EDIT-PSMAP";
            this.chkMAINTEDITPSMAP.ThemeName = "Windows7";
            this.chkMAINTEDITPSMAP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWPSMAP
            // 
            this.chkMAINTNEWPSMAP.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTNEWPSMAP.Location = new System.Drawing.Point(34, 392);
            this.chkMAINTNEWPSMAP.Name = "chkMAINTNEWPSMAP";
            this.chkMAINTNEWPSMAP.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWPSMAP.TabIndex = 48;
            this.chkMAINTNEWPSMAP.Tag = "MAINT-NEW-PSMAP";
            this.chkMAINTNEWPSMAP.ThemeName = "Windows7";
            this.chkMAINTNEWPSMAP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTFORCEPWD
            // 
            this.chkMAINTFORCEPWD.Location = new System.Drawing.Point(14, 46);
            this.chkMAINTFORCEPWD.Name = "chkMAINTFORCEPWD";
            this.chkMAINTFORCEPWD.Size = new System.Drawing.Size(219, 16);
            this.chkMAINTFORCEPWD.TabIndex = 1;
            this.chkMAINTFORCEPWD.Tag = "MAINT-FORCE-PWD";
            this.chkMAINTFORCEPWD.Text = "User can change other users\' password";
            this.chkMAINTFORCEPWD.ThemeName = "Windows7";
            this.chkMAINTFORCEPWD.Visible = false;
            this.chkMAINTFORCEPWD.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITPWD
            // 
            this.chkMAINTEDITPWD.Location = new System.Drawing.Point(14, 26);
            this.chkMAINTEDITPWD.Name = "chkMAINTEDITPWD";
            this.chkMAINTEDITPWD.Size = new System.Drawing.Size(206, 16);
            this.chkMAINTEDITPWD.TabIndex = 0;
            this.chkMAINTEDITPWD.Tag = "MAINT-EDIT-PWD";
            this.chkMAINTEDITPWD.Text = "User can change their own password";
            this.chkMAINTEDITPWD.ThemeName = "Windows7";
            this.chkMAINTEDITPWD.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel56
            // 
            this.radLabel56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel56.Location = new System.Drawing.Point(3, 3);
            this.radLabel56.Name = "radLabel56";
            this.radLabel56.Size = new System.Drawing.Size(132, 16);
            this.radLabel56.TabIndex = 81;
            this.radLabel56.Text = "User Password Settings";
            this.radLabel56.ThemeName = "Windows7";
            // 
            // radLabel52
            // 
            this.radLabel52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel52.Location = new System.Drawing.Point(148, 370);
            this.radLabel52.Name = "radLabel52";
            this.radLabel52.Size = new System.Drawing.Size(115, 16);
            this.radLabel52.TabIndex = 80;
            this.radLabel52.Text = "Work Order Attributes";
            this.radLabel52.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWWA
            // 
            this.chkMAINTVIEWWA.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWWA.Location = new System.Drawing.Point(93, 373);
            this.chkMAINTVIEWWA.Name = "chkMAINTVIEWWA";
            this.chkMAINTVIEWWA.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWWA.TabIndex = 46;
            this.chkMAINTVIEWWA.Tag = "MAINT-VIEW-WA";
            this.chkMAINTVIEWWA.ThemeName = "Windows7";
            this.chkMAINTVIEWWA.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITWA
            // 
            this.chkMAINTEDITWA.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITWA.Location = new System.Drawing.Point(64, 373);
            this.chkMAINTEDITWA.Name = "chkMAINTEDITWA";
            this.chkMAINTEDITWA.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITWA.TabIndex = 45;
            this.chkMAINTEDITWA.Tag = "MAINT-EDIT-WA";
            this.chkMAINTEDITWA.ThemeName = "Windows7";
            this.chkMAINTEDITWA.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWWA
            // 
            this.chkMAINTNEWWA.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTNEWWA.Location = new System.Drawing.Point(34, 373);
            this.chkMAINTNEWWA.Name = "chkMAINTNEWWA";
            this.chkMAINTNEWWA.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWWA.TabIndex = 44;
            this.chkMAINTNEWWA.Tag = "MAINT-NEW-WA";
            this.chkMAINTNEWWA.ThemeName = "Windows7";
            this.chkMAINTNEWWA.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel47
            // 
            this.radLabel47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel47.Location = new System.Drawing.Point(148, 275);
            this.radLabel47.Name = "radLabel47";
            this.radLabel47.Size = new System.Drawing.Size(129, 16);
            this.radLabel47.TabIndex = 76;
            this.radLabel47.Text = "Add Administrator Users";
            this.radLabel47.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWUR
            // 
            this.chkMAINTVIEWUR.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWUR.Location = new System.Drawing.Point(93, 278);
            this.chkMAINTVIEWUR.Name = "chkMAINTVIEWUR";
            this.chkMAINTVIEWUR.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWUR.TabIndex = 42;
            this.chkMAINTVIEWUR.Tag = "MAINT-VIEW-UR";
            this.chkMAINTVIEWUR.ThemeName = "Windows7";
            this.chkMAINTVIEWUR.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITUR
            // 
            this.chkMAINTEDITUR.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITUR.Location = new System.Drawing.Point(64, 278);
            this.chkMAINTEDITUR.Name = "chkMAINTEDITUR";
            this.chkMAINTEDITUR.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITUR.TabIndex = 41;
            this.chkMAINTEDITUR.Tag = "MAINT-EDIT-UR";
            this.chkMAINTEDITUR.ThemeName = "Windows7";
            this.chkMAINTEDITUR.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWUR
            // 
            this.chkMAINTNEWUR.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTNEWUR.Location = new System.Drawing.Point(34, 278);
            this.chkMAINTNEWUR.Name = "chkMAINTNEWUR";
            this.chkMAINTNEWUR.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWUR.TabIndex = 40;
            this.chkMAINTNEWUR.Tag = "MAINT-NEW-UR";
            this.chkMAINTNEWUR.ThemeName = "Windows7";
            this.chkMAINTNEWUR.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel48
            // 
            this.radLabel48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel48.Location = new System.Drawing.Point(148, 351);
            this.radLabel48.Name = "radLabel48";
            this.radLabel48.Size = new System.Drawing.Size(33, 16);
            this.radLabel48.TabIndex = 72;
            this.radLabel48.Text = "State";
            this.radLabel48.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWST
            // 
            this.chkMAINTVIEWST.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWST.Location = new System.Drawing.Point(93, 354);
            this.chkMAINTVIEWST.Name = "chkMAINTVIEWST";
            this.chkMAINTVIEWST.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWST.TabIndex = 38;
            this.chkMAINTVIEWST.Tag = "MAINT-VIEW-ST";
            this.chkMAINTVIEWST.ThemeName = "Windows7";
            this.chkMAINTVIEWST.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITST
            // 
            this.chkMAINTEDITST.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITST.Location = new System.Drawing.Point(64, 354);
            this.chkMAINTEDITST.Name = "chkMAINTEDITST";
            this.chkMAINTEDITST.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITST.TabIndex = 37;
            this.chkMAINTEDITST.Tag = "MAINT-EDIT-ST";
            this.chkMAINTEDITST.ThemeName = "Windows7";
            this.chkMAINTEDITST.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWST
            // 
            this.chkMAINTNEWST.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTNEWST.Location = new System.Drawing.Point(34, 354);
            this.chkMAINTNEWST.Name = "chkMAINTNEWST";
            this.chkMAINTNEWST.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWST.TabIndex = 36;
            this.chkMAINTNEWST.Tag = "MAINT-NEW-ST";
            this.chkMAINTNEWST.ThemeName = "Windows7";
            this.chkMAINTNEWST.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel49
            // 
            this.radLabel49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel49.Location = new System.Drawing.Point(148, 332);
            this.radLabel49.Name = "radLabel49";
            this.radLabel49.Size = new System.Drawing.Size(119, 16);
            this.radLabel49.TabIndex = 68;
            this.radLabel49.Text = "Company Preferences";
            this.radLabel49.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWSC
            // 
            this.chkMAINTVIEWSC.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWSC.Location = new System.Drawing.Point(93, 335);
            this.chkMAINTVIEWSC.Name = "chkMAINTVIEWSC";
            this.chkMAINTVIEWSC.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWSC.TabIndex = 34;
            this.chkMAINTVIEWSC.Tag = "MAINT-VIEW-SC";
            this.chkMAINTVIEWSC.ThemeName = "Windows7";
            this.chkMAINTVIEWSC.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITSC
            // 
            this.chkMAINTEDITSC.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITSC.Location = new System.Drawing.Point(64, 335);
            this.chkMAINTEDITSC.Name = "chkMAINTEDITSC";
            this.chkMAINTEDITSC.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITSC.TabIndex = 33;
            this.chkMAINTEDITSC.Tag = "MAINT-EDIT-SC";
            this.chkMAINTEDITSC.ThemeName = "Windows7";
            this.chkMAINTEDITSC.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel50
            // 
            this.radLabel50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel50.Location = new System.Drawing.Point(148, 313);
            this.radLabel50.Name = "radLabel50";
            this.radLabel50.Size = new System.Drawing.Size(35, 16);
            this.radLabel50.TabIndex = 64;
            this.radLabel50.Text = "Roles";
            this.radLabel50.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWRO
            // 
            this.chkMAINTVIEWRO.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWRO.Location = new System.Drawing.Point(93, 316);
            this.chkMAINTVIEWRO.Name = "chkMAINTVIEWRO";
            this.chkMAINTVIEWRO.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWRO.TabIndex = 31;
            this.chkMAINTVIEWRO.Tag = "MAINT-VIEW-RO";
            this.chkMAINTVIEWRO.ThemeName = "Windows7";
            this.chkMAINTVIEWRO.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITRO
            // 
            this.chkMAINTEDITRO.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITRO.Location = new System.Drawing.Point(64, 316);
            this.chkMAINTEDITRO.Name = "chkMAINTEDITRO";
            this.chkMAINTEDITRO.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITRO.TabIndex = 30;
            this.chkMAINTEDITRO.Tag = "MAINT-EDIT-RO";
            this.chkMAINTEDITRO.ThemeName = "Windows7";
            this.chkMAINTEDITRO.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel51
            // 
            this.radLabel51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel51.Location = new System.Drawing.Point(148, 294);
            this.radLabel51.Name = "radLabel51";
            this.radLabel51.Size = new System.Drawing.Size(81, 16);
            this.radLabel51.TabIndex = 60;
            this.radLabel51.Text = "Process Types";
            this.radLabel51.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWPT
            // 
            this.chkMAINTVIEWPT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWPT.Location = new System.Drawing.Point(93, 297);
            this.chkMAINTVIEWPT.Name = "chkMAINTVIEWPT";
            this.chkMAINTVIEWPT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWPT.TabIndex = 28;
            this.chkMAINTVIEWPT.Tag = "MAINT-VIEW-PT";
            this.chkMAINTVIEWPT.ThemeName = "Windows7";
            this.chkMAINTVIEWPT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITPT
            // 
            this.chkMAINTEDITPT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITPT.Location = new System.Drawing.Point(64, 297);
            this.chkMAINTEDITPT.Name = "chkMAINTEDITPT";
            this.chkMAINTEDITPT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITPT.TabIndex = 27;
            this.chkMAINTEDITPT.Tag = "MAINT-EDIT-PT";
            this.chkMAINTEDITPT.ThemeName = "Windows7";
            this.chkMAINTEDITPT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWPT
            // 
            this.chkMAINTNEWPT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTNEWPT.Location = new System.Drawing.Point(34, 297);
            this.chkMAINTNEWPT.Name = "chkMAINTNEWPT";
            this.chkMAINTNEWPT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWPT.TabIndex = 26;
            this.chkMAINTNEWPT.Tag = "MAINT-NEW-PT";
            this.chkMAINTNEWPT.ThemeName = "Windows7";
            this.chkMAINTNEWPT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel46
            // 
            this.radLabel46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel46.Location = new System.Drawing.Point(148, 256);
            this.radLabel46.Name = "radLabel46";
            this.radLabel46.Size = new System.Drawing.Size(184, 16);
            this.radLabel46.TabIndex = 56;
            this.radLabel46.Text = "Add Process Servers / Office Users";
            this.radLabel46.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWPS
            // 
            this.chkMAINTVIEWPS.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWPS.Location = new System.Drawing.Point(93, 259);
            this.chkMAINTVIEWPS.Name = "chkMAINTVIEWPS";
            this.chkMAINTVIEWPS.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWPS.TabIndex = 24;
            this.chkMAINTVIEWPS.Tag = "MAINT-VIEW-PS";
            this.chkMAINTVIEWPS.ThemeName = "Windows7";
            this.chkMAINTVIEWPS.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITPS
            // 
            this.chkMAINTEDITPS.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITPS.Location = new System.Drawing.Point(64, 259);
            this.chkMAINTEDITPS.Name = "chkMAINTEDITPS";
            this.chkMAINTEDITPS.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITPS.TabIndex = 23;
            this.chkMAINTEDITPS.Tag = "MAINT-EDIT-PS";
            this.chkMAINTEDITPS.ThemeName = "Windows7";
            this.chkMAINTEDITPS.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWPS
            // 
            this.chkMAINTNEWPS.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTNEWPS.Location = new System.Drawing.Point(34, 259);
            this.chkMAINTNEWPS.Name = "chkMAINTNEWPS";
            this.chkMAINTNEWPS.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWPS.TabIndex = 22;
            this.chkMAINTNEWPS.Tag = "MAINT-NEW-PS";
            this.chkMAINTNEWPS.ThemeName = "Windows7";
            this.chkMAINTNEWPS.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel45
            // 
            this.radLabel45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel45.Location = new System.Drawing.Point(148, 237);
            this.radLabel45.Name = "radLabel45";
            this.radLabel45.Size = new System.Drawing.Size(198, 16);
            this.radLabel45.TabIndex = 52;
            this.radLabel45.Text = "Lookups (Build, Hair Color, Sex, etc...)";
            this.radLabel45.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWLK
            // 
            this.chkMAINTVIEWLK.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWLK.Location = new System.Drawing.Point(93, 240);
            this.chkMAINTVIEWLK.Name = "chkMAINTVIEWLK";
            this.chkMAINTVIEWLK.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWLK.TabIndex = 20;
            this.chkMAINTVIEWLK.Tag = "MAINT-VIEW-LK";
            this.chkMAINTVIEWLK.ThemeName = "Windows7";
            this.chkMAINTVIEWLK.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITLK
            // 
            this.chkMAINTEDITLK.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITLK.Location = new System.Drawing.Point(64, 240);
            this.chkMAINTEDITLK.Name = "chkMAINTEDITLK";
            this.chkMAINTEDITLK.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTEDITLK.TabIndex = 19;
            this.chkMAINTEDITLK.Tag = "MAINT-EDIT-LK";
            this.chkMAINTEDITLK.ThemeName = "Windows7";
            this.chkMAINTEDITLK.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTNEWLK
            // 
            this.chkMAINTNEWLK.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTNEWLK.Location = new System.Drawing.Point(34, 240);
            this.chkMAINTNEWLK.Name = "chkMAINTNEWLK";
            this.chkMAINTNEWLK.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTNEWLK.TabIndex = 18;
            this.chkMAINTNEWLK.Tag = "MAINT-NEW-LK";
            this.chkMAINTNEWLK.ThemeName = "Windows7";
            this.chkMAINTNEWLK.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // radLabel44
            // 
            this.radLabel44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radLabel44.Location = new System.Drawing.Point(148, 218);
            this.radLabel44.Name = "radLabel44";
            this.radLabel44.Size = new System.Drawing.Size(92, 16);
            this.radLabel44.TabIndex = 48;
            this.radLabel44.Text = "Document Types";
            this.radLabel44.ThemeName = "Windows7";
            // 
            // chkMAINTVIEWDT
            // 
            this.chkMAINTVIEWDT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTVIEWDT.Location = new System.Drawing.Point(93, 221);
            this.chkMAINTVIEWDT.Name = "chkMAINTVIEWDT";
            this.chkMAINTVIEWDT.Size = new System.Drawing.Size(15, 15);
            this.chkMAINTVIEWDT.TabIndex = 16;
            this.chkMAINTVIEWDT.Tag = "MAINT-VIEW-DT";
            this.chkMAINTVIEWDT.ThemeName = "Windows7";
            this.chkMAINTVIEWDT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkSecurityToggleStateChanged);
            // 
            // chkMAINTEDITDT
            // 
            this.chkMAINTEDITDT.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.chkMAINTEDITDT.Location = new System.Drawing.Point ( 64, 221 );
            this.chkMAINTEDITDT.Name = "chkMAINTEDITDT";
            this.chkMAINTEDITDT.Size = new System.Drawing.Size ( 15, 15 );
            this.chkMAINTEDITDT.TabIndex = 15;
            this.chkMAINTEDITDT.Tag = "MAINT-EDIT-DT";
            this.chkMAINTEDITDT.ThemeName = "Windows7";
            this.chkMAINTEDITDT.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler ( this.ChkSecurityToggleStateChanged );
        }
    }
}
