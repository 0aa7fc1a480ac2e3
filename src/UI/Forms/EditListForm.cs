using System;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Controls.EditListControls;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Edits one script list (EditScriptListDx) or one database list (EditDatabaseListDx). OK
    /// saves through the hosted control and closes; Reset brings the list back as it was.
    /// The last constructor argument is true for the ribbon entries (an external list) and false
    /// for the panels, whose script list is written back into the project's ScriptListSet.
    /// </summary>
    public class EditListForm : XtraForm
    {
        /// <summary>
        /// Hosted script list editor, null in database mode
        /// </summary>
        private EditScriptListDx m_scriptEditor;

        /// <summary>
        /// Hosted database list editor, null in script mode
        /// </summary>
        private EditDatabaseListDx m_databaseEditor;

        /// <summary>
        /// The list is edited from the ribbon rather than from a panel
        /// </summary>
        private readonly bool m_externalList;

        /// <summary>
        /// Set when OK has written the script list back to the project
        /// </summary>
        private bool m_isScriptDxEdited;

        /// <summary>
        /// Script list editor with no list loaded; the user opens one with its toolbar.
        /// </summary>
        public EditListForm(bool isDatabaseList, bool externalList)
        {
            m_externalList = externalList;
            if (isDatabaseList)
            {
                m_databaseEditor = new EditDatabaseListDx();
            }
            else
            {
                m_scriptEditor = new EditScriptListDx();
            }
            InitializeForm();
        }

        /// <summary>
        /// Database list editor for the given list, which takes the given name.
        /// </summary>
        public EditListForm(DeploymentDatabaseList list, string name, bool externalList)
            : this(list, externalList)
        {
            list.Name = name;
        }

        /// <summary>
        /// Script list editor for the given list
        /// </summary>
        public EditListForm(ScriptFileList list, bool externalList)
            : this(false, externalList)
        {
            m_scriptEditor.EditScriptList(list);
        }

        /// <summary>
        /// Database list editor for the given list
        /// </summary>
        public EditListForm(DeploymentDatabaseList list, bool externalList)
            : this(true, externalList)
        {
            // EditingList is read when the control loads, which happens once the form shows.
            m_databaseEditor.EditingList = list;
        }

        /// <summary>
        /// True when the script list was written back to the project, so the caller rebuilds it
        /// </summary>
        public bool isScriptDxEdited
        {
            get { return m_isScriptDxEdited; }
        }

        /// <summary>
        /// Index in the project's ScriptListSet of the list replaced on save, -1 for none
        /// </summary>
        public int IndexToChange
        {
            get { return m_scriptEditor != null ? m_scriptEditor.IndexToChange : -1; }
        }

        /// <summary>
        /// Name (without extension) of the file the script list was saved to, null if unchanged
        /// </summary>
        public string ScriptFileName
        {
            get { return m_scriptEditor?.ScriptFileName; }
        }

        /// <summary>
        /// The database list being edited
        /// </summary>
        public DeploymentDatabaseList EditingDatabaseList
        {
            get { return m_databaseEditor?.EditingList; }
        }

        /// <summary>
        /// Lays out the hosted editor above the Reset, OK and Cancel buttons.
        /// </summary>
        private void InitializeForm()
        {
            Text = m_scriptEditor != null ? GuiStrings.EditSelectedScriptList : GuiStrings.EditDatabaseList;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(480, 640);

            Control editor = m_scriptEditor != null ? (Control)m_scriptEditor : m_databaseEditor;
            editor.Dock = DockStyle.Fill;

            SimpleButton btnReset = new SimpleButton { Text = GuiStrings.Reset };
            SimpleButton btnOk = new SimpleButton { Text = GuiStrings.OK };
            SimpleButton btnCancel = new SimpleButton { Text = GuiStrings.Cancel };
            btnReset.Click += btnReset_Click;
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            buttons.Controls.Add(btnReset);
            Controls.Add(editor);
            Controls.Add(buttons);
        }

        /// <summary>
        /// The script list is refilled from the list last opened or passed in; the database list
        /// is reloaded from the file it was opened from.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (m_scriptEditor != null)
            {
                m_scriptEditor.Reset(true);
            }
            else
            {
                m_databaseEditor.Reset();
            }
        }

        /// <summary>
        /// Saves through the hosted editor and closes. A script list edited from a panel replaces
        /// its entry in the project's ScriptListSet.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_scriptEditor != null)
            {
                m_scriptEditor.Save(!m_externalList);
                m_isScriptDxEdited = !m_externalList;
            }
            else
            {
                m_databaseEditor.Save();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
