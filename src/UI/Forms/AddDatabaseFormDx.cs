using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Picks databases on a server: the user names the server and the authentication, connects,
    /// and checks the databases to add. Known servers come from GuiOptions.Instance.ServerList.
    /// </summary>
    public class AddDatabaseFormDx : XtraForm
    {
        /// <summary>
        /// Databases chosen with OK; empty after Cancel
        /// </summary>
        private readonly List<DeploymentDatabase> m_databases = new List<DeploymentDatabase>();

        /// <summary>
        /// Known servers, in the order of the server combo
        /// </summary>
        private readonly List<MsSQLConnectionInfo> m_servers = new List<MsSQLConnectionInfo>();

        /// <summary>
        /// Settings of the last successful connection; the listed databases are on that server
        /// </summary>
        private MsSQLConnectionInfo m_connectionInfo;

        private readonly ComboBox cbServer = new ComboBox();
        private readonly RadioGroup rgAuthentication = new RadioGroup();
        private readonly TextBox txtLogin = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly SimpleButton btnConnect = new SimpleButton();
        private readonly CheckedListBox clbDatabases = new CheckedListBox();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public AddDatabaseFormDx()
        {
            Text = GuiStrings.AddDbs;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(460, 520);

            rgAuthentication.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(null, GuiStrings.WindowsAuthentication),
                new RadioGroupItem(null, GuiStrings.SqlServerAuthentication)});
            rgAuthentication.SelectedIndexChanged += rgAuthentication_SelectedIndexChanged;
            rgAuthentication.SelectedIndex = 0;
            rgAuthentication_SelectedIndexChanged(rgAuthentication, EventArgs.Empty);
            rgAuthentication.Height = 50;
            txtPassword.UseSystemPasswordChar = true;
            cbServer.SelectedIndexChanged += cbServer_SelectedIndexChanged;
            clbDatabases.CheckOnClick = true;
            btnConnect.Text = GuiStrings.Connect;
            btnConnect.Click += btnConnect_Click;
            btnOk.Text = GuiStrings.OK;
            btnOk.Click += btnOk_Click;
            btnCancel.Text = GuiStrings.Cancel;
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;

            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 6 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int i = 0; i < 5; i++)
            {
                tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.Server, Anchor = AnchorStyles.Left }, 0, 0);
            tlp.Controls.Add(cbServer, 1, 0);
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.Authentication, Anchor = AnchorStyles.Left }, 0, 1);
            tlp.Controls.Add(rgAuthentication, 1, 1);
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.Login, Anchor = AnchorStyles.Left }, 0, 2);
            tlp.Controls.Add(txtLogin, 1, 2);
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.Password, Anchor = AnchorStyles.Left }, 0, 3);
            tlp.Controls.Add(txtPassword, 1, 3);
            tlp.Controls.Add(btnConnect, 1, 4);
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.Databases, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, 5);
            tlp.Controls.Add(clbDatabases, 1, 5);
            foreach (Control control in new Control[] { cbServer, rgAuthentication, txtLogin, txtPassword, clbDatabases })
            {
                control.Dock = DockStyle.Fill;
            }

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tlp);
            Controls.Add(buttons);

            foreach (MsSQLConnectionInfo server in GuiOptions.Instance.ServerList.Servers)
            {
                AddKnownServer(server);
            }
        }

        /// <summary>
        /// Databases chosen with OK; empty after Cancel. Each carries the connection settings of
        /// its server and starts checked.
        /// </summary>
        public List<DeploymentDatabase> DatabasesList
        {
            get { return m_databases; }
        }

        /// <summary>
        /// Offers the servers of the list being edited first, and selects the first of them.
        /// </summary>
        public void AddListServers(List<MsSQLConnectionInfo> servers)
        {
            for (int i = servers.Count - 1; i >= 0; i--)
            {
                AddKnownServer(servers[i], true);
            }
            if (cbServer.Items.Count > 0)
            {
                cbServer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Adds a server to the combo unless one with the same name is there; with first it goes
        /// to the top.
        /// </summary>
        private void AddKnownServer(MsSQLConnectionInfo server, bool first = false)
        {
            if (m_servers.Exists(s => s.ServerName == server.ServerName))
            {
                return;
            }
            int index = first ? 0 : m_servers.Count;
            m_servers.Insert(index, server);
            cbServer.Items.Insert(index, server.ServerName);
        }

        /// <summary>
        /// A known server brings its authentication and credentials along.
        /// </summary>
        private void cbServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbServer.SelectedIndex < 0)
            {
                return;
            }
            MsSQLConnectionInfo server = m_servers[cbServer.SelectedIndex];
            rgAuthentication.SelectedIndex = server.TrustedConnection ? 0 : 1;
            txtLogin.Text = server.Login;
            txtPassword.Text = server.Password;
        }

        /// <summary>
        /// Login and password are used only with SQL Server authentication.
        /// </summary>
        private void rgAuthentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtLogin.Enabled = rgAuthentication.SelectedIndex == 1;
            txtPassword.Enabled = rgAuthentication.SelectedIndex == 1;
        }

        /// <summary>
        /// Connects with the given settings and lists the server's databases; a failure is shown
        /// and leaves the list empty.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            clbDatabases.Items.Clear();
            m_connectionInfo = new MsSQLConnectionInfo
            {
                ServerName = cbServer.Text.Trim(),
                TrustedConnection = rgAuthentication.SelectedIndex == 0,
                Login = txtLogin.Text,
                Password = txtPassword.Text
            };
            MsSQLConnection connection = new MsSQLConnection(m_connectionInfo);
            Cursor = Cursors.WaitCursor;
            try
            {
                connection.Connect();
                foreach (string database in connection.GetDatabasesList(true))
                {
                    clbDatabases.Items.Add(database);
                }
            }
            catch (Exception ex)
            {
                m_connectionInfo = null;
                MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                connection.CloseConnection();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Every checked database becomes a DeploymentDatabase on the connected server.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (string database in clbDatabases.CheckedItems)
            {
                DeploymentDatabase db = new DeploymentDatabase();
                db.DatabaseInfo.CopyFrom(m_connectionInfo);
                db.DatabaseName = database;
                db.Checked = true;
                m_databases.Add(db);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
