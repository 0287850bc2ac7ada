using System.Collections;
using System.Windows.Forms;

namespace RenneTro.ProcessOrganizer.LorriTia {
    public static class TableLayoutPanelExtensions {
        /// <summary>
        /// Removes a row and its controls, then shifts the rows below it up one. rowNumber must be
        /// a valid index into RowStyles, or RemoveAt throws.
        /// </summary>
        public static void RemoveRow(this TableLayoutPanel tableLayoutPanel, int rowNumber) {

            // Matches are collected first because removing items from Controls while looping over
            // it would break the enumeration.
            ArrayList controlsToRemove = new ArrayList();

            // Find all controls that live on the given row and store them in a list.
            foreach (Control ctrl in tableLayoutPanel.Controls) {
                if (tableLayoutPanel.GetRow(ctrl) == rowNumber) {
                    controlsToRemove.Add(ctrl);
                }
            }

            // Remove these controls.
            foreach (Control ctrl in controlsToRemove) {
                tableLayoutPanel.Controls.Remove(ctrl);
            }

            // Remove the actual row.
            tableLayoutPanel.RowStyles.RemoveAt(rowNumber);

            // Update all controls which are on rows after the deleted row.
            foreach (Control ctrl in tableLayoutPanel.Controls) {
                int row = tableLayoutPanel.GetRow(ctrl);
                if (row > rowNumber) {
                    tableLayoutPanel.SetRow(ctrl, row - 1);
                }
            }

            // Setting RowCount last keeps it matching RowStyles after the rows are shifted.
            tableLayoutPanel.RowCount--;
        }
    }
}
