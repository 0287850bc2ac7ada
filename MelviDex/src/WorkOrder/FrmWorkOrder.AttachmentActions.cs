/*
 * Drives the attachments tab of the work order form: it checks attachment permissions, tracks
 * unsaved edits across list selection changes, previews the selected attachment, and deletes,
 * scans or imports attachments before reloading the list. Previewing fetches the stored bytes by
 * attachment id and tries three routes in turn: the PDF viewer, the picture box (HEIC is first
 * re-encoded to JPEG), and finally a temp file opened by the operating system. The handlers share
 * form state: _mAttabIsDirty, _mAttabCurrentAttachment, and the _mAttabIsLoading and
 * _mAttabIsDrawing flags that suppress prompts during programmatic list changes. The remaining
 * helpers draw text onto PDF pages and map a MIME type to a file extension through the registry.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using static RenneTro.ProcessOrganizer.LorriTia.MbWorkOrderProcessState;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.ImageViewer;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;
using MelviDex.Reports;
using MelviDex.Scanning;
using Microsoft.Win32;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

using static MelviDex.MbApplication;
using Image = System.Drawing.Image;
using PageSize = PdfSharp.PageSize;

namespace MelviDex.WorkOrder
{
	public partial class FrmWorkOrder : QuataVo
	{
		#region attachments

		/// <summary>
		/// Builds the required activity code from the form state verb (NEW, VIEW or EDIT) and the
		/// process state suffix, then looks it up in MUserActivity. For example, EditRecord plus
		/// InField looks for "AT-EDIT-FIELD". Any other form or process state leaves the result
		/// false, so rights are granted only when a matching activity item exists.
		/// </summary>
		private bool UserHasRightsToAttachments(MbFormState pWoState , ProcessState pWoProcessState)
		{
			var hasRights = false;
			if (pWoState == MbFormState.NewRecord)
			{
				ActivityItem lRequiredActivity = null;
				if (pWoProcessState == ProcessState.Complete)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-NEW-COMPLETE");
				}

				if (pWoProcessState == ProcessState.InField)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-NEW-FIELD");
				}

				if (pWoProcessState == ProcessState.InOffice)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-NEW-INOFFICE");
				}

				if (pWoProcessState == ProcessState.Invoiced)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-NEW-INVOICED");
				}

				if (lRequiredActivity != null)
				{
					hasRights = true;
				}
			}

			if (pWoState == MbFormState.ReadonlyRecord)
			{
				ActivityItem lRequiredActivity = null;
				if (pWoProcessState == ProcessState.Complete)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-VIEW-COMPLETE");
				}

				if (pWoProcessState == ProcessState.InField)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-VIEW-FIELD");
				}

				if (pWoProcessState == ProcessState.InOffice)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-VIEW-INOFFICE");
				}

				if (pWoProcessState == ProcessState.Invoiced)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-VIEW-INVOICED");
				}

				if (lRequiredActivity != null)
				{
					hasRights = true;
				}
			}

			if (pWoState == MbFormState.EditRecord)
			{
				ActivityItem lRequiredActivity = null;
				if (pWoProcessState == ProcessState.Complete)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-EDIT-COMPLETE");
				}

				if (pWoProcessState == ProcessState.InField)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-EDIT-FIELD");
				}

				if (pWoProcessState == ProcessState.InOffice)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-EDIT-INOFFICE");
				}

				if (pWoProcessState == ProcessState.Invoiced)
				{
					lRequiredActivity = MUserActivity.Find(s => s.ActivityCode == "AT-EDIT-INVOICED");
				}

				if (lRequiredActivity != null)
				{
					hasRights = true;
				}
			}

			return hasRights;
		}

		/// <summary>
		/// Runs before the list selection moves, and prompts only when the tab has unsaved edits
		/// and the change does not come from loading or redrawing. Setting e.Cancel keeps the
		/// current item selected, both for Cancel and when the save fails.
		/// </summary>
		private void LbAtAttachmentsSelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
		{
			if (_mAttabIsDirty)
			{
				if (!_mWotabWoIsLoading && !_mAttabIsDrawing)
				{
					RadMessageBox.SetThemeName(AppTheme);
					var result = RadMessageBox.Show(
							"You have made changes to the current attachment.  Do you want to save your changes?",
							"SAVE REQUIRED", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
					if (result == DialogResult.Cancel)
					{
						e.Cancel = true;
					}

					if (result == DialogResult.Yes)
					{
						if (!ATTab_SaveAttachment())
						{
							e.Cancel = true;
						}
						else
						{
							// If the form fields cannot be refreshed after a successful save,
							// every dirty flag is cleared first so that Close does not stop on
							// unsaved-change checks.
							if (!ATTab_UpdateFormFieldsFromInstance())
							{
								RadMessageBox.Show(
										"Unable to update the form with the latest data.  This form will close.",
										"ATTAB INDEX CHANGE", MessageBoxButtons.OK, RadMessageIcon.Error);
								MarkAllTabsClean();
								Close();
							}
							else
							{
								AtMarkTabClean();
								lbATAttachments.Rebind();

								// At this point _mAttabCurrentAttachment still refers to the
								// outgoing item, because the Changed handler has not yet assigned
								// the new one.
								AtPreviewAttachment();
							}
						}
					}

					// No discards the edits by clearing the dirty flag. The fields are not
					// reloaded here; the Changed handler reloads them for the newly selected item.
					if (result == DialogResult.No)
					{
						AtMarkTabClean();
						AtPreviewAttachment();
					}
				}
			}
		}

		/// <summary>
		/// Makes the newly selected bound item the current attachment and copies its values into
		/// the form fields. The tab is then marked clean, so the new item starts with no pending
		/// edits.
		/// </summary>
		private void LbAtAttachmentsSelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
			if (_mAttabIsLoading || _mAttabIsDrawing)
			{
				return;
			}

			if (lbATAttachments.SelectedItem?.DataBoundItem is MbAttachmentItem sa)
			{
				_mAttabCurrentAttachment = sa;
				if (!ATTab_UpdateFormFieldsFromInstance())
				{
					RadMessageBox.Show(
							"Unable to update the form with the latest data.  This form will close.",
							"ATTAB INDEX CHANGE", MessageBoxButtons.OK, RadMessageIcon.Error);
					MarkAllTabsClean();
					Close();
				}
				else
				{
					AtMarkTabClean();
				}
			}
		}

		/// <summary>
		/// Any text change in an attachment field marks the tab dirty; the selection-changing
		/// handler then asks whether to save.
		/// </summary>
		private void TxtAtFormTextChanged(object sender, EventArgs e)
		{
			AtMarkTabAsDirty();
		}

		private void BtnAtViewClick(object sender, EventArgs e)
		{
			AtPreviewAttachment();
		}

		/// <summary>
		/// The done flag records whether any display route succeeded. An image that fails to decode
		/// leaves done false, which sends it to the OS-viewer fallback rather than to the error
		/// message.
		/// </summary>
		private void AtPreviewAttachment()
		{
			var done = false;

			if (_mAttabCurrentAttachment == null || lbATAttachments.SelectedIndex == -1)
			{
				return;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				var attachment = _mbLookup.GetAttachment(_mAttabCurrentAttachment.AttachmentId);

				// A record with metadata but no RawData means the file content was never uploaded.
				// The method reports who captured it and returns without changing the viewers.
				if (attachment != null && attachment.RawData == null)
				{
					RadMessageBox.SetThemeName(AppTheme);
					RadMessageBox.Show(
							string.Format(
									"The attachment is not available to Process Organizer. It was captured on {0} by {1}.  Please confirm with {1} that the file has been uploaded.",
									attachment.LoadDate, attachment.LoadBy), "FILE NOT AVAILABLE",
							MessageBoxButtons.OK, RadMessageIcon.Info);
					return;
				}

				lblStatusText.Text = "";
				// MIME matching is by substring, so "application/pdf" selects the PDF viewer.
				if (attachment != null && attachment.MimeType.Contains("pdf") && attachment.RawData != null)
				{
					radPanel3.Visible = true;
					poPdfToolbar1.Enabled = false;
					pdfViewer1.Visible = true;
					picImageViewer.Visible = false;
					poImageToolbar1.Enabled = false;
					poImageToolbar1.Visible = false;
					pdfViewer1.LoadDocument(attachment.RawData);
					btnSaveFile.Enabled = true;
					done = true;
				}

				if (attachment != null)
				{
					if (attachment.MimeType.Contains("png") || attachment.MimeType.Contains("jpg") ||
					    attachment.MimeType.Contains("jpeg") || attachment.MimeType.Contains("bmp") ||
					    attachment.MimeType.Contains("gif") || attachment.MimeType.Contains("heic"))
					{
						if (attachment.RawData != null)
						{
							radPanel3.Visible = true;
							radPanel3.AutoScroll = true;
							poPdfToolbar1.Enabled = false;
							poPdfToolbar1.Visible = false;
							pdfViewer1.Visible = false;
							picImageViewer.Visible = true;
							poImageToolbar1.Enabled = false;
							try
							{
								// The stream is held in the _msImage field rather than in a using
								// block, so it outlives this method.
								_msImage = new MemoryStream(attachment.RawData);
								using (MagickImage img = new MagickImage(_msImage))
								{
									// HEIC is detected either from the stored MIME type or from
									// the format Magick reads in the bytes. GDI+ cannot decode
									// HEIC, so the image is re-encoded as JPEG in memory before it
									// is shown.
									if (attachment.MimeType.Contains("heic") || MagickFormatInfo.Create(img.Format).MimeType.Contains("heic"))
									{
										picImageViewer.Image = new Bitmap(Image.FromStream(new MemoryStream(img.ToByteArray(MagickFormat.Jpeg))));
									}
									else
									{
										picImageViewer.Image = new Bitmap(Image.FromStream(_msImage));
									}
								}

								poImageToolbar1.picImageViewer = picImageViewer;
								poImageToolbar1.Enabled = true;
								poImageToolbar1.Visible = true;
								poImageToolbar1.IsDirty = false;
								// Zoom is applied only when the image exceeds the picture box in
								// either dimension. For example, a 4000x3000 image in an 800x600
								// box is zoomed, while a smaller image keeps the current SizeMode.
								// _curSize remembers the chosen mode.
								if (picImageViewer.Image.Width > picImageViewer.Width ||
								    picImageViewer.Image.Height > picImageViewer.Height)
								{
									picImageViewer.SizeMode = PictureBoxSizeMode.Zoom;
									_curSize = picImageViewer.SizeMode;
								}

								done = true;
							}
							catch (Exception ex)
							{
								Logger.Error(MbUtility.Logit("ATTAB", GetType().FullName + ": " + ex.Message, MUser.UserName,
										MUser.SecurityClientId));
								done = false;
							}
						}
					}
				}

				// This is the fallback for content the form cannot render itself. During loading
				// it hides the viewers and returns silently, so no dialog appears while the tab is
				// being filled.
				if (attachment != null && !done)
				{
					if (attachment.RawData != null)
					{
						done = true;
						radPanel3.Visible = false;
						poPdfToolbar1.Enabled = false;
						pdfViewer1.Visible = false;
						picImageViewer.Visible = false;
						poImageToolbar1.Enabled = false;
						if (_mAttabIsLoading)
						{
							return;
						}

						RadMessageBox.SetThemeName(AppTheme);
						if (RadMessageBox.Show(
								    "The attachment cannot be displayed by Process Organizer.  It will attempt to use your default viewer.  Do you want to continue?",
								    "OS VIEWER", MessageBoxButtons.YesNo, RadMessageIcon.Question) ==
						    DialogResult.No)
						{
							return;
						}

						var ext = attachment.FileExtension;
						// GetTempFileName creates an empty .tmp file. Replacing ".tmp" with the
						// stored extension produces a sibling name such as tmpA1B2.docx, which
						// OpenOrCreate then creates and fills with the bytes.
						var tempFileName = Path.GetTempFileName().Replace(".tmp", ext);

						using (var bw = new FileStream(tempFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
						{
							bw.Write(attachment.RawData, 0, attachment.RawData.Length);
						}

						// Process.Start is given the file path, so the operating system chooses
						// the viewer by file extension.
						Process.Start(tempFileName);
					}
				}

				// This is reached when the lookup returned no attachment at all. The viewers are
				// cleared so that a previous image is not left on screen.
				if (!done)
				{
					radPanel3.Visible = false;
					poPdfToolbar1.Enabled = false;
					pdfViewer1.Visible = false;
					picImageViewer.Visible = false;
					picImageViewer.Image = null;
					poImageToolbar1.Enabled = false;
					RadMessageBox.SetThemeName(AppTheme);
					RadMessageBox.Show(
							"The attachment could not be retrieved by Process Organizer.  Contact your administrator if this continues.",
							"ATTACHMENT MISSING", MessageBoxButtons.OK, RadMessageIcon.Error);
				}
			}
			catch (Exception ex)
			{
				// The cursor is reset before the dialog so the message box does not show the wait
				// cursor; finally resets it again on every path.
				Cursor.Current = Cursors.Default;
				RadMessageBox.SetThemeName(AppTheme);
				RadMessageBox.Show("Unable to retrieve attachment.  Please try again or contact your administrator.",
						"ATTAB VIEW ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
				Logger.Error(MbUtility.Logit("ATTAB", GetType().FullName + ": " + ex.Message, MUser.UserName,
						MUser.SecurityClientId));
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// An id of -1 is skipped. The nested try separates two failures: a failed delete keeps the
		/// form open, but a failed refresh after the row is already deleted closes the form.
		/// </summary>
		private void BtnAtDeleteClick(object sender, EventArgs e)
		{
			if (lbATAttachments.SelectedItem != null)
			{
				var id = (int) lbATAttachments.SelectedValue;
				var text = lbATAttachments.SelectedItem.Text;

				if (id != -1)
				{
					RadMessageBox.SetThemeName(AppTheme);
					if (RadMessageBox.Show("Are you sure you want to delete the attachment: " + text,
							    "DELETE CONFIRMATION", MessageBoxButtons.YesNo, RadMessageIcon.Question) ==
					    DialogResult.Yes)
					{
						try
						{
							_mbLookup.DeleteAttachmentId(id);

							try
							{
								Debug.Assert(_mInstanceWorkOrder.WorkOrderId != null, "_mInstanceWorkOrder.WorkOrderId != null");
								LoadAttachments(_mInstanceWorkOrder.WorkOrderId.Value);
								// After the list is reloaded, the tab is reconfigured in
								// EditRecord mode for the current process state.
								_mAttabState = AT_TabConfigure(MbFormState.EditRecord, _mWorkOrderProcessState, false);
								MarkAllTabsClean();
							}
							catch (Exception ex)
							{
								Logger.Error(MbUtility.Logit("ATTAB", GetType().FullName + ": " + ex.Message, MUser.UserName,
										MUser.SecurityClientId));
								RadMessageBox.Show(
										"A problem occurred while attempting to refresh the attachments.  This form will close.",
										"ATTAB Delete Attachment Error", MessageBoxButtons.OK, RadMessageIcon.Error);
								MarkAllTabsClean();
								Close();
							}
						}
						catch (Exception ex)
						{
							Logger.Error(MbUtility.Logit("ATTAB", GetType().FullName + ": " + ex.Message, MUser.UserName,
									MUser.SecurityClientId));
							RadMessageBox.Show(
									"A problem occurred while attempting to delete this item.  Please try again or contact your administrator.",
									"ATTAB Delete Attachment Error", MessageBoxButtons.OK, RadMessageIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Decodes any format that Magick can read and returns it as a JPEG-backed Bitmap. The
		/// inner MemoryStream is not disposed, because a Bitmap created from a stream relies on
		/// that stream for its lifetime.
		/// </summary>
		private Image ConvertHeicToJpeg(MemoryStream ms)
		{
			using (MagickImage image = new MagickImage(ms))
			{
				image.Format = MagickFormat.Jpeg;
				return new Bitmap(new MemoryStream(image.ToByteArray(MagickFormat.Jpeg)));
			}
		}

		/// <summary>
		/// Requires a saved work order, meaning a non-null WorkOrderId. After the modal scan dialog
		/// closes, _mbReloadSa records whether an affidavit was scanned and the list is reloaded.
		/// </summary>
		private void BtnAtScanNowClick(object sender, EventArgs e)
		{
			if (_mInstanceWorkOrder?.WorkOrderId != null)
			{
				Debug.Assert(_mInstanceWorkOrder.WorkOrderNumber != null, "_mInstanceWorkOrder.WorkOrderNumber != null");
				var id = _mInstanceWorkOrder.WorkOrderId.Value;
				var number = _mInstanceWorkOrder.WorkOrderNumber.Value;

				using (var fsa = new FrmScanAttachment(id, number, _mInstancePersonToServeList.PersonToServe))
				{
					fsa.ShowDialog();

					try
					{
						_mbReloadSa = fsa.WasAffidavitScanned;
						LoadAttachments(_mInstanceWorkOrder.WorkOrderId.Value);
						MarkAllTabsClean();
					}
					catch (Exception ex)
					{
						Logger.Error(MbUtility.Logit("ATTAB", GetType().FullName + ": " + ex.Message, MUser.UserName,
								MUser.SecurityClientId));
						RadMessageBox.Show(
								"A problem occurred while attempting to refresh the attachments.  This form will close.",
								"ATTAB Delete Attachment Error", MessageBoxButtons.OK, RadMessageIcon.Error);
						MarkAllTabsClean();
						Close();
					}
				}

				// The global exit flag may be set while the modal dialog is open; in that case
				// this form closes as well.
				if (MbApplication.MbExitApplication)
				{
					Close();
				}
			}
			else
			{
				RadMessageBox.SetThemeName(AppTheme);
				RadMessageBox.Show(
						"Unable to import attachments for this work order.  Please save the work order first and try again.",
						"WORKORDER NOT FOUND", MessageBoxButtons.OK, RadMessageIcon.Error);
			}
		}

		/// <summary>
		/// Mirrors the scan flow, but opens the file import dialog. After the reload it selects the
		/// last list entry, which raises the selection handlers unless a loading flag suppresses
		/// them.
		/// </summary>
		private void BtnAtImportNowClick(object sender, EventArgs e)
		{
			if (_mInstanceWorkOrder?.WorkOrderId != null)
			{
				Debug.Assert(_mInstanceWorkOrder.WorkOrderNumber != null, "_mInstanceWorkOrder.WorkOrderNumber != null");
				using (var fia = new FrmFileAttachment(_mInstanceWorkOrder.WorkOrderId.Value, _mInstanceWorkOrder.WorkOrderNumber.Value, _mInstancePersonToServeList.PersonToServe))
				{
					fia.ShowDialog();
				}

				try
				{
					LoadAttachments(_mInstanceWorkOrder.WorkOrderId.Value);
					if (lbATAttachments.Items.Count > 0)
					{
						lbATAttachments.SelectedIndex = lbATAttachments.Items.Count - 1;
					}

					MarkAllTabsClean();
				}
				catch (Exception ex)
				{
					Logger.Error(MbUtility.Logit("ATTAB", GetType().FullName + ": " + ex.Message, MUser.UserName,
							MUser.SecurityClientId));
					RadMessageBox.Show(
							"A problem occurred while attempting to refresh the attachments.  This form will close.",
							"ATTAB Delete Attachment Error", MessageBoxButtons.OK, RadMessageIcon.Error);
					MarkAllTabsClean();
					Close();
				}

				if (MbApplication.MbExitApplication)
				{
					Close();
				}
			}
			else
			{
				RadMessageBox.SetThemeName(AppTheme);
				RadMessageBox.Show(
						"Unable to import attachments for this work order.  Please save the work order first and try again.",
						"WORKORDER NOT FOUND", MessageBoxButtons.OK, RadMessageIcon.Error);
			}
		}

		/// <summary>
		/// GIF encoding limits the output to a 256-colour palette, so the returned bytes can lose
		/// colour detail compared with the source image.
		/// </summary>
		private byte[] ImageToByteArray(System.Drawing.Image imageIn)
		{
			using (var ms = new MemoryStream())
			{
				imageIn.Save(ms, ImageFormat.Gif);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The title is drawn centred at the top of the full page rectangle, inset 10 points on the
		/// left and right and 15 points at the top and bottom. The returned value is the measured
		/// text height truncated to int, which callers can use to place the next line.
		/// </summary>
		private int DrawTitle(PdfPage page, XGraphics gfx, string title)
		{
			var rect = new XRect(new XPoint(), gfx.PageSize);
			rect.Inflate(-10, -15);
			var font = new XFont("Verdana", 14, XFontStyleEx.Bold);
			var size = gfx.MeasureString(title, font);
			var height = (int) size.Height;
			gfx.DrawString(title, font, XBrushes.Black, rect, XStringFormats.TopCenter);
			return height;
		}

		/// <summary>
		/// Returns the y position for the next line. Text wider than 500 points is wrapped into a
		/// 500-wide box with double the measured height, so about two lines fit; Inflate(0, 15)
		/// extends that box 15 points above and below. For example, with a measured height of 18.4
		/// and y of 100, wrapped text returns 136 and a single line returns 118.
		/// </summary>
		private int DrawText(XGraphics gfx, string infoToShow, int x, int y)
		{
			XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.WinAnsi, PdfFontEmbedding.Always);
			XFont font = new XFont("Times New Roman", 16, XFontStyleEx.Regular, options);
			var size = gfx.MeasureString(infoToShow, font);
			var height = size.Height;
			if (size.Width > 500)
			{
				XTextFormatter gfxFormatted = new XTextFormatter(gfx);
				height *= 2;
				XRect rect = new XRect(x, y, 500, height);
				rect.Inflate(0, 15);
				gfxFormatted.DrawString(infoToShow, font, XBrushes.Black, rect, XStringFormats.TopLeft);
			}
			else
			{
				gfx.DrawString(infoToShow, font, XBrushes.Black, x, y);
			}

			return (int) height + y;
		}

		/// <summary>
		/// Reads the Extension value under HKEY_CLASSES_ROOT\MIME\Database\Content
		/// Type\&lt;mimeType&gt; with read-only access. An unknown MIME type or a missing value
		/// yields an empty string.
		/// </summary>
		private string GetDefaultExtension(string mimeType)
		{
			var result = string.Empty;
			var key = Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + mimeType, false);

			if (key != null)
			{
				var value = key.GetValue("Extension", null);
				if (value != null)
				{
					result = value.ToString();
				}
			}

			return result;
		}
		#endregion
	}
}
