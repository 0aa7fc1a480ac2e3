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
    public class DatabaseDeploymentListFormDx : NewListForm
    {
        /// <summary>
        /// The new list
        /// </summary>
        private readonly DeploymentDatabaseList m_list = new DeploymentDatabaseList();

        public DatabaseDeploymentListFormDx()
            : base(GuiStrings.NewDbList, GuiOptions.Instance.DatabaseListTemplate, GuiStrings.Databases, GuiStrings.AddDbs)
        {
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
        protected override void AddItems()
        {
            using (AddDatabaseFormDx dbForm = new AddDatabaseFormDx())
            {
                dbForm.ShowDialog(this);
                foreach (DeploymentDatabase db in dbForm.DatabasesList)
                {
                    if (!m_list.IsDatabaseExists(db))
                    {
                        m_list.Databases.Add(db);
                        lbItems.Items.Add(db.DisplayName);
                    }
                }
            }
        }

        protected override void Accept()
        {
            m_list.Name = txtName.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
