using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;

namespace SelsaRen.Propagate.UI.Controls
{
    /// <summary>
    /// Results panel of the main window: the tree of the last run's results on the left, the
    /// totals and the description of the selected result on the right.
    /// </summary>
    public class ScriptExecutionStatistics : UserControl
    {
        #region Fields

        /// <summary>
        /// Results of the last run, or null when there are none.
        /// </summary>
        private ScriptExecutionResultSet m_results;

        /// <summary>
        /// True while the tree is grouped by script; by database is the default view.
        /// </summary>
        private bool m_byScripts;

        private SplitContainer scResults;
        private TreeView tvResults;
        private Label lblSummary;
        private TextBox txtDescription;

        #endregion

        public ScriptExecutionStatistics()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Empties the panel.
        /// </summary>
        public void Clear()
        {
            m_results = null;
            tvResults.Nodes.Clear();
            lblSummary.Text = string.Empty;
            txtDescription.Text = string.Empty;
        }

        /// <summary>
        /// Shows the results of a run in the current view.
        /// </summary>
        public void FillResults(ScriptExecutionResultSet results)
        {
            m_results = results;
            m_results.CalculateStatistics();
            lblSummary.Text = GetSummary(results);
            txtDescription.Text = string.Empty;
            FillTree(tvResults, m_byScripts ? results.ResultsByScript : results.ResultsByDatabase, m_byScripts);
        }

        public void ViewByDatabases()
        {
            m_byScripts = false;
            if (m_results != null)
            {
                FillResults(m_results);
            }
        }

        /// <summary>
        /// Groups the tree by script. Returns false, leaving the view as it is, while there are no
        /// results to show.
        /// </summary>
        public bool ViewByScripts()
        {
            if (m_results == null)
            {
                return false;
            }

            m_byScripts = true;
            FillResults(m_results);
            return true;
        }

        /// <summary>
        /// Puts the splitter in the middle. It is set from here and on resize, not in the designer
        /// code, because under Mono a distance set before the final size is rescaled is lost.
        /// </summary>
        public void ResetSplitContainerPosition()
        {
            if (scResults.Width > scResults.SplitterWidth * 2)
            {
                scResults.SplitterDistance = scResults.Width / 2;
            }
        }

        /// <summary>
        /// The totals line: start time and the succeeded, failed and skipped counts.
        /// Call CalculateStatistics first.
        /// </summary>
        internal static string GetSummary(ScriptExecutionResultSet results)
        {
            return string.Format(GuiStrings.ResultsSummary, results.StartTime, results.TotalSucceeded,
                results.TotalFailed, results.TotalSkipped);
        }

        /// <summary>
        /// Fills a tree with group nodes (database or script) and their per-script or per-database
        /// results; each node's Tag is its ScriptExecutionResult. Call CalculateStatistics first.
        /// </summary>
        internal static void FillTree(TreeView tree, List<ScriptExecutionResult> groups, bool byScripts)
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (ScriptExecutionResult group in groups)
            {
                TreeNode groupNode = tree.Nodes.Add(string.Format(GuiStrings.ResultCounts, GetName(group, byScripts),
                    group.CountSucceeded, group.CountFailed, group.CountSkipped));
                groupNode.Tag = group;

                foreach (ScriptExecutionResult child in group.ChildResults)
                {
                    groupNode.Nodes.Add(GetName(child, !byScripts) + " - " + child.Status).Tag = child;
                }
            }

            tree.ExpandAll();
            tree.EndUpdate();
        }

        /// <summary>
        /// The script's file name or the database's display name. The file name is cut at either
        /// slash, because the paths are written with backslashes also where '/' is the separator.
        /// </summary>
        internal static string GetName(ScriptExecutionResult result, bool script)
        {
            if (!script)
            {
                return result.Database.DisplayName;
            }

            return result.ScriptFileName.Substring(result.ScriptFileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        private void tvResults_AfterSelect(object sender, TreeViewEventArgs e)
        {
            txtDescription.Text = ((ScriptExecutionResult)e.Node.Tag).Description;
        }

        private void scResults_SizeChanged(object sender, EventArgs e)
        {
            ResetSplitContainerPosition();
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            scResults = new SplitContainer();
            tvResults = new TreeView();
            lblSummary = new Label();
            txtDescription = new TextBox();
            ((System.ComponentModel.ISupportInitialize)scResults).BeginInit();
            scResults.Panel1.SuspendLayout();
            scResults.Panel2.SuspendLayout();
            scResults.SuspendLayout();
            SuspendLayout();
            // 
            // scResults
            // 
            scResults.Dock = DockStyle.Fill;
            scResults.Name = "scResults";
            scResults.Panel1.Controls.Add(tvResults);
            scResults.Panel1MinSize = 0;
            scResults.Panel2.Controls.Add(txtDescription);
            scResults.Panel2.Controls.Add(lblSummary);
            scResults.Panel2MinSize = 0;
            scResults.Size = new Size(600, 250);
            scResults.TabIndex = 0;
            scResults.SizeChanged += scResults_SizeChanged;
            // 
            // tvResults
            // 
            tvResults.Dock = DockStyle.Fill;
            tvResults.HideSelection = false;
            tvResults.Name = "tvResults";
            tvResults.TabIndex = 0;
            tvResults.AfterSelect += tvResults_AfterSelect;
            // 
            // lblSummary
            // 
            lblSummary.Dock = DockStyle.Top;
            lblSummary.Name = "lblSummary";
            lblSummary.Padding = new Padding(3);
            lblSummary.Size = new Size(300, 24);
            lblSummary.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            txtDescription.Dock = DockStyle.Fill;
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.ReadOnly = true;
            txtDescription.ScrollBars = ScrollBars.Both;
            txtDescription.TabIndex = 1;
            txtDescription.WordWrap = false;
            // 
            // ScriptExecutionStatistics
            // 
            Controls.Add(scResults);
            Name = "ScriptExecutionStatistics";
            Size = new Size(600, 250);
            scResults.Panel1.ResumeLayout(false);
            scResults.Panel2.ResumeLayout(false);
            scResults.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scResults).EndInit();
            scResults.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
