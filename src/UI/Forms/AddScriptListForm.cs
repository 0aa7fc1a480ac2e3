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
    public class AddScriptListForm : XtraForm
    {
        private const string AXSLF_FILES = "Script list file (*.axslf)|*.axslf";
        private const string SQL_FILES = "SQL script file (*.sql)|*.sql";

        /// <summary>
        /// The new list
        /// </summary>
        private readonly ScriptFileList m_list = new ScriptFileList();

        private readonly TextBox txtName = new TextBox();
        private readonly ListBox lbScripts = new ListBox();
        private readonly SimpleButton btnAddScripts = new SimpleButton();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public AddScriptListForm()
        {
            Text = GuiStrings.CreateNewScriptList;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 400);

            txtName.Text = GuiOptions.Instance.ScriptListTemplate
                .Replace("%date%", DateTime.Today.ToString("yyyyMMdd"))
                .Replace("%time%", DateTime.Now.ToString("h-mm-ss"));
            btnAddScripts.Text = GuiStrings.AddScripts;
            btnAddScripts.AutoSize = true;
            btnAddScripts.Click += btnAddScripts_Click;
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
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.Scripts, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, 1);
            tlp.Controls.Add(lbScripts, 1, 1);
            tlp.Controls.Add(btnAddScripts, 1, 2);
            txtName.Dock = DockStyle.Fill;
            lbScripts.Dock = DockStyle.Fill;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tlp);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Adds the chosen .sql files that the list does not hold yet.
        /// </summary>
        private void btnAddScripts_Click(object sender, EventArgs e)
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
                            lbScripts.Items.Add(Path.GetFileName(file));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the list where the user says and adds it to the project. A cancelled save keeps
        /// the form open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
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
