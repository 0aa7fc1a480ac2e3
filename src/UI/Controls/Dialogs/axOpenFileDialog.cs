using System.Windows.Forms;

namespace SelsaRen.Propagate.UI.Controls.Dialogs
{
    /// <summary>
    /// Open file dialog used by the program: a thin wrapper of OpenFileDialog.
    /// </summary>
    public class axOpenFileDialog : axFileDialog<OpenFileDialog>
    {
        /// <summary>
        /// Allows several files to be chosen
        /// </summary>
        public bool Multiselect
        {
            get { return m_dialog.Multiselect; }
            set { m_dialog.Multiselect = value; }
        }

        /// <summary>
        /// Every chosen file
        /// </summary>
        public string[] FileNames
        {
            get { return m_dialog.FileNames; }
        }
    }
}
