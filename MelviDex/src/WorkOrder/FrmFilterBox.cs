/*
 * Lets the user tick any number of states in a checkbox list and hands back their ids through
 * SelectedStates once at least one is ticked. The public constructor stores the states and the
 * starting ids. The Load handler binds the list and pre-checks it. The button handler rebuilds the
 * id list from the ticks and closes the dialog with OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder {
    public partial class FrmFilterBox : RadForm {
        private readonly StateItem[] _mStates;
        public List<int> SelectedStates { get; private set; }

        public FrmFilterBox(StateItem[] pStates, int[] pCurrentlySelected) : this() {
            _mStates = pStates;
            // ToList gives the form its own list, which the click handler later replaces outright
            // rather than editing.
            SelectedStates = pCurrentlySelected.ToList();
        }

        private FrmFilterBox() {
            InitializeComponent();
        }

        private void frmFilterBox_Load(object sender, System.EventArgs e) {
            lvFilterBox.DataSource = _mStates.OrderBy(s => s.StateName);
            lvFilterBox.DisplayMember = "StateName";
            lvFilterBox.ValueMember = "StateId";

            // Items exist only after the data source is bound, so checking comes after the three
            // binding assignments; e.g. with ids 3 and 7 listed and SelectedStates holding 7, only
            // the item for 7 is ticked.
            foreach (var item in lvFilterBox.Items) {
                if (item.Value is int stateId) {
                    item.CheckState = SelectedStates.Contains(stateId) ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
                } else {
                    item.CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }
            }
        }

        private void cmdSelectAndClose_Click(object sender, System.EventArgs e) {
            SelectedStates = new List<int>();
            foreach (var item in lvFilterBox.Items) {
                if (item.CheckState == Telerik.WinControls.Enumerations.ToggleState.On && item.Value is int stateId) {
                    SelectedStates.Add(stateId);
                }
            }

            // SelectedStates has already been replaced by the empty list at this point, and
            // returning without setting DialogResult keeps the form open.
            if (SelectedStates.Count == 0) {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a state first.  Try again.", "No State Selected", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
