using System;
using System.Windows.Forms;
using SelsaRen.Propagate.Properties;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Controls.Options
{
    /// <summary>
    /// Export folder and the name templates of the exported results and of new lists. The combo
    /// picks which template the text box edits: 0 Excel, 1 Text, 2 CSV, 3 script list, 4 database
    /// list.
    /// </summary>
    public class ExportLocationOptionsDx : XtraUserControl
    {
        private readonly TextBox txtExportFolder = new TextBox();
        private readonly ComboBox cbTemplate = new ComboBox();
        private readonly TextBox txtTemplate = new TextBox();

        /// <summary>
        /// Set while the template text is written from code, so that the write is not taken as
        /// an edit of the selected template
        /// </summary>
        private bool m_settingText;

        public ExportLocationOptionsDx()
        {
            cbTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTemplate.Items.AddRange(new object[] { GuiStrings.ExcelResults, GuiStrings.TextResults,
                GuiStrings.CsvResults, GuiStrings.ScriptList, GuiStrings.DatabaseList });
            cbTemplate.SelectedIndexChanged += cbTemplate_SelectedIndexChanged;
            txtTemplate.TextChanged += txtTemplate_TextChanged;

            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.ExportFolder, Anchor = AnchorStyles.Left }, 0, 0);
            tlp.Controls.Add(txtExportFolder, 1, 0);
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.NameTemplate, Anchor = AnchorStyles.Left }, 0, 1);
            tlp.Controls.Add(cbTemplate, 1, 1);
            tlp.Controls.Add(txtTemplate, 1, 2);
            txtExportFolder.Dock = DockStyle.Fill;
            cbTemplate.Dock = DockStyle.Fill;
            txtTemplate.Dock = DockStyle.Fill;
            Controls.Add(tlp);
        }

        /// <summary>
        /// Default export folder
        /// </summary>
        public string ExportFolder
        {
            get { return txtExportFolder.Text; }
            set { txtExportFolder.Text = value; }
        }

        public string ExcelTemplate { get; set; }

        public string TextTemplate { get; set; }

        public string CSVTemplate { get; set; }

        public string ScriptListTemplate { get; set; }

        public string DatabaseListTemplate { get; set; }

        /// <summary>
        /// Index of the template being edited
        /// </summary>
        public int CbSelectedIndex
        {
            get { return cbTemplate.SelectedIndex; }
            set { cbTemplate.SelectedIndex = value; }
        }

        /// <summary>
        /// Text shown in the template box
        /// </summary>
        public string TemplateTextValue
        {
            set
            {
                m_settingText = true;
                txtTemplate.Text = value;
                m_settingText = false;
            }
        }

        private void cbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbTemplate.SelectedIndex)
            {
                case 0:
                    TemplateTextValue = ExcelTemplate;
                    break;
                case 1:
                    TemplateTextValue = TextTemplate;
                    break;
                case 2:
                    TemplateTextValue = CSVTemplate;
                    break;
                case 3:
                    TemplateTextValue = ScriptListTemplate;
                    break;
                case 4:
                    TemplateTextValue = DatabaseListTemplate;
                    break;
            }
        }

        /// <summary>
        /// An edit by the user goes into the template of the selected index.
        /// </summary>
        private void txtTemplate_TextChanged(object sender, EventArgs e)
        {
            if (m_settingText)
            {
                return;
            }
            switch (cbTemplate.SelectedIndex)
            {
                case 0:
                    ExcelTemplate = txtTemplate.Text;
                    break;
                case 1:
                    TextTemplate = txtTemplate.Text;
                    break;
                case 2:
                    CSVTemplate = txtTemplate.Text;
                    break;
                case 3:
                    ScriptListTemplate = txtTemplate.Text;
                    break;
                case 4:
                    DatabaseListTemplate = txtTemplate.Text;
                    break;
            }
        }
    }
}
