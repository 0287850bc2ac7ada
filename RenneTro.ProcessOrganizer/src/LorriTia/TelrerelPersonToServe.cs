/*
 * Builds one row for a person to serve, made of a name box, an id box, witness and defendant radio
 * buttons and an action button whose image follows the Action value. Text changes and button
 * clicks on the child controls are passed on as this control's own events, with the child control
 * as sender. The radio buttons raise their events only when one turns on, wrapping the toggle
 * arguments in PtsEventArgs. A theme name taken from application settings is applied to all five
 * child controls at construction, and setting ThemeName applies a new one the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizer.Properties;
 
namespace RenneTro.ProcessOrganizer.LorriTia
{

    public partial class MbguiPersonToServe : UserControl
    {
        public delegate void ActionBtnDelegate(object sender, EventArgs e);
        public delegate void PtsClientIdChangedDelegate(object sender, EventArgs e);
        public delegate void PtsDefendantDelegate(object sender, PtsEventArgs e);
        public delegate void PtsNameChangedDelegate(object sender, EventArgs e);
        public delegate void PtsWitnessDelegate(object sender, PtsEventArgs e);

        public event PtsNameChangedDelegate PtsNameChanged;
        public event PtsClientIdChangedDelegate PtsClientIdChanged;
        public event ActionBtnDelegate ActionAttemptClick;
        public event PtsWitnessDelegate PtsIsWitness;
        public event PtsDefendantDelegate PtsIsDefendant;

        //property to set current value in class and to set the appropriate image on the button depending on action
        public string Action
        {
            get
            {
                return _mAction;
            }
            set
            {
                // The match ignores case under the current culture, so "insert" counts too and is
                // stored as given; a null value throws here because Equals is called on it.
                if (value.Equals("INSERT", StringComparison.CurrentCultureIgnoreCase))
                {
                    _mAction = value;

                    //change btnAction image to Insert
                    btnAction.Image = Resources.Insert;
                }
                else if (value.Equals("DELETE", StringComparison.CurrentCultureIgnoreCase))
                {
                    _mAction = value;

                    //change btnAction image to Delete
                    btnAction.Image = Resources.Delete;
                }
                else
                {
                    // Other strings are not stored, so setting "UPDATE" makes Action return
                    // "Invalid Action" and leaves the button with no image.
                    _mAction = "Invalid Action";

                    //clear btnAction image
                    btnAction.Image = null;
                }
            }
        }

        //property to set the Person To Serve Name in the control
        public string PersonToServe
        {
            get { return txtPTSName.Text; }
            // Setting this raises the text box's TextChanged and so PtsNameChanged.
            set { txtPTSName.Text = value; }
        }


        public string ClientPtsId
        {
            get { return txtPTSId.Text; }
            set { txtPTSId.Text = value; }
        }

        public bool IsWitness
        {
            // Reads only the witness button, so false does not by itself mean the defendant button
            // is on.
            get 
            {
                if (rbWitness.ToggleState == ToggleState.On)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsDefendant
        {
            get
            {
                if (rbDefendant.ToggleState == ToggleState.On)
                {
                    return true;
                }

                return false;
            }
        }

        public string RoleOfPersonToServe
        {
            // Anything other than witness being on is reported as DEFENDANT, including when
            // neither button is on.
            get
            {   
                if (rbWitness.ToggleState == ToggleState.On)
                {
                    return "WITNESS";
                }

                return "DEFENDANT";
            }

            set
            {
                // Any value other than WITNESS, in any case, selects the defendant button; turning
                // a button on raises its ToggleStateChanged, so PtsIsWitness or PtsIsDefendant
                // fires if subscribed.
                if (value.Equals("WITNESS", StringComparison.CurrentCultureIgnoreCase))
                {
                    rbWitness.ToggleState = ToggleState.On;
                }
                else
                {
                    rbDefendant.ToggleState = ToggleState.On;
                }
            }
        }


        #region Fields

            // Variables for Form Theme
            private string _mThemeName = Settings.Default.AppTheme;
            /// <summary>
            /// Returned by Action until the setter is used; this initial value does not change the
            /// button image.
            /// </summary>
            private string _mAction = "INSERT";

        #endregion

        #region Constructors

            public MbguiPersonToServe()
            {
                // Must run first, since it creates the child controls themed below.
                InitializeComponent();

                // Initialize Form Theme
                txtPTSName.ThemeName = _mThemeName;
                txtPTSId.ThemeName = _mThemeName;
                btnAction.ThemeName = _mThemeName;
                rbDefendant.ThemeName = _mThemeName;
                rbWitness.ThemeName = _mThemeName;
            }

        #endregion


        #region Methods

            /******************************
            * ThemeName - Set Form Theme
            *******************************/
            public string ThemeName
            {
                get { return _mThemeName; }
                set
                {
                    _mThemeName = value;
                    // The error provider is not themed; only the five visible child controls are.
                    txtPTSName.ThemeName = _mThemeName;
                    txtPTSId.ThemeName = _mThemeName;
                    btnAction.ThemeName = _mThemeName;
                    rbDefendant.ThemeName = _mThemeName;
                    rbWitness.ThemeName = _mThemeName;
                }
            }


            private void txtPTSName_TextChanged(object sender, EventArgs e)
            {
                // The sender is the name text box, not this control.
                PtsNameChanged?.Invoke(sender, e);
            }

            private void btnAction_Click(object sender, EventArgs e)
            {
                ActionAttemptClick?.Invoke( sender, e);
            }

            private void txtPTSId_TextChanged(object sender, EventArgs e)
            {
                PtsClientIdChanged?.Invoke(sender, e);
            }

            private void rbWitness_ToggleStateChanged(object sender, StateChangedEventArgs args)
            {
                // Only the change to On is reported, so turning the button off raises nothing, and
                // no args are built when nobody is listening.
                if (args.ToggleState == ToggleState.On && PtsIsWitness != null)
                {
                    var wargs = new PtsEventArgs
                    {
                        StateArgs = args
                    };

                    PtsIsWitness(sender, wargs);
                }
            }

            private void rbDefendant_ToggleStateChanged(object sender, StateChangedEventArgs args)
            {
                // Same rule as the witness handler: only the change to On is reported.
                if (args.ToggleState == ToggleState.On && PtsIsDefendant != null)
                {
                    var dargs = new PtsEventArgs
                    {
                        StateArgs = args
                    };

                    PtsIsDefendant(sender, dargs);
                }
            }
        #endregion

    }
}
