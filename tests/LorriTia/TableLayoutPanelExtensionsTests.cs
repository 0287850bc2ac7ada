/*
 * Builds a three-by-two TableLayoutPanel of labels with one absolute row style per row, then
 * removes the middle row with the RemoveRow extension. The test checks that the row count, row
 * styles and controls all shrink, and that the last row's labels move from row 2 to row 1.
 */
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.LorriTia
{
    public class TableLayoutPanelExtensionsTests
    {
        [Fact]
        public void RemoveRowDropsItsControlsAndMovesLaterRowsUp()
        {
            var table = new TableLayoutPanel { ColumnCount = 2, RowCount = 3 };
            var labels = new Label[3, 2];
            for (var row = 0; row < 3; row++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
                for (var column = 0; column < 2; column++)
                {
                    labels[row, column] = new Label();
                    table.Controls.Add(labels[row, column], column, row);
                }
            }

            table.RemoveRow(1);

            Assert.Equal(2, table.RowCount);
            Assert.Equal(2, table.RowStyles.Count);
            Assert.Equal(4, table.Controls.Count);
            Assert.False(table.Controls.Contains(labels[1, 0]));
            Assert.False(table.Controls.Contains(labels[1, 1]));
            // Row 0 sits above the removed row, so it keeps its index.
            Assert.Equal(0, table.GetRow(labels[0, 1]));
            Assert.Equal(1, table.GetRow(labels[2, 0]));
            Assert.Equal(1, table.GetRow(labels[2, 1]));
        }
    }
}
