/*
 * Keeps a role's permission checkboxes consistent: ticking an edit box forces the matching view
 * and list boxes on and locks them, and ticking a view box does the same to its list box.
 * Unticking re-enables the partner boxes but leaves their ticks as they are. Partners are found by
 * name, by swapping the token in the changed box's name and searching the whole form. Dispose
 * releases the designer components.
 */
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using System;
using System.Windows.Forms;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintRoleDetail : QuataVo
    {
        /// <summary>
        /// The Tag must be non-null, because ToString is called on it before any check.
        /// </summary>
        private void UpdateDependantCheckboxes(MbguiCheckBox chkToSet, bool bValueToSet)
        {
            //'Enable / Disable corresponding list/view check-boxes
            if (chkToSet.Tag.ToString().Contains("EDIT"))
            {
                // For example, "chkOrderEDIT" becomes "chkOrderVIEW"; if the name holds no VIEW
                // token afterwards, the lookup is skipped.
                string sFindView = chkToSet.Name.Replace("EDIT", "VIEW");

                if (sFindView.Contains("VIEW"))
                {
                    // Searches nested containers too, and only the first control found is used.
                    Control[] ctr = Controls.Find(sFindView, true);
                    if (ctr.Length > 0)
                    {
                        MbguiCheckBox chk = ctr[0] as MbguiCheckBox;
                        if (chk != null)
                        {
                            if (bValueToSet)
                            {
                                // Forcing On and then disabling stops the user from removing view
                                // rights while edit rights are granted.
                                chk.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                                chk.Enabled = false;
                            }
                            else
                            {
                                // Only unlocks the box, so the user must untick view separately.
                                chk.Enabled = true;
                            }
                        }
                    }
                }


                // The same swap is applied to the original name, not to the VIEW result.
                sFindView = chkToSet.Name.Replace("EDIT", "LIST");

                if (sFindView.Contains("LIST"))
                {
                    Control[] ctr = Controls.Find(sFindView, true);
                    if (ctr.Length > 0)
                    {
                        MbguiCheckBox chk = ctr[0] as MbguiCheckBox;
                        if (chk != null)
                        {
                            if (bValueToSet)
                            {
                                chk.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                                chk.Enabled = false;
                            }
                            else
                            {
                                chk.Enabled = true;
                            }
                        }
                    }
                }
            }

            // This runs separately from the EDIT branch, so a Tag holding both tokens triggers
            // both.
            if (chkToSet.Tag.ToString().Contains("VIEW"))
            {
                string sFindView = chkToSet.Name.Replace("VIEW", "LIST");

                if (sFindView.Contains("LIST"))
                {
                    Control[] ctr = Controls.Find(sFindView, true);
                    if (ctr.Length > 0)
                    {
                        MbguiCheckBox chk = ctr[0] as MbguiCheckBox;
                        if (chk != null)
                        {
                            if (bValueToSet)
                            {
                                chk.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                                chk.Enabled = false;
                            }
                            else
                            {
                                chk.Enabled = true;
                            }
                        }
                    }
                }
            }
        }
        #region "Dispose"
     
        protected override void Dispose(bool disposing)
        {
            // The components are released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
