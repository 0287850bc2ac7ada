/*
 * Main menu form that enables each area button according to the user's activity codes and opens
 * each area as a modal dialog while the menu is hidden. Each area handler re-shows the menu
 * afterwards and closes it if MbApplication.MbExitApplication has been set. Whenever the menu
 * becomes visible it refreshes the email-reject icon, the logo and the system notices. New notices
 * are merged into the shared MbApplication.MNotices array, may be displayed, and can end the
 * application. The search box sends its text to an omni search that opens a single work order
 * directly, refuses more than 200 matches, or otherwise shows a results list.
 */
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.Accounting;
using MelviDex.Maintenance;
using MelviDex.PreJob;
using MelviDex.PSClasses;
using MelviDex.Reports;
using MelviDex.WorkOrder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telerik.WinControls;


namespace MelviDex.MainMenu
{
  using System.Reflection;
  using System.Windows.Forms;

  using log4net;

  /// <summary>Main application menu form.</summary>
  public partial class FrmMenuMain : QuataVo
  {
    private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    ///   Initializes a new instance of the <see cref="FrmMenuMain" /> class.
    /// </summary>
    public FrmMenuMain()
    {
      // Wires the Load, Shown and VisibleChanged handlers below, as well as every button and label
      // click.
      this.InitializeComponent();
    }

