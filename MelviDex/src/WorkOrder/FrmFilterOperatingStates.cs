/*
 * Single-choice counterpart of the checkbox filter: it shows states sorted by name and preselects
 * the one whose id was passed in. On confirm it stores the chosen item and its id, then closes
 * with OK. SelectedStateItem starts as the item matching the initial id, found with First, so that
 * id must be present in pStates.
 */
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder {
    public partial class FrmFilterOperatingStates : RadForm {
        private StateItem _mStateItem;
        private readonly StateItem[] _mStates;
        public int SelectedStateId { get; private set; }

        public StateItem SelectedStateItem { get { return _mStateItem; } }

        public FrmFilterOperatingStates(StateItem[] pStates, int pCurrentlySelected) : this() {
            _mStates = pStates;
            SelectedStateId = pCurrentlySelected;
            _mStateItem = pStates.First(s => s.StateId == pCurrentlySelected);
        }

        private FrmFilterOperatingStates() {
            InitializeComponent();
        }

        private void frmFilterBox_Load(object sender, System.EventArgs e) {
            lvFilterBox.DataSource = _mStates.OrderBy(s => s.StateName);
            lvFilterBox.DisplayMember = "StateName";
            lvFilterBox.ValueMember = "StateId";

            // Each item's value is the StateId of its bound StateItem, so comparing values with
            // SelectedStateId finds the row to highlight; if none matches, sel is null.
            var sel = lvFilterBox.Items.FirstOrDefault(s => (int) s.Value == SelectedStateId);
            lvFilterBox.SelectedItem = sel;
        }

        private void cmdSelectAndClose_Click(object sender, System.EventArgs e) {
            if (lvFilterBox.SelectedIndex == -1) {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a state first.  Try again.", "No State Selected", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            // DataBoundItem is the StateItem behind the selected row, so the stored item and the
            // stored id come from the same object.
            var state = (StateItem) lvFilterBox.Items[lvFilterBox.SelectedIndex].DataBoundItem;
            _mStateItem = state;
            SelectedStateId = state.StateId;
            DialogResult = DialogResult.OK;
        }
    }
}
