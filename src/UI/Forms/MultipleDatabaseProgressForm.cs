using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.Properties;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Shows the progress of a script run: one row per database and the total progress. Once
    /// shown, it starts the run itself off the UI thread and closes when the run has finished.
    /// </summary>
    public class MultipleDatabaseProgressForm : Form
    {
        #region Fields

        private readonly ScriptExecutionInfo m_info;

        private bool m_isStopPressed;

        /// <summary>
        /// The row of each database, found by reference as in the result set.
        /// </summary>
        private readonly Dictionary<DeploymentDatabase, ListViewItem> m_rows = new Dictionary<DeploymentDatabase, ListViewItem>();

        private ListView lvDatabases;
        private ColumnHeader chDatabase;
        private ColumnHeader chStatus;
        private ColumnHeader chText;
        private ProgressBar pbTotal;
        private Button btnStop;

        #endregion

        /// <summary>
        /// Lists the databases of the run; compileOnly selects the parse wording of the title.
        /// </summary>
        public MultipleDatabaseProgressForm(ScriptExecutionInfo info, bool compileOnly)
        {
            InitializeComponent();

            m_info = info;
            Text = compileOnly ? GuiStrings.ParseScripts : GuiStrings.ExecuteScripts;
            chDatabase.Text = GuiStrings.Database;
            chStatus.Text = GuiStrings.Status;
            chText.Text = GuiStrings.Description;
            btnStop.Text = GuiStrings.Stop;

            foreach (ScriptExecutionResult result in info.InitializeResultSet().ResultsByDatabase)
            {
                SetRow(result.Database, result.Status, string.Empty);
            }
        }

        /// <summary>
        /// True once the user has stopped the run.
        /// </summary>
        public bool IsStopPressed => m_isStopPressed;

        /// <summary>
        /// Shows the status of one database. Raised on a worker thread.
        /// </summary>
        internal void UpdateDatabaseStatus(DeploymentDatabase db, ScriptExecutionStatus status, string text)
        {
            BeginInvoke(new Action<DeploymentDatabase, ScriptExecutionStatus, string>(SetRow), db, status, text);
        }

        /// <summary>
        /// Shows how many of all the steps are done. Raised on a worker thread.
        /// </summary>
        internal void UpdateTotalProgress(int done, int total)
        {
            BeginInvoke(new Action(() =>
            {
                pbTotal.Maximum = total;
                pbTotal.Value = done;
            }));
        }

        /// <summary>
        /// Called after the run has ended, on the thread that waited for it; closes the form.
        /// </summary>
        public void Finish()
        {
            BeginInvoke(new Action(Close));
        }

        private void SetRow(DeploymentDatabase db, ScriptExecutionStatus status, string text)
        {
            ListViewItem row;
            if (!m_rows.TryGetValue(db, out row))
            {
                row = lvDatabases.Items.Add(db.DisplayName);
                row.SubItems.Add(string.Empty);
                row.SubItems.Add(string.Empty);
                m_rows.Add(db, row);
            }

            row.SubItems[1].Text = status.ToString();
            row.SubItems[2].Text = text;
        }

        /// <summary>
        /// StartWork blocks until the run ends, so it runs on a pool thread.
        /// </summary>
        private void MultipleDatabaseProgressForm_Shown(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(state => m_info.StartWork());
        }

        /// <summary>
        /// CancelWork waits for the worker to end, so it runs on a pool thread too.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            m_isStopPressed = true;
            btnStop.Enabled = false;
            ThreadPool.QueueUserWorkItem(state => m_info.CancelWork());
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lvDatabases = new ListView();
            chDatabase = new ColumnHeader();
            chStatus = new ColumnHeader();
            chText = new ColumnHeader();
            pbTotal = new ProgressBar();
            btnStop = new Button();
            SuspendLayout();
            // 
            // lvDatabases
            // 
            lvDatabases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvDatabases.Columns.AddRange(new ColumnHeader[] { chDatabase, chStatus, chText });
            lvDatabases.FullRowSelect = true;
            lvDatabases.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvDatabases.Location = new Point(12, 12);
            lvDatabases.Name = "lvDatabases";
            lvDatabases.Size = new Size(560, 260);
            lvDatabases.TabIndex = 0;
            lvDatabases.View = View.Details;
            // 
            // chDatabase
            // 
            chDatabase.Width = 200;
            // 
            // chStatus
            // 
            chStatus.Width = 90;
            // 
            // chText
            // 
            chText.Width = 250;
            // 
            // pbTotal
            // 
            pbTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pbTotal.Location = new Point(12, 284);
            pbTotal.Name = "pbTotal";
            pbTotal.Size = new Size(460, 23);
            pbTotal.TabIndex = 1;
            // 
            // btnStop
            // 
            btnStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnStop.Location = new Point(484, 284);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(88, 23);
            btnStop.TabIndex = 2;
            btnStop.Click += btnStop_Click;
            // 
            // MultipleDatabaseProgressForm
            // 
            // The border style comes before the client size: under Mono, changing it afterwards
            // on a form without a control box keeps the outer size and cuts off the bottom.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(584, 319);
            ControlBox = false;
            Controls.Add(lvDatabases);
            Controls.Add(pbTotal);
            Controls.Add(btnStop);
            Name = "MultipleDatabaseProgressForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Shown += MultipleDatabaseProgressForm_Shown;
            ResumeLayout(false);
        }

        #endregion
    }
}
