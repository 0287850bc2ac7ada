// Stand-in for Telerik UI for WinForms: exporting a grid's shown columns and rows to a CSV file.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Telerik.WinControls.UI.Export
{
    public enum HiddenOption
    {
        DoNotExport,
        ExportAlways,
        ExportAsHidden
    }

    public class ExportToCSV
    {
        private readonly RadGridView _grid;

        public ExportToCSV(RadGridView grid)
        {
            _grid = grid;
        }

        public HiddenOption HiddenColumnOption { get; set; } = HiddenOption.DoNotExport;
        public HiddenOption HiddenRowOption { get; set; } = HiddenOption.DoNotExport;
        /// <summary>
        /// Kept as set: RunExport writes no summary rows, where Telerik exports them as this option
        /// asks.
        /// </summary>
        public bool SummariesExportOption { get; set; }
        public string FileExtension { get; set; } = "csv";
        public Encoding Encoding { get; set; } = Encoding.UTF8;

        /// <summary>Writes a header line of column header texts, then one line of shown values per row.</summary>
        public void RunExport(string fileName)
        {
            var columns = _grid.Columns.Where(c => c.IsVisible || HiddenColumnOption != HiddenOption.DoNotExport).OrderBy(c => c.DisplayIndex).ToList();
            var lines = new StringBuilder();
            lines.AppendLine(string.Join(",", columns.Select(c => Quote(c.HeaderText))));
            foreach (var row in _grid.Rows)
            {
                if (!row.IsVisible && HiddenRowOption == HiddenOption.DoNotExport) continue;
                lines.AppendLine(string.Join(",", columns.Select(c => Quote(Convert.ToString(row.Cells[c].Value, CultureInfo.CurrentCulture)))));
            }
            File.WriteAllText(fileName, lines.ToString(), Encoding);
        }

        private static string Quote(string value)
        {
            value = value ?? "";
            return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }
    }
}
