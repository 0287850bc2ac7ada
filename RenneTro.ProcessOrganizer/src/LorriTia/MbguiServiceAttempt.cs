/*
 * A WinForms user control for one service attempt row: a number label, a date picker, a time box,
 * a notes box, standard-note and delete buttons, and a GPS reason list with two GPS labels. Events
 * from the child controls are passed on through this control's own public events, so the host form
 * handles clicks and edits without touching the children. Invalid date or time entries put an
 * ErrorProvider icon beside the field, and validation clears it. One theme name, read from
 * application settings, is pushed to the themed children in the constructor and again whenever
 * ThemeName is set.
 */
using System;
using System.Windows.Forms;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    /// <summary>
    /// Insert Service Attempt.
    /// </summary>
    public class MbguiServiceAttempt : UserControl
    {
        /// <summary>
        /// Service Attempt Standard Note button is clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void StandardNoteDelegate(object sender, EventArgs e);

        /// <summary>
        /// Standard Note text changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void StandardNoteChangedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Date changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DateChangedDelegate(object sender, DateChangedEventArgs e);

        /// <summary>
        /// Time changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void TimeChangedDelegate(object sender, TimeEventArgs e);

        /// <summary>
        /// Delegate event for the delete button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DeleteBtnDelegate(object sender, EventArgs e);
        public delegate void GpsReasonDelegate(object sender, EventArgs e);

        /// <summary>
        /// Raised when the GPS reason list's selected value or text changes. Both events are wired
        /// to the same handler, so one user action can raise this more than once.
        /// </summary>
        public event GpsReasonDelegate GpsReasonChanged;
        /// <summary>
        /// Ver.2.8.9.0:  Created event.
        /// </summary>
        public event DateChangedDelegate DateChanged;

        /// <summary>
        /// Ver.2.8.9.0:  Created event.
        /// </summary> 
        public event TimeChangedDelegate TimeChanged;

        /// <summary>
        /// Standard note button clicked event.
        /// </summary>
        public event StandardNoteDelegate StandardNoteClick;

        /// <summary>
        /// Standard note has changed without button click.
        /// </summary>
        /// <remarks>Stops autosave issue when merging service attempts.</remarks>
        public event StandardNoteChangedDelegate StandardNoteChanged;

        /// <summary>
        /// Delete button clicked event.
        /// </summary>
        public event DeleteBtnDelegate DeleteAttemptClick;

        /// <summary>
        /// Container that owns errProvider, so disposing it also disposes the error provider.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MbguiDateTimeUc dtpServiceAttempt;

        private System.Windows.Forms.Label lblAttemptNumber;

        private MbguiTimeBox txtTimeBox;

        private MbguiTextBox txtServiceAttemptNotes;

        private Telerik.WinControls.UI.RadButton btnStandardText;

        /// <summary>
        /// Shows the date and time error icons. Its container is this control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errProvider;

        private Telerik.WinControls.UI.RadButton btnDelete;

        private Telerik.WinControls.UI.RadLabel GpsLabel;

        /// <summary>
        /// GPS reason drop-down. The host reaches it through the read-only GPSReason property to
        /// fill it and show or hide it.
        /// </summary>
        private MbguiDropDownList GpsReason;

        private Telerik.WinControls.UI.RadLabel GpsTimeWarning;

        /// <summary>
        /// Gps reason list
        /// </summary>
        public MbguiDropDownList GPSReason
        {
            get
            {
                // Returns the live control, not a copy, so the host's changes show up on screen.
                return GpsReason;
            }
        }

        /// <summary>
        /// Gps time warning label
        /// </summary>
        public Telerik.WinControls.UI.RadLabel GPSTimeWarning
        {
            get { return GpsTimeWarning; }
        }

        /// <summary>
        /// Gps label
        /// </summary>
        public Telerik.WinControls.UI.RadLabel GPSLabel
        {
            get { return GpsLabel; }
        }

        /// <summary>
        /// Calendar date
        /// </summary>
        public DateTime? CalendarDate
        {
            // Null means no date has been entered.
            get { return dtpServiceAttempt.CalendarDate; }
            set { this.dtpServiceAttempt.CalendarDate = value; }
        }

        /// <summary>
        /// Time value text.
        /// </summary>
        public string TimeValue
        {
            // Raw text with no parsing here. The box accepts at most 8 characters, which fits a
            // value such as "04:15 PM".
            get { return this.txtTimeBox.Text; }
            set { this.txtTimeBox.Text = value; }
        }

        /// <summary>
        /// Service attempt notes.
        /// </summary>
        public string ServiceAttemptNotes
        {
            get { return this.txtServiceAttemptNotes.Text; }
            set
            {
                this.txtServiceAttemptNotes.Text = value;
            }
        }

        /// <summary>
        /// Text for attempt number label field.
        /// </summary>
        public string AttemptNumber
        {
            get
            {
                return this.lblAttemptNumber.Text;
            }
            // Defaults to "1" until the host sets the attempt's position.
            set { this.lblAttemptNumber.Text = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the settings theme is already
        /// stored when the constructor applies it below.
        /// </summary>
        private string _mThemeName = RenneTro.ProcessOrganizer.Properties.Settings.Default.AppTheme;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MbguiServiceAttempt()
        {
            // Creates every child control. All the lines that follow would throw a
            // NullReferenceException if they ran first.
            this.InitializeComponent();
            // Replaces the fixed theme names given during component setup for the date picker and
            // the GPS list.
            this.dtpServiceAttempt.ThemeName = _mThemeName;
            this.txtTimeBox.ThemeName = _mThemeName;
            this.txtServiceAttemptNotes.ThemeName = _mThemeName;
            btnDelete.ThemeName = _mThemeName;
            btnStandardText.ThemeName = _mThemeName;
            GpsLabel.ThemeName = _mThemeName;
            GpsTimeWarning.ThemeName = _mThemeName;
            // The GPS time warning starts hidden. The host can show it through GPSTimeWarning.
            GpsTimeWarning.Visible = false;
            GpsReason.ThemeName = _mThemeName;
            // Turning off auto-size keeps the delete button at its fixed 26x26 layout size instead
            // of resizing to fit its image.
            this.btnDelete.AutoSize = false;
        }


        /// <summary>
        /// Theme applied to all child controls.
        /// </summary>
        public string ThemeName
        {
            get
            {
                return this._mThemeName;
            }
            set
            {
                // Stored first so the getter and later reads return the new theme. The
                // attempt-number label is a plain Label and is not themed.
                _mThemeName = value;
                this.dtpServiceAttempt.ThemeName = _mThemeName;
                this.txtTimeBox.ThemeName = _mThemeName;
                this.txtServiceAttemptNotes.ThemeName = _mThemeName;
                this.btnDelete.ThemeName = _mThemeName;
                btnStandardText.ThemeName = _mThemeName;
                GpsLabel.ThemeName = _mThemeName;
                GpsTimeWarning.ThemeName = _mThemeName;
                GpsReason.ThemeName = _mThemeName;
            }
        }

        /// <summary>
        /// Invalid date was entered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpServiceAttempt_InvalidDateEntered(object sender, TimeEventArgs e)
        {
            // The error icon is placed only when the sender is the date control. Any other sender
            // is ignored.
            var v_sender = sender as MbguiDateTimeUc;
            if (v_sender != null)
            {
                errProvider.SetError(v_sender, "Needs a valid date.  (mm/dd/yyyy)");
            }
        }

        /// <summary>
        /// Date text box was validated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpServiceAttempt_DateTextBoxValidated(object sender, EventArgs e)
        {
            var v_sender = sender as MbguiDateTimeUc;
            if (v_sender != null)
            {
                // An empty message removes the error icon set by an invalid date.
                errProvider.SetError(v_sender, "");
            }
        }

        /// <summary>
        /// Date of the service attempt changed.
        /// </summary>
        private void dtpServiceAttempt_DateChanged(object sender, DateChangedEventArgs e)
        {
            // Passes on the inner date control as sender and does nothing when no one has
            // subscribed.
            DateChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Time of the service attempt changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTimeBox_TimeChanged(object sender, TimeEventArgs e)
        {
            // Builds new event arguments from the box's current text instead of forwarding e, so
            // subscribers always get the displayed value.
            if (this.TimeChanged != null)
            {
                var v_EventArgs = new TimeEventArgs();
                v_EventArgs.ETime = this.txtTimeBox.Text;
                // The sender is the inner time box, not this control.
                this.TimeChanged(sender, v_EventArgs);
            }
        }

        /// <summary>
        /// Invalid time was entered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ETime is time entered in the time box.</param>
        private void txtTimeBox_InvalidTimeEntered(object sender, TimeEventArgs e)
        {
            // Only a time box sender gets the error icon.
            var v_sender = sender as MbguiTimeBox;
            if (v_sender != null)
            {
                errProvider.SetError(v_sender, "Needs a valid time.  hh:mm am/pm");
            }
        }

        /// <summary>
        /// Time box was validated after leaving time entry.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTimeBox_Validated(object sender, EventArgs e)
        {
            var v_sender = sender as MbguiTimeBox;
            if (v_sender != null)
            {
                // Clears the error set by an invalid time once the box passes validation.
                errProvider.SetError(v_sender, "");
            }
        }

        /// <summary>
        /// Standard service attempt notes clicked.
        /// </summary>
        private void btnStandardText_Click(object sender, EventArgs e)
        {
            // Passes the button click to the host, which is expected to supply the standard note
            // text.
            StandardNoteClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Standard note changed without clicking standard note button.
        /// </summary>
        private void txtServiceAttemptNotes_TextChanged(object sender, EventArgs e)
        {
            // Raised on every text change of the notes box, separately from the standard note
            // button click.
            StandardNoteChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Delete button of service attempt was clicked.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Passes the delete request to the host. This control does not remove itself.
            DeleteAttemptClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Gps reason list value changed.
        /// </summary>
        private void ddlReason_SelectedValueChanged(object sender, EventArgs e)
        {
            // Handles both SelectedValueChanged and TextChanged of the GPS list.
            GpsReasonChanged?.Invoke(sender, e);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by the base control through its Controls collection.
            // Only the components container needs disposing here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtpServiceAttempt = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.lblAttemptNumber = new System.Windows.Forms.Label();
            this.txtTimeBox = new RenneTro.ProcessOrganizer.LorriTia.MbguiTimeBox();
            this.txtServiceAttemptNotes = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.btnStandardText = new Telerik.WinControls.UI.RadButton();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.GpsLabel = new Telerik.WinControls.UI.RadLabel();
            this.GpsReason = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.GpsTimeWarning = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceAttemptNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStandardText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpsReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpsTimeWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpServiceAttempt
            // 
            this.dtpServiceAttempt.CalendarDate = null;
            this.dtpServiceAttempt.Location = new System.Drawing.Point(21, 0);
            this.dtpServiceAttempt.Margin = new System.Windows.Forms.Padding(0);
            this.dtpServiceAttempt.Name = "dtpServiceAttempt";
            this.dtpServiceAttempt.Size = new System.Drawing.Size(105, 20);
            this.dtpServiceAttempt.TabIndex = 0;
            this.dtpServiceAttempt.ThemeName = "Telerik.WinControls.UI.RadTextBox";
            this.dtpServiceAttempt.DateChanged += new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc.DateChangedEventHandler(this.dtpServiceAttempt_DateChanged);
            this.dtpServiceAttempt.InvalidDateEntered += new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc.InvalidDateEnteredDelegate(this.dtpServiceAttempt_InvalidDateEntered);
            this.dtpServiceAttempt.DateTextBoxValidated += new System.EventHandler(this.dtpServiceAttempt_DateTextBoxValidated);
            // 
            // lblAttemptNumber
            // 
            this.lblAttemptNumber.AutoSize = true;
            this.lblAttemptNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttemptNumber.Location = new System.Drawing.Point(0, 4);
            this.lblAttemptNumber.Name = "lblAttemptNumber";
            this.lblAttemptNumber.Size = new System.Drawing.Size(14, 13);
            this.lblAttemptNumber.TabIndex = 1;
            this.lblAttemptNumber.Text = "1";
            // 
            // txtTimeBox
            // 
            this.txtTimeBox.Location = new System.Drawing.Point(21, 24);
            this.txtTimeBox.MaxLength = 8;
            this.txtTimeBox.Name = "txtTimeBox";
            this.txtTimeBox.NullText = "hh:mm am/pm";
            // 
            // 
            // 
            this.txtTimeBox.RootElement.UseDefaultDisabledPaint = false;
            this.txtTimeBox.Size = new System.Drawing.Size(102, 20);
            this.txtTimeBox.TabIndex = 1;
            this.txtTimeBox.InvalidTimeEntered += new RenneTro.ProcessOrganizer.LorriTia.MbguiTimeBox.InvalidTimeEnteredDelegate(this.txtTimeBox_InvalidTimeEntered);
            this.txtTimeBox.TimeChanged += new RenneTro.ProcessOrganizer.LorriTia.MbguiTimeBox.TimeChangedEventHandler(this.txtTimeBox_TimeChanged);
            this.txtTimeBox.Validated += new System.EventHandler(this.txtTimeBox_Validated);
            // 
            // txtServiceAttemptNotes
            // 
            this.txtServiceAttemptNotes.AcceptsReturn = true;
            this.txtServiceAttemptNotes.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.txtServiceAttemptNotes.AutoScroll = true;
            this.txtServiceAttemptNotes.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtServiceAttemptNotes.Location = new System.Drawing.Point(129, 0);
            this.txtServiceAttemptNotes.Multiline = true;
            this.txtServiceAttemptNotes.Name = "txtServiceAttemptNotes";
            // 
            // 
            // 
            this.txtServiceAttemptNotes.RootElement.UseDefaultDisabledPaint = false;
            this.txtServiceAttemptNotes.Size = new System.Drawing.Size(396, 58);
            this.txtServiceAttemptNotes.TabIndex = 2;
            this.txtServiceAttemptNotes.TextChanged += new System.EventHandler(this.txtServiceAttemptNotes_TextChanged);
            // 
            // btnStandardText
            // 
            this.btnStandardText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.btnStandardText.Image = global::RenneTro.ProcessOrganizer.Properties.Resources.Edit16x16;
            this.btnStandardText.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStandardText.Location = new System.Drawing.Point(531, 3);
            this.btnStandardText.Name = "btnStandardText";
            this.btnStandardText.Size = new System.Drawing.Size(26, 26);
            this.btnStandardText.TabIndex = 3;
            this.btnStandardText.Click += new System.EventHandler(this.btnStandardText_Click);
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.btnDelete.Image = global::RenneTro.ProcessOrganizer.Properties.Resources.Delete;
            this.btnDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Location = new System.Drawing.Point(531, 33);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(26, 26);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // GpsLabel
            // 
            this.GpsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.GpsLabel.AutoSize = false;
            this.GpsLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.GpsLabel.Location = new System.Drawing.Point(0, 61);
            this.GpsLabel.Name = "GpsLabel";
            this.GpsLabel.Size = new System.Drawing.Size(113, 19);
            this.GpsLabel.TabIndex = 5;
            this.GpsLabel.Text = "GPS OUT OF RANGE";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.GpsLabel.GetChildAt(0).GetChildAt(0))).GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            // 
            // GpsReason
            // 
            this.GpsReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.GpsReason.AutoSize = false;
            this.GpsReason.LimitToText = false;
            this.GpsReason.Location = new System.Drawing.Point(129, 61);
            this.GpsReason.Name = "GpsReason";
            // 
            // 
            // 
            this.GpsReason.RootElement.UseDefaultDisabledPaint = false;
            this.GpsReason.Size = new System.Drawing.Size(396, 20);
            this.GpsReason.TabIndex = 6;
            this.GpsReason.ThemeName = "Windows7";
            this.GpsReason.SelectedValueChanged += new System.EventHandler(this.ddlReason_SelectedValueChanged);
            this.GpsReason.TextChanged += new System.EventHandler(this.ddlReason_SelectedValueChanged);
            // 
            // GpsTimeWarning
            // 
            this.GpsTimeWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GpsTimeWarning.ForeColor = System.Drawing.Color.Red;
            this.GpsTimeWarning.Location = new System.Drawing.Point(3, 45);
            this.GpsTimeWarning.Name = "GpsTimeWarning";
            this.GpsTimeWarning.Size = new System.Drawing.Size(114, 16);
            this.GpsTimeWarning.TabIndex = 7;
            this.GpsTimeWarning.Text = "*12/12/31 04:15 PM*";
            this.GpsTimeWarning.ThemeName = "Windows7";
            // 
            // MbguiServiceAttempt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GpsTimeWarning);
            this.Controls.Add(this.GpsReason);
            this.Controls.Add(this.GpsLabel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnStandardText);
            this.Controls.Add(this.txtServiceAttemptNotes);
            this.Controls.Add(this.txtTimeBox);
            this.Controls.Add(this.lblAttemptNumber);
            this.Controls.Add(this.dtpServiceAttempt);
            this.DoubleBuffered = true;
            this.Name = "MbguiServiceAttempt";
            this.Size = new System.Drawing.Size(560, 83);
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceAttemptNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStandardText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpsReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpsTimeWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
