/*
 * Hosts a toolbar that acts on a PictureBox handed in through picImageViewer. It prints the shown
 * image, switches how the image is sized, and rotates it by quarter turns. Every handler returns
 * early until a PictureBox holding an image is assigned. Rotations change the image object in
 * place and set IsDirty, which outside code can read. Zoom choices set the PictureBox SizeMode by
 * matching the selected item's text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MelviDex.ImageViewer
{
    /// <summary>
    /// 
    /// Custom toolbar for Image Preview Window
    /// It includes following options for print,
    /// Zoom in/out,
    /// rotate left/right
    /// 
    /// </summary>
    ///
    public partial class POImageToolbar : UserControl
    {
        PictureBox _picImageViewer;
        /// <summary>
        /// Setting this also records the image held at that moment in _imgOriginal; assigning null
        /// throws, because value.Image is read.
        /// </summary>
        public PictureBox picImageViewer
        {
            set
            {
                _picImageViewer = value;
                _imgOriginal = value.Image;
            }

            get
            {
                return _picImageViewer;
            }
        }

        Image _imgOriginal;

        bool _isDirty = false;
        /// <summary>
        /// Set true by the rotate handlers; a failed left rotation clears it again.
        /// </summary>
        public bool IsDirty
        {
            set
            {
                _isDirty = value;
            }
            get
            {
                return _isDirty;
            }
        }

        /// <summary>
        /// Draws the current image at the page's top-left corner at its own size, without fitting
        /// it to the printable area; one page is printed, since HasMorePages stays false.
        /// </summary>
        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(_picImageViewer.Image, 0, 0);
        }


        public enum PdfPrintMode
        {
            ShrinkToMargin,
            CutMargin,

        }

        /// <summary>
        /// DefaultValue only guides designer serialization; the property itself starts at
        /// ShrinkToMargin, the enum's zero value.
        /// </summary>
        [DefaultValue(PdfPrintMode.CutMargin)]
        public PdfPrintMode DefaultPrintMode { get; set; }


        public POImageToolbar()
        {
            InitializeComponent();
            // Selecting "Fit Best" raises SelectedIndexChanged right away, but no PictureBox is
            // assigned yet, so the handler returns and Zoom mode is applied only on a later
            // change.
            ddZoomLevel.SelectedIndex = 0;
        }

        private void printImage_Click(object sender, EventArgs e)
        {
            if (picImageViewer == null || picImageViewer.Image == null)
            {
                return;
            }

            //Print the image as shown, don't use zoom level
            picImageViewer.SizeMode = PictureBoxSizeMode.Zoom;

            PrintDocument document = new PrintDocument();
            document.PrintPage += new PrintPageEventHandler(document_PrintPage);


            // print dialog
            using (PrintDialog dlg = new PrintDialog())
            {
                // PrintDocument
                dlg.Document = document;
                // Printing runs only when the user confirms the dialog; cancelling drops the
                // document unprinted.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // print using sepcified printer
                    dlg.Document.Print();
                }
            }

        }

        private void ddZoomLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (picImageViewer == null || picImageViewer.Image == null)
            {
                return;
            }

            var selectedOption = ddZoomLevel.SelectedItem as string;

            if (selectedOption == null)
            {
                return;
            }

            // These texts must match the designer's items exactly: Zoom keeps the aspect ratio
            // inside the box, AutoSize resizes the box to the image, and StretchImage fills the
            // box.
            if (selectedOption.Equals("Fit Best"))
            {
                picImageViewer.SizeMode = PictureBoxSizeMode.Zoom;
            }

            if (selectedOption.Equals("Full Size"))
            {
                picImageViewer.SizeMode = PictureBoxSizeMode.AutoSize;
            }

            if (selectedOption.Equals("Stretch"))
            {
                picImageViewer.SizeMode = PictureBoxSizeMode.StretchImage;

            }

            if (selectedOption.StartsWith("Zoom "))
            {
                int zoom;
                // For "Zoom 150%", Split gives "150%", the % becomes a trailing space, and
                // TryParse accepts "150 " because trailing white space is allowed by default.
                if (int.TryParse(selectedOption.Split(' ')[1].Replace('%', ' '), out zoom))
                {
                    picImageViewer.Image = picImage_Zoom(picImageViewer.Image, new System.Drawing.Size(zoom, zoom));
                    picImageViewer.Refresh();
                }

            }

        }


        //this method doubles the picture's width and height
        private System.Drawing.Image picImage_Zoom(System.Drawing.Image img, System.Drawing.Size size)
        {
            //bitmap to hold the result
            int width = Convert.ToInt32(img.Width * 2);
            // A 400×300 image gives 800×600; the Bitmap constructor does the scaling and returns a
            // new image, leaving img as it was.
            int height = Convert.ToInt32(img.Height * 2);

            Bitmap bitmapresult = new Bitmap(img, width, height);
            using (Graphics gph = Graphics.FromImage(bitmapresult))
            {
                gph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            }
            return bitmapresult;
        }

        private void rotateLeft_Click(object sender, EventArgs e)
        {
            if(picImageViewer == null || picImageViewer.Image == null)
            {
                return;
            }

            try
            {
                // RotateFlip changes the image object in place and swaps width and height, so
                // Refresh is needed to repaint; Rotate270 turns the image a quarter
                // counterclockwise.
                picImageViewer.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                IsDirty = true;
                picImageViewer.Refresh();
            }
            catch (Exception err)
            {
                IsDirty = false;
                // The message box takes the application's theme before the error is shown.
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show(err.Message, "ROTATE ERROR", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }
        }

        private void rotateRight_Click(object sender, EventArgs e)
        {
            if(picImageViewer == null || picImageViewer.Image == null)
            {
                return;
            }

            try
            {
                IsDirty = true;
                // Rotate90 turns the image a quarter clockwise, in place like the left rotation.
                picImageViewer.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                picImageViewer.Refresh();
            }
            catch (Exception err)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show(err.Message, "ROTATE ERROR", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }

        }

       

    }
}
