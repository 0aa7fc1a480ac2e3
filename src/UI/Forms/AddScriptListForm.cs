using System;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Controls.Dialogs;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Creates a new script list: the user picks .sql scripts, and OK saves the list as a script
    /// list file where the user says and adds it to the project's ScriptListSet.
    /// </summary>
    public class AddScriptListForm : NewListForm
    {
        private const string AXSLF_FILES = "Script list file (*.axslf)|*.axslf";
        private const string SQL_FILES = "SQL script file (*.sql)|*.sql";

        /// <summary>
        /// The new list
        /// </summary>
        private readonly ScriptFileList m_list = new ScriptFileList();

        public AddScriptListForm()
            : base(GuiStrings.CreateNewScriptList, GuiOptions.Instance.ScriptListTemplate, GuiStrings.Scripts, GuiStrings.AddScripts)
        {
        }

        /// <summary>
        /// Adds the chosen .sql files that the list does not hold yet.
        /// </summary>
        protected override void AddItems()
        {
            using (axOpenFileDialog dialog = new axOpenFileDialog())
            {
                dialog.Title = GuiStrings.SelectScriptFile;
                dialog.Filter = SQL_FILES;
                dialog.Multiselect = true;
                dialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;

                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.FileNames != null)
                {
                    foreach (string file in dialog.FileNames)
                    {
                        if (!m_list.IsScriptListExists(file))
                        {
                            m_list.Add(new ScriptFileListItem { Filename = file });
                            lbItems.Items.Add(Path.GetFileName(file));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the list where the user says and adds it to the project. A cancelled save keeps
        /// the form open.
        /// </summary>
        protected override void Accept()
        {
            using (axSaveFileDialog dialog = new axSaveFileDialog())
            {
                dialog.Title = GuiStrings.SaveScriptList;
                dialog.Filter = AXSLF_FILES;
                dialog.DefaultExt = "axslf";
                dialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                dialog.FileName = txtName.Text;

                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                m_list.Save(dialog.FileName);
            }
            ScriptsForm.Instance.Project.ScriptListSet.AddList(m_list);
            ScriptsForm.Instance.Project.State = ProjectState.Modified;
            DialogResult = DialogResult.OK;
        }
    }
}
