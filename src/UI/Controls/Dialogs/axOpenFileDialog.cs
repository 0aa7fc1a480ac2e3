using System;
using System.Windows.Forms;

namespace SelsaRen.Propagate.UI.Controls.Dialogs
{
    /// <summary>
    /// Open file dialog used by the program: a thin wrapper of OpenFileDialog.
    /// </summary>
    public class axOpenFileDialog : IDisposable
    {
        /// <summary>
        /// The wrapped dialog
        /// </summary>
        private readonly OpenFileDialog m_dialog = new OpenFileDialog();

        /// <summary>
        /// Dialog caption
        /// </summary>
        public string Title
        {
            get { return m_dialog.Title; }
            set { m_dialog.Title = value; }
        }

        /// <summary>
        /// File filter, e.g. "SQL script file (*.sql)|*.sql"
        /// </summary>
        public string Filter
        {
            get { return m_dialog.Filter; }
            set { m_dialog.Filter = value; }
        }

        /// <summary>
        /// Folder shown first
        /// </summary>
        public string InitialDirectory
        {
            get { return m_dialog.InitialDirectory; }
            set { m_dialog.InitialDirectory = value; }
        }

        /// <summary>
        /// Extension added to a file name typed without one
        /// </summary>
        public string DefaultExt
        {
            get { return m_dialog.DefaultExt; }
            set { m_dialog.DefaultExt = value; }
        }

        /// <summary>
        /// Allows several files to be chosen
        /// </summary>
        public bool Multiselect
        {
            get { return m_dialog.Multiselect; }
            set { m_dialog.Multiselect = value; }
        }

        /// <summary>
        /// Chosen file (the first one when several are chosen)
        /// </summary>
        public string FileName
        {
            get { return m_dialog.FileName; }
        }

        /// <summary>
        /// Every chosen file
        /// </summary>
        public string[] FileNames
        {
            get { return m_dialog.FileNames; }
        }

        /// <summary>
        /// Shows the dialog modal to the owner
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return m_dialog.ShowDialog(owner);
        }

        /// <summary>
        /// Shows the dialog
        /// </summary>
        public DialogResult ShowDialog()
        {
            return m_dialog.ShowDialog();
        }

        /// <summary>
        /// Releases the wrapped dialog
        /// </summary>
        public void Dispose()
        {
            m_dialog.Dispose();
        }
    }
}
