using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Propagate.Properties;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Controls.Options.Output
{
    /// <summary>
    /// Encoding used to read and write script and list files. The first entry is UTF-8, the
    /// default; the stored encoding is loaded from GuiOptions.Instance.
    /// </summary>
    public class OutputFileOptionsDx : XtraUserControl
    {
        /// <summary>
        /// Code pages in the order of the combo entries
        /// </summary>
        private readonly List<int> m_codePages = new List<int> { Encoding.UTF8.CodePage, Encoding.Unicode.CodePage, 1252, Encoding.ASCII.CodePage };

        private readonly ComboBox cbEncoding = new ComboBox();

        public OutputFileOptionsDx()
        {
            // A stored code page that is not offered is added, so loading never changes it.
            if (!m_codePages.Contains(GuiOptions.Instance.PropagateEncoding))
            {
                m_codePages.Add(GuiOptions.Instance.PropagateEncoding);
            }
            foreach (int codePage in m_codePages)
            {
                cbEncoding.Items.Add(Encoding.GetEncoding(codePage).EncodingName);
            }
            cbEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEncoding.SelectedIndex = m_codePages.IndexOf(GuiOptions.Instance.PropagateEncoding);

            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.Encoding, Anchor = AnchorStyles.Left }, 0, 0);
            tlp.Controls.Add(cbEncoding, 1, 0);
            cbEncoding.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(tlp);
        }

        /// <summary>
        /// Selected combo entry
        /// </summary>
        public int ComboBoxIndex
        {
            get { return cbEncoding.SelectedIndex; }
            set { cbEncoding.SelectedIndex = value; }
        }

        /// <summary>
        /// Code page of the selected encoding
        /// </summary>
        public int OutputEncoding
        {
            get { return m_codePages[cbEncoding.SelectedIndex]; }
        }
    }
}
