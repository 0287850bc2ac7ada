/*
 * Lets the user pick an image either from a file on disk or from a frame grabbed off a DirectShow
 * video input device, and returns it through SelectedImage with DialogResult OK. On load the
 * device list is filled and the saved default camera is preselected. Starting preview first probes
 * the device's modes for one inside the default size and depth bounds, then builds the capture
 * object with that mode and the picture box. Grabbing a frame wraps the capture's unmanaged buffer
 * in a bitmap, copies it into the picture box and stops the preview. The fields _cam, _mIp and the
 * two flags carry preview state between these handlers, and StopVideo releases the capture and its
 * buffer.
 */
using System;
using System.Deployment.Application;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectShowLib;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public class FrmWebCamImageSelection : QuataVo
    {
        /// <summary>
        /// Filter bound by the last Device Properties click; it is only passed to
        /// DisplayPropertyPage and stays referenced afterwards.
        /// </summary>
        IBaseFilter _theDevice;
        /// <summary>
        /// Minimum and maximum width and height are equal, so only a 320x240 mode qualifies, while
        /// depth may be anything from 12 to 24 bits.
        /// </summary>
        private const int DefaultVideoMaxWidth = 320;

        private const int DefaultVideoMaxHeight = 240;

        private const int DefaultVideoMaxDepth = 24;
        private const int DefaultVideoMinWidth = 320;
        private const int DefaultVideoMinHeight = 240;
        private const int DefaultVideoMinDepth = 12;
        /// <summary>
        /// Set by GetClosestVideoMode and passed to the capture constructor when preview starts.
        /// </summary>
        private int VideoWidth { get; set; }
        private int VideoHeight { get; set; }
        private short VideoDepth { get; set; }
        public Image SelectedImage { get; private set; }

        /// <summary>
        /// _bVideoStarted records whether a capture is live and gates grabbing and closing cleanup;
        /// _bStartButtonSet tells the toggle button which half of its click to run, true meaning
        /// the next click starts preview.
        /// </summary>
        bool _bVideoStarted = false;
        bool _bStartButtonSet = true;

        /// <summary>
        /// Unmanaged frame buffer from the last grab; it is freed with FreeCoTaskMem before each
        /// new grab and in StopVideo, then reset to zero so it is never freed twice.
        /// </summary>
        IntPtr _mIp = IntPtr.Zero;
        /// <summary>
        /// Capture object; replaced in GetClosestVideoMode and again when preview starts, and
        /// disposed by StopVideo.
        /// </summary>
        MbCapture _cam;

        #region Form Control Events

        public FrmWebCamImageSelection()
        {
            InitializeComponent();
            // Ctrl-Q closes and Ctrl-I selects; the tooltips show these keys.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.Q }));
            cmdClose.ToolTipText = @"Ctrl-q";
            cmdSelectImage.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] { Keys.I }));
            cmdSelectImage.ToolTipText = @"Ctrl-i";
        }

        private void FrmWebCamImageSelectionLoad(object sender, EventArgs e)
        {
          //Find the Video Devices  
            DsDevice[] videosources = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);

            // Binding uses the device Name both as display text and value, so item text is the
            // name later saved and matched.
            if (videosources != null)
            {
                ddlDevice.DisplayMember = "Name";
                ddlDevice.ValueMember = "Name";
                ddlDevice.DataSource = videosources;
            }

            if (ddlDevice.Items.Count > 0)
            {
                // The saved name is matched against item text ignoring case; if a name is saved
                // but no item matches, the loop sets no index.
                string defaultVideo = MbApplication.MUserLocal.DefaultWebCam;
                if (defaultVideo != null)
                {
                    for (var i = 0; i < ddlDevice.Items.Count; i++)
                    {
                        if (ddlDevice.Items[i].Text.Equals(defaultVideo, StringComparison.CurrentCultureIgnoreCase))
                        {
                            ddlDevice.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    ddlDevice.SelectedIndex = 0;
                }
                // Grabbing stays off until preview runs; with no devices all three camera buttons
                // are disabled.
                btnCapture.Enabled = false;
                btnDeviceProperties.Enabled = true;
                btnStartStop.Enabled = true;
            }
            else
            {
                btnCapture.Enabled = false;
                btnDeviceProperties.Enabled = false;
                btnStartStop.Enabled = false;
            }
            openFileDialog1.Title = @"Select an image";
            openFileDialog1.Filter = @"All Image Files|*.gif; *.jpeg; *.jpg; *.bmp; *.png; *.tiff;";

            // These add to the constructor's shortcuts: a further Ctrl-Q on close and Ctrl+Shift+S
            // on select image.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, new Keys[] {Keys.Q}));
            cmdSelectImage.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, new Keys[] {Keys.S}));

        }

        #endregion

        #region Web Cam Control

        /// <summary>
        /// Returns true if any listed mode lies within all six bounds and stores that mode in
        /// VideoWidth, VideoHeight and VideoDepth. Each match overwrites the last, so the mode kept
        /// is the last qualifying one in list order. With the defaults, modes 320x240x12 then
        /// 320x240x24 both match and 24 bits is kept, while 640x480x24 fails the width bound.
        /// </summary>
        bool GetClosestVideoMode(int pMaxwidth, int pMaxheight, short pMaxdepth, int pMinwidth, int pMinheight, short pMindepth)
        {
            bool ret = false;

            if (ddlDevice.SelectedIndex >= 0)
            {
                DsDevice videodevice = ddlDevice.SelectedItem.DataBoundItem as DsDevice;
                if (videodevice != null)
                {
                    // A capture is created for the selected device only to list its modes,
                    // disposing any earlier one first; it is disposed again below, so the caller
                    // must build its own capture afterwards.
                    if (_cam == null)
                       _cam = new MbCapture(videodevice.Name);
                    else
                    {
                        _cam.Dispose();
                        _cam = new MbCapture(videodevice.Name);
                    }

                    VideoInfoHeader[] modes = _cam.ListVideoModes(videodevice);
                    foreach (VideoInfoHeader mode in modes)
                    {
                        if ((mode.BmiHeader.Width <= pMaxwidth &&
                         mode.BmiHeader.Height <= pMaxheight &&
                         mode.BmiHeader.BitCount <= pMaxdepth) &&
                        (mode.BmiHeader.Width >= pMinwidth &&
                         mode.BmiHeader.Height >= pMinheight &&
                         mode.BmiHeader.BitCount >= pMindepth))
                        {
                            ret = true;
                            VideoHeight = mode.BmiHeader.Height;
                            VideoWidth = mode.BmiHeader.Width;
                            VideoDepth = mode.BmiHeader.BitCount;
                        }
                    }

                    _cam.Dispose();
                }
            }
            else
            {
                // With nothing selected the maximum bounds are taken as the mode and success is
                // reported.
                ret = true;
                VideoHeight = pMaxheight;
                VideoDepth = pMaxdepth;
                VideoWidth = pMaxwidth;

            }

            return ret;
        }          

        /// <summary>
        /// Binds a filter for the selected device and shows its configuration UI, or reports why it
        /// cannot.
        /// </summary>
        private void BtnDevicePropertiesClick(object sender, EventArgs e)
        {
            if (ddlDevice.SelectedIndex >= 0)
            {
                _theDevice =
                                CreateFilter(DirectShowLib.FilterCategory.VideoInputDevice,
                                ddlDevice.SelectedItem.ToString());

                if (_theDevice != null)
                {
                    DisplayPropertyPage(_theDevice);
                }
                else
                {  Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to created property page for device.", "Property Page Failed",
                        MessageBoxButtons.OK, RadMessageIcon.Error); }
            }
            else
            {  Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a device first.", "Device Not Set", MessageBoxButtons.OK,
                    RadMessageIcon.Error); }
        }

        /// <summary>
        /// Walks the devices in the category and binds the first whose name equals friendlyname,
        /// ignoring case.
        /// </summary>
        IBaseFilter CreateFilter(Guid category, string friendlyname)
        {
            object source = null;
            Guid iid = typeof(IBaseFilter).GUID;
            foreach (DsDevice device in DsDevice.GetDevicesOfCat(category))
            {
                if (string.Compare(device.Name, friendlyname, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Binds the device moniker to an IBaseFilter; if no name matches, source stays
                    // null and null is returned.
                    device.Mon.BindToObject(null, null, ref iid, out source);
                    break;
                }
            }
            return (IBaseFilter) source;
        }

        /// <summary>
        /// Shows the device's own property pages in an OLE property frame, falling back to its VfW
        /// configuration dialog when it offers no pages; every failure is swallowed.
        /// </summary>
        private void DisplayPropertyPage(IBaseFilter dev)
        {
            // Get the ISpecifyPropertyPages for the device
            ISpecifyPropertyPages pPropPages = dev as ISpecifyPropertyPages;
            int hr = 0;
            DsCAUUID caGUID = new DsCAUUID();
            object filterUnk = dev;
            FilterInfo filterInfo = new FilterInfo();
            filterInfo.pGraph = null;
            // pElems starts at zero so the finally block's FreeCoTaskMem does nothing when
            // GetPages never ran.
            caGUID.pElems = IntPtr.Zero;

            // Without property pages there is nothing to release in the finally block, so this
            // branch returns on its own.
            if (pPropPages == null)
            {
                try
                {
                    // If the device doesn't support property pages, try its VfW configuration dialog
                    IAMVfwCompressDialogs compressDialog = dev as IAMVfwCompressDialogs;
                    if (compressDialog != null)
                    {
                        hr = compressDialog.ShowDialog(VfwCompressDialogs.Config, IntPtr.Zero);
                        DsError.ThrowExceptionForHR(hr);
                    }
                }
                catch
                {
                    // ignored
                }
                return;
            }
            try
            {
                // Get the name of the filter from the FilterInfo struct
                hr = dev.QueryFilterInfo(out filterInfo);
                DsError.ThrowExceptionForHR(hr);

                // Get the property pages of the device
                hr = pPropPages.GetPages(out caGUID);
                DsError.ThrowExceptionForHR(hr);

                // Create and display the OlePropertyFrame
                hr = NativeMethods.OleCreatePropertyFrame(Handle, 0, 0, filterInfo.achName, 1, ref filterUnk, caGUID.cElems, caGUID.pElems, 0, 0, IntPtr.Zero);
                DsError.ThrowExceptionForHR(hr);
            }
            catch
            {
                // ignored
            }
            finally
            {
                // Release COM objects
                Marshal.FreeCoTaskMem(caGUID.pElems);
                Marshal.ReleaseComObject(pPropPages);
                // QueryFilterInfo can return a graph reference along with the name; it is released
                // only when present, after the caller-owned page GUID array is freed.
                if (filterInfo.pGraph != null)
                {
                    Marshal.ReleaseComObject(filterInfo.pGraph);
                }
            }
            return;
        }

        /// <summary>
        /// Toggles preview: the start half saves the device, probes a mode and opens the capture;
        /// the stop half closes it and unlocks the controls.
        /// </summary>
        private void BtnStartStopClick(object sender, EventArgs e)
        {
            RadButton btntoggle = sender as RadButton;

            if (_bStartButtonSet)
            {
                if (ddlDevice.SelectedIndex != -1)
                {
                    // Saving here makes this device the default preselected at next load, even if
                    // mode probing then fails.
                    MbApplication.MUserLocal.DefaultWebCam = ddlDevice.SelectedItem.Text;
                    if (GetClosestVideoMode(DefaultVideoMaxWidth, DefaultVideoMaxHeight, DefaultVideoMaxDepth, DefaultVideoMinWidth,
                        DefaultVideoMinHeight, DefaultVideoMinDepth))
                    {
                        _bVideoStarted = true;
                        // The capture is built with the probed mode and the picture box; browsing
                        // and device changes stay locked until preview stops.
                        _cam = 
                            new MbCapture(ddlDevice.SelectedItem.ToString(),VideoWidth,VideoHeight,VideoDepth, picImage);
                        btnClearImage.Enabled = false;
                        if (btntoggle != null)
                            btntoggle.Text = @"Stop Video";
                        _bStartButtonSet = false;
                        btnCapture.Enabled = true;
                        DisableFields();
                    }
                    else
                    {
                        Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The selected video device does not support the minimum resolution required.",
                            "Video Not Supported", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                else
                {
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a device first.", "Device Not Set", MessageBoxButtons.OK,
                        RadMessageIcon.Error);
                }
            }
            else
            {
                if (ddlDevice.SelectedIndex != -1)
                {
                    // Stop path mirrors start: clears the flags, disposes the capture, restores
                    // the button text and disables grabbing.
                    _bVideoStarted = false;
                    StopVideo();
                    if (btntoggle != null)
                        btntoggle.Text = @"Start Video";
                    _bStartButtonSet = true;
                    EnableFields();
                    btnCapture.Enabled = false;
                }
                else
                {
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a device first.", "Device Not Set", MessageBoxButtons.OK,
                        RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        /// Locks file browsing and the device list while preview runs.
        /// </summary>
        void DisableFields()
        {
            btnBrowse.Enabled = false;
            ddlDevice.Enabled = false;
        }

        void EnableFields()
        {
            btnBrowse.Enabled = true;
            ddlDevice.Enabled = true;
        }

        /// <summary>
        /// Disposes the capture and frees any frame buffer; callers reset the toggle flag, button
        /// text and field state themselves.
        /// </summary>
        void StopVideo()
        {
            _bVideoStarted = false;
            _cam.Dispose();
            if (_mIp != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(_mIp);
                _mIp = IntPtr.Zero;
            }
            btnClearImage.Enabled = true;
        }

        /// <summary>
        /// Releases a live capture before the form closes.
        /// </summary>
        void FrmWebCamImageSelectionFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_bVideoStarted)
                StopVideo();
        }

        private void BtnCaptureClick(object sender, EventArgs e)
        {
            if (_bVideoStarted)
            {
                Cursor.Current = Cursors.WaitCursor;

                if (_mIp != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(_mIp);
                    _mIp = IntPtr.Zero;
                }

                // Click returns a pointer to the frame pixels; the Bitmap below reads that memory
                // in place rather than owning it, so the buffer must outlive the bitmap.
                _mIp = _cam.Click();

                // Rows are Stride bytes apart at 24 bits per pixel; a 320-pixel row holds 960
                // bytes of pixels, and Stride gives the real spacing including any padding.
                Bitmap b = new Bitmap(_cam.Width, _cam.Height, _cam.Stride,
                  System.Drawing.Imaging.PixelFormat.Format24bppRgb, _mIp);
                // Rotating 180 degrees then flipping horizontally amounts to turning the image
                // upside down.
                b.RotateFlip(RotateFlipType.Rotate180FlipX);


                // new Bitmap(b) copies the pixels into memory the new bitmap owns, so b can be
                // disposed and _mIp freed by StopVideo without affecting the shown image.
                picImage.Image = new Bitmap(b);
                b.Dispose();
                // A grab ends the preview and restores the buttons the same way the stop half of
                // the toggle does.
                StopVideo();
                btnStartStop.Text = @"Start Video";
                _bStartButtonSet = true;
                EnableFields();
                btnCapture.Enabled = false;
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Stored Image Selection

        /// <summary>
        /// Loads a chosen image file into the picture box, starting the dialog in the last-used
        /// folder.
        /// </summary>
        private void BtnBrowseClick(object sender, EventArgs e)
        {
            string defaultImageDirectory = MbApplication.MUserLocal.DefaultImageDirectory;
            openFileDialog1.InitialDirectory = defaultImageDirectory;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string directoryName = Path.GetDirectoryName(openFileDialog1.FileName);
                    if (directoryName != null)
                    {
                        // The folder is saved before loading, so it is kept even if the file then
                        // fails to load.
                        MbApplication.MUserLocal.DefaultImageDirectory = directoryName;
                    }

                    // Load the image from disk into the PictureBox.
                    picImage.Load(openFileDialog1.FileName);
                    txtImageFileName.Text = openFileDialog1.FileName;
                }
                catch
                {
                    // Any load failure lands here; the file name box keeps its previous text
                    // because it is only set after a successful load.
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Image selected could not be loaded.  Please select a different image file.", "Invalid Image File", MessageBoxButtons.OK, RadMessageIcon.Info);
                    
                }
            }
        }

        #endregion

        #region Command Events

        private void BtnClearImageClick(object sender, EventArgs e)
        {
            // Restores the placeholder picture; this button is disabled while preview runs.
            picImage.Image = Resources.PhotoHere;
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void CmdSelectImageClick(object sender, EventArgs e)
        {
            // Whatever the picture box holds is returned, which may still be the placeholder
            // resource.
            SelectedImage = picImage.Image;
            DialogResult = DialogResult.OK;
        }


        #endregion

        #region DShow Interfaces

        /// <summary>
        /// P/Invoke for the OLE call that shows a property frame; ppUnk is passed by ref as one
        /// object, matching cObjects of 1 at the call site.
        /// </summary>
        private static class NativeMethods
        {
            [DllImport("oleaut32.dll", EntryPoint = "OleCreatePropertyFrame", ExactSpelling = true, CharSet = CharSet.Unicode)]
            internal static extern int OleCreatePropertyFrame(IntPtr hwndOwner, int x, int y, [MarshalAs(UnmanagedType.LPWStr)] string lpszCaption, int cObjects, [MarshalAs(UnmanagedType.Interface)] ref object ppUnk, int cPages, IntPtr lpPageClsId, int lcid, int dwReserved, IntPtr lpvReserved);

        }
        #endregion
        #region Combo Box Events
        private void DdlDeviceSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdClose;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private RadGroupBox radGroupBox1;
        private RadLabel radLabel1;
        private RadButton btnBrowse;
        private MbguiTextBox txtImageFileName;
        private RadGroupBox radGroupBox2;
        private MbguiDropDownList ddlDevice;
        private RadLabel radLabel2;
        private RadButton btnStartStop;
        private RadButton btnCapture;
        private RadButton btnDeviceProperties;
        private RadLabel radLabel3;
        private RadButton btnClearImage;
        private PictureBox picImage;
        private OpenFileDialog openFileDialog1;
        private CommandBarButton cmdSelectImage;

        /// <summary>
        /// Disposes designer components; the capture is released separately by StopVideo on
        /// closing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the toggle starts labelled Start Preview and grabbing starts disabled;
        /// the 150x150 picture box stretches whatever it shows, and Load and FormClosing are wired
        /// to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            radCommandBar1 = new RadCommandBar();
            commandBarRowElement1 = new CommandBarRowElement();
            commandBarStripElement1 = new CommandBarStripElement();
            cmdSelectImage = new CommandBarButton();
            cmdClose = new CommandBarButton();
            windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            radGroupBox1 = new RadGroupBox();
            radLabel1 = new RadLabel();
            btnBrowse = new RadButton();
            txtImageFileName = new MbguiTextBox();
            radGroupBox2 = new RadGroupBox();
            btnStartStop = new RadButton();
            btnCapture = new RadButton();
            btnDeviceProperties = new RadButton();
            ddlDevice = new MbguiDropDownList();
            radLabel2 = new RadLabel();
            radLabel3 = new RadLabel();
            btnClearImage = new RadButton();
            openFileDialog1 = new OpenFileDialog();
            picImage = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)radCommandBar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radGroupBox1).BeginInit();
            radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnBrowse).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtImageFileName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radGroupBox2).BeginInit();
            radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnStartStop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCapture).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnDeviceProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ddlDevice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radLabel2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radLabel3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnClearImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // radCommandBar1
            // 
            radCommandBar1.Dock = DockStyle.Top;
            radCommandBar1.Location = new Point(0, 0);
            radCommandBar1.Name = "radCommandBar1";
            radCommandBar1.Rows.AddRange(new CommandBarRowElement[] { commandBarRowElement1 });
            radCommandBar1.Size = new Size(643, 40);
            radCommandBar1.TabIndex = 0;
            radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            commandBarRowElement1.DisplayName = null;
            commandBarRowElement1.MinSize = new Size(25, 25);
            commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] { commandBarStripElement1 });
            // 
            // commandBarStripElement1
            // 
            commandBarStripElement1.DisplayName = "Image Menu";
            commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] { cmdSelectImage, cmdClose });
            commandBarStripElement1.Name = "commandBarStripElement1";
            commandBarStripElement1.Text = "";
            // 
            // cmdSelectImage
            // 
            cmdSelectImage.AccessibleDescription = "Select Image";
            cmdSelectImage.AccessibleName = "Select Image";
            cmdSelectImage.DisplayName = "Select Image";
            cmdSelectImage.DrawText = true;
            cmdSelectImage.Image = Resources.InsertPicture;
            cmdSelectImage.Name = "cmdSelectImage";
            cmdSelectImage.Text = "Select Image";
            cmdSelectImage.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdSelectImage.Visibility = ElementVisibility.Visible;
            cmdSelectImage.Click += new EventHandler(CmdSelectImageClick);
            // 
            // cmdClose
            // 
            cmdClose.AccessibleDescription = "Close Form";
            cmdClose.AccessibleName = "Close Form";
            cmdClose.DisplayName = "Close Form";
            cmdClose.DrawText = true;
            cmdClose.Image = Resources.GoToPrevious;
            cmdClose.Name = "cmdClose";
            cmdClose.Text = "Close Form";
            cmdClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdClose.Visibility = ElementVisibility.Visible;
            cmdClose.Click += new EventHandler(CmdCloseClick);
            // 
            // radGroupBox1
            // 
            radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            radGroupBox1.Controls.Add(radLabel1);
            radGroupBox1.Controls.Add(btnBrowse);
            radGroupBox1.Controls.Add(txtImageFileName);
            radGroupBox1.HeaderText = "File Image Selection";
            radGroupBox1.Location = new Point(13, 45);
            radGroupBox1.Name = "radGroupBox1";
            radGroupBox1.Padding = new Padding(10, 20, 10, 10);
            radGroupBox1.RootElement.Padding = new Padding(10, 20, 10, 10);
            radGroupBox1.Size = new Size(433, 84);
            radGroupBox1.TabIndex = 2;
            radGroupBox1.Text = "File Image Selection";
            radGroupBox1.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            radLabel1.Location = new Point(14, 24);
            radLabel1.Name = "radLabel1";
            radLabel1.Size = new Size(62, 16);
            radLabel1.TabIndex = 2;
            radLabel1.Text = "Select File:";
            radLabel1.ThemeName = "Windows7";
            // 
            // btnBrowse
            // 
            btnBrowse.Location = new Point(321, 40);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(99, 24);
            btnBrowse.TabIndex = 1;
            btnBrowse.Text = "&Browse";
            btnBrowse.ThemeName = "Windows7";
            btnBrowse.Click += new EventHandler(BtnBrowseClick);
            // 
            // txtImageFileName
            // 
            txtImageFileName.Format = MbguiTextBox.FormatTypes.None;
            txtImageFileName.Location = new Point(14, 40);
            txtImageFileName.Name = "txtImageFileName";
            txtImageFileName.IsReadOnly = true;
            txtImageFileName.RootElement.UseDefaultDisabledPaint = false;
            txtImageFileName.Size = new Size(300, 20);
            txtImageFileName.TabIndex = 0;
            txtImageFileName.ThemeName = "Windows7";
            // 
            // radGroupBox2
            // 
            radGroupBox2.AccessibleRole = AccessibleRole.Grouping;
            radGroupBox2.Controls.Add(btnStartStop);
            radGroupBox2.Controls.Add(btnCapture);
            radGroupBox2.Controls.Add(btnDeviceProperties);
            radGroupBox2.Controls.Add(ddlDevice);
            radGroupBox2.Controls.Add(radLabel2);
            radGroupBox2.HeaderText = "Web Cam Image Selection";
            radGroupBox2.Location = new Point(13, 145);
            radGroupBox2.Name = "radGroupBox2";
            radGroupBox2.Padding = new Padding(10, 20, 10, 10);
            radGroupBox2.RootElement.Padding = new Padding(10, 20, 10, 10);
            radGroupBox2.Size = new Size(433, 114);
            radGroupBox2.TabIndex = 3;
            radGroupBox2.Text = "Web Cam Image Selection";
            radGroupBox2.ThemeName = "Windows7";
            // 
            // btnStartStop
            // 
            btnStartStop.Location = new Point(152, 78);
            btnStartStop.Name = "btnStartStop";
            btnStartStop.Size = new Size(130, 24);
            btnStartStop.TabIndex = 4;
            btnStartStop.Text = "&Start Preview";
            btnStartStop.ThemeName = "Windows7";
            btnStartStop.Click += new EventHandler(BtnStartStopClick);
            // 
            // btnCapture
            // 
            btnCapture.Enabled = false;
            btnCapture.Location = new Point(290, 78);
            btnCapture.Name = "btnCapture";
            btnCapture.Size = new Size(130, 24);
            btnCapture.TabIndex = 3;
            btnCapture.Text = "&Grab Image";
            btnCapture.ThemeName = "Windows7";
            btnCapture.Click += new EventHandler(BtnCaptureClick);
            // 
            // btnDeviceProperties
            // 
            btnDeviceProperties.Location = new Point(14, 78);
            btnDeviceProperties.Name = "btnDeviceProperties";
            btnDeviceProperties.Size = new Size(130, 24);
            btnDeviceProperties.TabIndex = 2;
            btnDeviceProperties.Text = "&Device Properties";
            btnDeviceProperties.ThemeName = "Windows7";
            btnDeviceProperties.Click += new EventHandler(BtnDevicePropertiesClick);
            // 
            // ddlDevice
            // 
            ddlDevice.DropDownStyle = RadDropDownStyle.DropDownList;
            ddlDevice.Location = new Point(14, 49);
            ddlDevice.Name = "ddlDevice";
            ddlDevice.Size = new Size(406, 20);
            ddlDevice.TabIndex = 1;
            ddlDevice.ThemeName = "Windows7";
            ddlDevice.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(DdlDeviceSelectedIndexChanged);
            // 
            // radLabel2
            // 
            radLabel2.Location = new Point(14, 26);
            radLabel2.Name = "radLabel2";
            radLabel2.Size = new Size(75, 18);
            radLabel2.TabIndex = 0;
            radLabel2.Text = "Select Device:";
            // 
            // radLabel3
            // 
            radLabel3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            radLabel3.Location = new Point(504, 201);
            radLabel3.Name = "radLabel3";
            radLabel3.Size = new Size(88, 16);
            radLabel3.TabIndex = 4;
            radLabel3.Text = "Selected Image";
            radLabel3.ThemeName = "Windows7";
            // 
            // btnClearImage
            // 
            btnClearImage.Location = new Point(482, 223);
            btnClearImage.Name = "btnClearImage";
            btnClearImage.Size = new Size(130, 24);
            btnClearImage.TabIndex = 5;
            btnClearImage.Text = "Clear Image";
            btnClearImage.ThemeName = "Windows7";
            btnClearImage.Click += new EventHandler(BtnClearImageClick);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // picImage
            // 
            picImage.Image = Resources.PhotoHere;
            picImage.Location = new Point(469, 45);
            picImage.Name = "picImage";
            picImage.Size = new Size(150, 150);
            picImage.SizeMode = PictureBoxSizeMode.StretchImage;
            picImage.TabIndex = 1;
            picImage.TabStop = false;
            // 
            // FrmWebCamImageSelection
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(643, 275);
            Controls.Add(btnClearImage);
            Controls.Add(radLabel3);
            Controls.Add(radGroupBox2);
            Controls.Add(radGroupBox1);
            Controls.Add(picImage);
            Controls.Add(radCommandBar1);
            Name = "FrmWebCamImageSelection";
            RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Image";
            ThemeName = "Windows7";
            FormClosing += new FormClosingEventHandler(FrmWebCamImageSelectionFormClosing);
            Load += new EventHandler(FrmWebCamImageSelectionLoad);
            ((System.ComponentModel.ISupportInitialize)radCommandBar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)radGroupBox1).EndInit();
            radGroupBox1.ResumeLayout(false);
            radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)radLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnBrowse).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtImageFileName).EndInit();
            ((System.ComponentModel.ISupportInitialize)radGroupBox2).EndInit();
            radGroupBox2.ResumeLayout(false);
            radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)btnStartStop).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCapture).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnDeviceProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ddlDevice).EndInit();
            ((System.ComponentModel.ISupportInitialize)radLabel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)radLabel3).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnClearImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)picImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
