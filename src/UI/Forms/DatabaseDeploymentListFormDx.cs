using System;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Creates a new database list: its name (from the database list template) and its
    /// databases, picked with AddDatabaseFormDx.
    /// </summary>
    public class DatabaseDeploymentListFormDx : XtraForm
    {
        /// <summary>
        /// The new list
        /// </summary>
        private readonly DeploymentDatabaseList m_list = new DeploymentDatabaseList();

        private readonly TextBox txtName = new TextBox();
        private readonly ListBox lbDatabases = new ListBox();
        private readonly SimpleButton btnAddDatabases = new SimpleButton();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public DatabaseDeploymentListFormDx()
        {
            Text = GuiStrings.NewDbList;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 400);

            txtName.Text = GuiOptions.Instance.DatabaseListTemplate
                .Replace("%date%", DateTime.Today.ToString("yyyyMMdd"))
                .Replace("%time%", DateTime.Now.ToString("h-mm-ss"));
            btnAddDatabases.Text = GuiStrings.AddDbs;
            btnAddDatabases.AutoSize = true;
            btnAddDatabases.Click += btnAddDatabases_Click;
            btnOk.Text = GuiStrings.OK;
            btnOk.Click += btnOk_Click;
            btnCancel.Text = GuiStrings.Cancel;
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;

            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.ListName, Anchor = AnchorStyles.Left }, 0, 0);
            tlp.Controls.Add(txtName, 1, 0);
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.Databases, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, 1);
            tlp.Controls.Add(lbDatabases, 1, 1);
            tlp.Controls.Add(btnAddDatabases, 1, 2);
            txtName.Dock = DockStyle.Fill;
            lbDatabases.Dock = DockStyle.Fill;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tlp);
            Controls.Add(buttons);
        }

        /// <summary>
        /// The new list; its name and databases are final after OK
        /// </summary>
        public DeploymentDatabaseList List
        {
            get { return m_list; }
        }

        /// <summary>
        /// Adds the databases picked in AddDatabaseFormDx that the list does not hold yet.
        /// </summary>
        private void btnAddDatabases_Click(object sender, EventArgs e)
        {
            using (AddDatabaseFormDx dbForm = new AddDatabaseFormDx())
            {
                dbForm.ShowDialog(this);
                foreach (DeploymentDatabase db in dbForm.DatabasesList)
                {
                    if (!m_list.IsDatabaseExists(db))
                    {
                        m_list.Databases.Add(db);
                        lbDatabases.Items.Add(db.DisplayName);
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            m_list.Name = txtName.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
