/*
 * Builds the results window from one result set: the constructor computes statistics, fills the
 * summary label and the two trees, and either tree's selection fills the description box and one
 * grid tab per returned row set. All three export buttons share one click handler, which reads the
 * ExportType from the button's Tag, calls Export and reports either the written path or the
 * exception message. Export takes its rows from GetExportRows and writes them as tab-separated
 * text, quoted CSV or SpreadsheetML, choosing the file name from the option template of that type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Controls;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// File formats the results can be exported to.
    /// </summary>
    internal enum ExportType
    {
        /// <summary>
        /// These values are stored in the export buttons' Tag and cast back in btnExport_Click.
        /// </summary>
        Text,
        Csv,
        Excel
    }

    /// <summary>
    /// Modal summary of a run: the results by database and by script, the totals, the rows a
    /// script returned, and export of the results to text, CSV and Excel files.
    /// </summary>
    internal class ResultsForm : Form
    {
        #region Fields

        private readonly ScriptExecutionResultSet m_results;

        private Label lblSummary;
        private TabControl tcViews;
        private TabPage tpByDatabases;
        private TabPage tpByScripts;
        private TreeView tvByDatabases;
        private TreeView tvByScripts;
        private Splitter splitter;
        private Panel pnlDetails;
        private TextBox txtDescription;
        private TabControl tcData;
        private FlowLayoutPanel pnlButtons;
        private Button btnClose;
        private Button btnExportExcel;
        private Button btnExportCsv;
        private Button btnExportText;

        #endregion

        /// <summary>
        /// compileOnly selects the parse wording of the title.
        /// </summary>
        internal ResultsForm(ScriptExecutionResultSet results, bool compileOnly)
        {
            InitializeComponent();

            m_results = results;
            // Statistics are computed once, before the summary label and the trees read the result
            // set.
            m_results.CalculateStatistics();

            Text = compileOnly ? GuiStrings.ParseResults : GuiStrings.ExecutionResults;
            tpByDatabases.Text = GuiStrings.ByDatabases;
            tpByScripts.Text = GuiStrings.ByScripts;
            btnExportText.Text = GuiStrings.ExportText;
            btnExportCsv.Text = GuiStrings.ExportCsv;
            btnExportExcel.Text = GuiStrings.ExportExcel;
            btnClose.Text = GuiStrings.Close;

            lblSummary.Text = ScriptExecutionStatistics.GetSummary(results);
            ScriptExecutionStatistics.FillTree(tvByDatabases, results.ResultsByDatabase, false);
            ScriptExecutionStatistics.FillTree(tvByScripts, results.ResultsByScript, true);
        }

        #region Methods

        /// <summary>
        /// Writes the results (one row per database and script) to a file in the default export
        /// folder, named by the option template of the type, and returns the file's path.
        /// </summary>
        internal string Export(ExportType type)
        {
            // The type picks both the template and the extension; any value other than Text or Csv
            // falls through to Excel.
            string template = type == ExportType.Text ? GuiOptions.Instance.TextTemplate :
                type == ExportType.Csv ? GuiOptions.Instance.CSVTemplate : GuiOptions.Instance.ExcelTemplate;
            string extension = type == ExportType.Text ? ".txt" : type == ExportType.Csv ? ".csv" : ".xls";

            // The placeholders become digits such as year, month and day for %date% and
            // hours-minutes-seconds with hyphens for %time%, which keeps colons out of the file
            // name.
            template = template.Replace("%date%", DateTime.Today.ToString("yyyyMMdd"));
            template = template.Replace("%time%", DateTime.Now.ToString("HH-mm-ss"));

            // CreateDirectory does nothing when the folder exists, so the first export also works;
            // two exports of one type in the same second get the same name and the later one
            // overwrites the file.
            Directory.CreateDirectory(GuiOptions.Instance.DefaultExportLocation);
            string path = Path.Combine(GuiOptions.Instance.DefaultExportLocation, template + extension);

            List<string[]> rows = GetExportRows();
            if (type == ExportType.Text)
            {
                // The text file has the summary line, a blank line, then every row joined with
                // tabs.
                File.WriteAllLines(path, new[] { lblSummary.Text, string.Empty }
                    .Concat(rows.Select(row => string.Join("\t", row))), Encoding.UTF8);
            }
            else if (type == ExportType.Csv)
            {
                // Every cell is quoted and inner quotes doubled, so a cell `say "hi"` is written
                // as `"say ""hi"""` and commas stay inside their field.
                File.WriteAllLines(path, rows.Select(row =>
                    string.Join(",", row.Select(cell => "\"" + cell.Replace("\"", "\"\"") + "\""))), Encoding.UTF8);
            }
            else
            {
                // SpreadsheetML 2003, which Excel opens as a workbook.
                XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                // One worksheet named after GuiStrings.Results holds one Row per export row, and
                // every cell has type String, so the header and the status keep their text as is.
                new XDocument(
                    new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                    new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss),
                        new XElement(ss + "Worksheet", new XAttribute(ss + "Name", GuiStrings.Results),
                            new XElement(ss + "Table", rows.Select(row => new XElement(ss + "Row",
                                row.Select(cell => new XElement(ss + "Cell",
                                    new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), cell))))))))).Save(path);
            }

            // The path is returned so the caller can show where the file went.
            return path;
        }

        /// <summary>
        /// A header row, then database, script, status and description of every result.
        /// </summary>
        private List<string[]> GetExportRows()
        {
            // The header row comes first, so it is the first line of the CSV and the first row of
            // the sheet.
            var rows = new List<string[]>
            {
                new[] { GuiStrings.Database, GuiStrings.Script, GuiStrings.Status, GuiStrings.Description }
            };

            // Only the child results of each database entry become rows; for two databases with
            // three scripts each this gives one header and six data rows.
            foreach (ScriptExecutionResult databaseResult in m_results.ResultsByDatabase)
            {
                foreach (ScriptExecutionResult result in databaseResult.ChildResults)
                {
                    // A null description becomes empty because the CSV writer calls Replace on
                    // every cell.
                    rows.Add(new[] { result.Database.DisplayName, result.ScriptFileName, result.Status.ToString(),
                        result.Description ?? string.Empty });
                }
            }

            return rows;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Each export button carries its ExportType in Tag, set in InitializeComponent.
                string path = Export((ExportType)((Button)sender).Tag);
                MetroMessage.Info(this, string.Format(GuiStrings.ResultsExported, path));
            }
            catch (Exception ex)
            {
                // Any failure, such as a folder that cannot be created or a locked file, is shown
                // as a warning and the form stays open.
                MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Shows the description of the selected result and, one tab each, the row sets it
        /// returned.
        /// </summary>
        private void tvResults_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both trees share this handler, and each node's Tag must be a ScriptExecutionResult
            // for the cast to hold.
            var result = (ScriptExecutionResult)e.Node.Tag;
            txtDescription.Text = result.Description;
            // Old tabs are cleared so each selection shows only its own row sets.
            tcData.TabPages.Clear();

            foreach (ScriptExecutionResultData data in result.ResultData)
            {
                var grid = new DataGridView
                {
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    Dock = DockStyle.Fill,
                    ReadOnly = true
                };

                foreach (object column in data.Columns)
                {
                    // Convert.ToString gives an empty header for a null column object.
                    grid.Columns.Add(string.Empty, Convert.ToString(column));
                }

                foreach (ScriptExecutionResultData.Row row in data.Rows)
                {
                    grid.Rows.Add(row.Data.ToArray());
                }

                // Count is read before the tab is added, so the first row set is numbered 1 and
                // the second 2.
                var page = new TabPage(string.Format(GuiStrings.ResultSet, tcData.TabPages.Count + 1));
                page.Controls.Add(grid);
                tcData.TabPages.Add(page);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Docked controls lay out from the last added: lblSummary takes the top, pnlButtons the
        /// bottom, tcViews the left, the splitter sits beside it and pnlDetails fills the rest;
        /// btnClose doubles as CancelButton, so Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            lblSummary = new Label();
            tcViews = new TabControl();
            tpByDatabases = new TabPage();
            tpByScripts = new TabPage();
            tvByDatabases = new TreeView();
            tvByScripts = new TreeView();
            splitter = new Splitter();
            pnlDetails = new Panel();
            txtDescription = new TextBox();
            tcData = new TabControl();
            pnlButtons = new FlowLayoutPanel();
            btnClose = new Button();
            btnExportExcel = new Button();
            btnExportCsv = new Button();
            btnExportText = new Button();
            tcViews.SuspendLayout();
            tpByDatabases.SuspendLayout();
            tpByScripts.SuspendLayout();
            pnlDetails.SuspendLayout();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // lblSummary
            // 
            lblSummary.Dock = DockStyle.Top;
            lblSummary.Name = "lblSummary";
            lblSummary.Padding = new Padding(6, 0, 0, 0);
            lblSummary.Size = new Size(800, 28);
            lblSummary.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tcViews
            // 
            tcViews.Controls.Add(tpByDatabases);
            tcViews.Controls.Add(tpByScripts);
            tcViews.Dock = DockStyle.Left;
            tcViews.Name = "tcViews";
            tcViews.Size = new Size(340, 432);
            tcViews.TabIndex = 0;
            // 
            // tpByDatabases
            // 
            tpByDatabases.Controls.Add(tvByDatabases);
            tpByDatabases.Name = "tpByDatabases";
            // 
            // tpByScripts
            // 
            tpByScripts.Controls.Add(tvByScripts);
            tpByScripts.Name = "tpByScripts";
            // 
            // tvByDatabases
            // 
            tvByDatabases.Dock = DockStyle.Fill;
            tvByDatabases.HideSelection = false;
            tvByDatabases.Name = "tvByDatabases";
            tvByDatabases.AfterSelect += tvResults_AfterSelect;
            // 
            // tvByScripts
            // 
            tvByScripts.Dock = DockStyle.Fill;
            tvByScripts.HideSelection = false;
            tvByScripts.Name = "tvByScripts";
            tvByScripts.AfterSelect += tvResults_AfterSelect;
            // 
            // splitter
            // 
            splitter.Name = "splitter";
            splitter.Dock = DockStyle.Left;
            // 
            // pnlDetails
            // 
            pnlDetails.Controls.Add(tcData);
            pnlDetails.Controls.Add(txtDescription);
            pnlDetails.Dock = DockStyle.Fill;
            pnlDetails.Name = "pnlDetails";
            // 
            // txtDescription
            // 
            txtDescription.Dock = DockStyle.Top;
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.ReadOnly = true;
            txtDescription.ScrollBars = ScrollBars.Both;
            txtDescription.Size = new Size(450, 100);
            txtDescription.TabIndex = 1;
            txtDescription.WordWrap = false;
            // 
            // tcData
            // 
            tcData.Dock = DockStyle.Fill;
            tcData.Name = "tcData";
            tcData.TabIndex = 2;
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(btnClose);
            pnlButtons.Controls.Add(btnExportExcel);
            pnlButtons.Controls.Add(btnExportCsv);
            pnlButtons.Controls.Add(btnExportText);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Size = new Size(800, 40);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(100, 25);
            btnClose.TabIndex = 6;
            // 
            // btnExportExcel
            // 
            btnExportExcel.Name = "btnExportExcel";
            btnExportExcel.Size = new Size(120, 25);
            btnExportExcel.TabIndex = 5;
            btnExportExcel.Tag = ExportType.Excel;
            btnExportExcel.Click += btnExport_Click;
            // 
            // btnExportCsv
            // 
            btnExportCsv.Name = "btnExportCsv";
            btnExportCsv.Size = new Size(120, 25);
            btnExportCsv.TabIndex = 4;
            btnExportCsv.Tag = ExportType.Csv;
            btnExportCsv.Click += btnExport_Click;
            // 
            // btnExportText
            // 
            btnExportText.Name = "btnExportText";
            btnExportText.Size = new Size(120, 25);
            btnExportText.TabIndex = 3;
            btnExportText.Tag = ExportType.Text;
            btnExportText.Click += btnExport_Click;
            // 
            // ResultsForm
            // 
            CancelButton = btnClose;
            ClientSize = new Size(800, 500);
            Controls.Add(pnlDetails);
            Controls.Add(splitter);
            Controls.Add(tcViews);
            Controls.Add(pnlButtons);
            Controls.Add(lblSummary);
            MinimizeBox = false;
            Name = "ResultsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            tcViews.ResumeLayout(false);
            tpByDatabases.ResumeLayout(false);
            tpByScripts.ResumeLayout(false);
            pnlDetails.ResumeLayout(false);
            pnlDetails.PerformLayout();
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