    /// <summary>
    /// Every area button follows the same pattern. The menu hides while the child dialog is modal,
    /// and the finally block re-shows it even if the child throws. Show() raises VisibleChanged,
    /// which re-polls email and notices. A child form can end the session by setting
    /// MbApplication.MbExitApplication, and the menu closes itself when it sees that flag.
    /// </summary>
    private void BtnWorkOrdersClick(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (FrmWorkOrder frmWorkOrders = new FrmWorkOrder())
        {
          this.Hide();

          frmWorkOrders.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    /// <summary>
    /// The email icon stays hidden until CheckEmailRejects succeeds, which happens from Shown or
    /// VisibleChanged.
    /// </summary>
    private void FrmMainMenuLoad(object sender, EventArgs e)
    {
      this.lblCompany.Text = MbApplication.MSecurityClient.Name;
      iconEmailNotify.Visible = false;

      ShowCompanyImage();

      // Process activity access
      this.btnWorkOrders.Enabled = this.ActivityTest("ACCESS-WORKORDER");
      // Each button is enabled only when the user's activity list contains the exact code. For
      // example, a list holding only ACCESS-REPORTS leaves every button except Reports disabled.
      this.btnReports.Enabled = this.ActivityTest("ACCESS-REPORTS");
      this.btnAccounting.Enabled = this.ActivityTest("ACCESS-ACCOUNTING");
      this.btnBatchScan.Enabled = this.ActivityTest("ACCESS-SCAN");
      this.btnBatchFileImport.Enabled = this.ActivityTest("ACCESS-IMPORT");
      // Assigning unattached documents uses the same code as file import, so the two buttons are
      // always enabled or disabled together.
      this.btnAssignUnAttached.Enabled = this.ActivityTest("ACCESS-IMPORT");
      this.btnMaintenance.Enabled = this.ActivityTest("ACCESS-MAINTENANCE");
      this.btnPreJobApproval.Enabled = this.ActivityTest("ACCESS-PREJOB");
      this.btnExportData.Enabled = this.ActivityTest("ACCESS-EXPORTDATA");

      // The cast throws if MUser is not an MbBasePoConnection, and the other server calls in this
      // form use the same cast.
      this.lblUserName.Text = ((MbBasePoConnection)MbApplication.MUser).UserName + " (edit profile)";

      // The count covers every stored notice, including ones with DisplayToUser false that
      // DisplayAlert later skips.
      if (MbApplication.MNotices.Length != 0)
      {
        // Show notices to user.
        this.lblNoticeInformation.Text = MbApplication.MNotices.Length + " System Notices";
        this.lblNoticeInformation.Visible = true;
      }
      else
      {
        this.lblNoticeInformation.Visible = false;
      }
    }

    /// <summary>
    /// Replaces the logo only when the client has non-empty logo bytes. Unreadable image data is
    /// swallowed, which leaves whatever image was already shown.
    /// </summary>
    private void ShowCompanyImage()
    {
      try
      {
        if (MbApplication.MSecurityClient.Logo != null && MbApplication.MSecurityClient.Logo.Length > 0)
        {
          using (System.IO.MemoryStream ms = new System.IO.MemoryStream(MbApplication.MSecurityClient.Logo))
          {
            this.picLogo.Image = System.Drawing.Image.FromStream(ms);
          }


        }
      }
      catch
      {
        // If unable to do it, don't bring it up.
      }
    }

    /// <summary>
    /// Matching is an exact, case-sensitive string comparison, and List.Find returns null when no
    /// activity code matches.
    /// </summary>
    private bool ActivityTest(string pActivityType)
    {
      if (MbApplication.MUserActivity.Find(s => s.ActivityCode.Equals(pActivityType)) != null)
      {
        return true;
      }

      return false;
    }

    private void BtnCloseClick(object sender, EventArgs e)
    {
      this.Close();
    }

    private void FrmMainMenuLayout(object sender, LayoutEventArgs e)
    {
    }

    private void BtnReportsClick(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (FrmReportMenu frm = new FrmReportMenu())
        {
          this.Hide();

          frm.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    private void BtnMaintenanceClick(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (FrmMenuMaintenance frm = new FrmMenuMaintenance())
        {
          this.Hide();

          frm.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }

      // Reloads the logo once the maintenance dialog has returned. This runs only when no
      // exception escaped, and it runs even if the exit flag just closed the form.
      this.ShowCompanyImage();
    }

    private void BtnAccountingClick(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (FrmAccountingMenu frmAccounting = new FrmAccountingMenu())
        {
          this.Hide();

          frmAccounting.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    private void BtnBatchScanClick(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (Scanning.FrmScanBatch frmBatchScan = new Scanning.FrmScanBatch())
        {
          this.Hide();

          frmBatchScan.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    private void BtnBatchFileImportClick(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (Scanning.FrmFileBatch frmBatchImport = new Scanning.FrmFileBatch())
        {
          this.Hide();

          frmBatchImport.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    private void BtnAssignUnAttachedClick(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (Scanning.FrmAttachmentResults frmAttachmentUtility = new Scanning.FrmAttachmentResults())
        {
          this.Hide();

          frmAttachmentUtility.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    private void lblNoticeInformation_Click(object sender, EventArgs e)
    {
      // A null argument makes DisplayAlert list every stored notice rather than only new ones.
      DisplayAlert(null);
    }

    /// <summary>
    /// Polls first with bShowNew false, so any newly arrived notices are merged but not shown
    /// through a nested alert. Notices merged before this call are already in MNotices and are not
    /// added again. Polling errors are ignored so the alert can still open.
    /// </summary>
    private void DisplayAlert(MBApplicationNotification[] notices)
    {
      try
      {
        CheckSystemNotifications(false);
      }
      catch
      {
        // ignored
      }

      System.Text.StringBuilder noticeInfo = new System.Text.StringBuilder();

      // Stored notices are already sorted by SortOrder when NoticeAlertIcon merges them, so only a
      // passed-in array needs sorting here.
      if (notices == null || notices.Length == 0)
      {
        foreach (MBApplicationNotification notice in MbApplication.MNotices)
        {
          if (notice.DisplayToUser)
          {
            // Each displayable notice gets its own header block. If no notice is displayable, the
            // dialog still opens with empty text.
            noticeInfo.AppendLine("<b>*** SYSTEM NOTICES ***</b></br></br>");
            noticeInfo.AppendLine(notice.NotificationMessage);
            noticeInfo.AppendLine("");
          }
        }
      }
      else
      {
        notices = notices.OrderBy(s => s.SortOrder).ToArray();

        foreach (MBApplicationNotification notice in notices)
        {
          if (notice.DisplayToUser)
          {
            noticeInfo.AppendLine("<b>*** SYSTEM NOTICES ***</b></br></br>");
            noticeInfo.AppendLine(notice.NotificationMessage);
            noticeInfo.AppendLine("");
          }
        }
      }

      using (FrmSystemNotifications frm = new FrmSystemNotifications())
      {
        frm.NoticeInformation = noticeInfo.ToString();
        frm.NoticeAction = "DISPLAYONLY";

        frm.ShowDialog();

        this.txtOmniBox.Focus();
      }
    }

    private void lblNoticeInformation_MouseEnter(object sender, EventArgs e)
    {
      // Underlines the bold label on hover so it reads as a link, and MouseLeave restores plain
      // bold. Each event creates a new Font.
      Font tmpFont = new Font(this.lblNoticeInformation.Font, FontStyle.Bold | FontStyle.Underline);

      this.lblNoticeInformation.Font = tmpFont;
    }

    private void lblNoticeInformation_MouseLeave(object sender, EventArgs e)
    {
      Font tmpFont = new Font(this.lblNoticeInformation.Font, FontStyle.Bold);

      this.lblNoticeInformation.Font = tmpFont;
    }

    private void LogoffNotice()
    {
      // Ends the whole application, not only this form.
      Application.Exit();
    }

    /// <summary>
    /// Appends the new notices to the stored ones and re-sorts the whole array by SortOrder. For
    /// example, 2 stored plus 1 new gives "3 System Notices". An empty array hides the label even
    /// when notices are already stored.
    /// </summary>
    private void NoticeAlertIcon(MBApplicationNotification[] notice)
    {
      if (notice.Length > 0)
      {
        List<MBApplicationNotification> tmpArray = new List<MBApplicationNotification>(MbApplication.MNotices);
        tmpArray.AddRange(notice);
        MbApplication.MNotices = tmpArray.OrderBy(s => s.SortOrder).ToArray();

        this.lblNoticeInformation.Text = MbApplication.MNotices.Length + " System Notices";
        this.lblNoticeInformation.Visible = true;
      }
      else
      {
        this.lblNoticeInformation.Visible = false;
      }
    }

    private void btnPreJobApproval_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (FrmPreJobList frm = new FrmPreJobList())
        {
          Hide();

          frm.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    private void btnExportData_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (var frm = new FrmExportWorkOrderData())
        {
          Hide();

          frm.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    private void lblUserName_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (FrmUserEditProfile frm = new FrmUserEditProfile())
        {
          Hide();

          frm.ShowDialog();
        }
      }
      finally
      {
        this.Show();

        Cursor.Current = Cursors.Default;

        if (MbApplication.MbExitApplication)
        {
          this.Close();
        }
      }
    }

    /// <summary>
    /// Runs once after the first display. It closes the splash form, then performs the initial
    /// email check and notice poll, showing any new notices to the user.
    /// </summary>
    private void FrmMenuMain_Shown(object sender, EventArgs e)
    {
      if (MbApplication.MSplashform != null)
      {
        MbApplication.MSplashform.Close();
        MbApplication.MSplashform = null;
      }

      this.txtOmniBox.Focus();

      this.CheckEmailRejects();

      this.CheckSystemNotifications(true);
    }

    /// <summary>
    /// Asks the server for current notices and keeps only those whose NotificationId is not already
    /// stored. SingleOrDefault throws if MNotices holds two entries with the same id. With bShowNew
    /// false, new notices are still merged and can still force a logout; they are just not
    /// displayed.
    /// </summary>
    private void CheckSystemNotifications(bool bShowNew)
    {
      List<MBApplicationNotification> newNotices = new List<MBApplicationNotification>();

      MBApplicationNotification[] notices = SystemNotifier.CheckForNotifications(
        ((MbBasePoConnection)MbApplication.MUser).UserName,
        ((MbBasePoConnection)MbApplication.MUser).UserPassword,
        ((MbBasePoConnection)MbApplication.MUser).SecurityClientId,
        MbGlobals.Mbserveruri,
        MbApplication.MAppid);

      for (int counter = 0; counter < notices.Length; counter++)
      {
        MBApplicationNotification notice = notices[counter];
        MBApplicationNotification tmp = MbApplication.MNotices.SingleOrDefault(s => s.NotificationId == notice.NotificationId);

        if (tmp == null)
        {
          // Means its a new notice.
          newNotices.Add(notice);
        }
      }

      if (newNotices.Count > 0)
      {
        NoticeAlertIcon(newNotices.ToArray());

        // The alert is modal, so the user sees the notices before a forced logout exits the
        // application.
        if (newNotices.Any(s => s.DisplayToUser) && bShowNew)
        {
          DisplayAlert(newNotices.ToArray());
        }

        if (newNotices.Any(s => s.ForceUserLogout))
        {
          LogoffNotice();
        }
      }
    }

    /// <summary>
    /// Blank or whitespace-only text only produces a prompt, so no server call is made.
    /// </summary>
    private void lblSearchWO_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        if (!string.IsNullOrWhiteSpace(this.txtOmniBox.Text))
        {
          var srch = new MbSearch(((MbBasePoConnection)MbApplication.MUser).UserName, ((MbBasePoConnection)MbApplication.MUser).UserPassword, ((MbBasePoConnection)MbApplication.MUser).SecurityClientId, MbGlobals.Mbserveruri);
          var srchResults = srch.SearchOmniBox(this.txtOmniBox.Text, 0);

          if (srchResults != null && srchResults.TotalRecords > 0)
          {
            // A work order opens directly only when all three counts equal 1. For example,
            // TotalRecords 1 with Records 0 falls through to the results list.
            if (srchResults.TotalRecords == 1
              && srchResults.Records == 1
              && srchResults.SearchResults.Length == 1)
            {
              // The wait cursor is reset before every dialog or message so it does not persist
              // while the user interacts.
              Cursor.Current = Cursors.Default;

              using (FrmWorkOrder frm = new FrmWorkOrder(srchResults.SearchResults[0].WorkOrderId))
              {
                frm.ShowDialog();

                this.txtOmniBox.Focus();
              }
            }
            else
            {
              // For example, 201 matches shows the "Too many" message, while 200 opens
              // FrmSearchOmniBox with the results.
              if (srchResults.TotalRecords > 200)
              {
                Cursor.Current = Cursors.Default;

                RadMessageBox.SetThemeName(MbApplication.AppTheme);

                RadMessageBox.Show("Too many work orders match the specified criteria.  Please be more specific and try again.", "Too Many Results", MessageBoxButtons.OK, RadMessageIcon.Info);

                this.txtOmniBox.Focus();
              }
              else
              {
                Cursor.Current = Cursors.Default;

                using (FrmSearchOmniBox frm = new FrmSearchOmniBox(this.txtOmniBox.Text, srchResults))
                {
                  frm.ShowDialog();

                  this.txtOmniBox.Focus();
                }
              }
            }
          }
          else
          {
            Cursor.Current = Cursors.Default;

            RadMessageBox.SetThemeName(MbApplication.AppTheme);

            RadMessageBox.Show("No work orders were found.  Try again.", "No Results", MessageBoxButtons.OK, RadMessageIcon.Info);

            this.txtOmniBox.Focus();
          }
        }
        else
        {
          Cursor.Current = Cursors.Default;

          RadMessageBox.SetThemeName(MbApplication.AppTheme);

          RadMessageBox.Show("Please provide some search information.", "No Search Criteria", MessageBoxButtons.OK, RadMessageIcon.Info);

          this.txtOmniBox.Focus();
        }
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void txtOmniBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter runs the same search as clicking the Search label. Marking the key handled stops the
      // text box from processing it further, and the null EventArgs is safe because the search
      // handler never reads it.
      if (e.KeyChar == (char)Keys.Return)
      {
        e.Handled = true;

        this.lblSearchWO_Click(this, null);
      }
    }

    private void pictureBox1_Click(object sender, EventArgs e)
    {
      // The tag is set by CheckEmailRejects. "NoEmail" means the last check found no rejects; any
      // other tag is treated as an email problem.
      if ("NoEmail".Equals(this.iconEmailNotify.Tag))
      {
        MessageBox.Show("There are no email issues.  System is up to date.", "Email System Online", MessageBoxButtons.OK, MessageBoxIcon.Information);
        this.txtOmniBox.Focus();

        CheckEmailRejects();

        this.CheckSystemNotifications(true);
      }
      else
      {
        // Only super-admin users, or users holding a role named exactly "Administrator", may open
        // the reject list. Everyone else gets a message instead.
        if (MbApplication.MIsSuperAdminUser
            || (MbApplication.MUserFullProfile != null
                && MbApplication.MUserFullProfile.Roles != null
                && MbApplication.MUserFullProfile.Roles.FirstOrDefault(s => s.RoleName.Equals("Administrator")) != null))
        {
          using (FrmEmailRejects frm = new FrmEmailRejects())
          {
            frm.ShowDialog();
          }

          this.txtOmniBox.Focus();

          // Re-checking after the dialog closes lets the icon turn green once the rejects have
          // been dealt with.
          CheckEmailRejects();

          this.CheckSystemNotifications(true);
        }
        else
        {
          MessageBox.Show("There are email sending issues with Process Organizer.  Please contact your company administrator.", "Email System Errors", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
    }

    /// <summary>
    /// The icon becomes visible on every successful check, red with tag "Email" when rejects exist
    /// and green with tag "NoEmail" otherwise. Any failure leaves the icon's visibility, image and
    /// tag unchanged.
    /// </summary>
    private void CheckEmailRejects()
    {
      //  Check to see if there are any email notifications.
      try
      {
        var srch = new MbSearch(((MbBasePoConnection)MbApplication.MUser).UserName, ((MbBasePoConnection)MbApplication.MUser).UserPassword, ((MbBasePoConnection)MbApplication.MUser).SecurityClientId, MbGlobals.Mbserveruri);
        var srchResults = srch.ListEmailRejects();

        if (srchResults != null && srchResults.Length > 0)
        {
          this.iconEmailNotify.Visible = true;

          this.iconEmailNotify.Image = Properties.Resources.RedEmail;
          this.iconEmailNotify.Tag = "Email";
        }
        else
        {
          this.iconEmailNotify.Visible = true;

          this.iconEmailNotify.Image = Properties.Resources.email_12_16_green;
          this.iconEmailNotify.Tag = "NoEmail";
        }
      }
      catch
      {
      }
    }

    private void FrmMenuMain_VisibleChanged(object sender, EventArgs e)
    {
      // Hiding the form before a child dialog also raises this event, and the Visible check makes
      // that transition do nothing. Only the re-show afterwards refreshes the email, notice and
      // logo state.
      if (this.Visible)
      {
        this.txtOmniBox.Focus();

        CheckEmailRejects();

        this.CheckSystemNotifications(true);

        ShowCompanyImage();
      }
    }
  }
}
