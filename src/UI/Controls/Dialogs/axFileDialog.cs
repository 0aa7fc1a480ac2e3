using System;
using System.Windows.Forms;

namespace SelsaRen.Propagate.UI.Controls.Dialogs
{
    /// <summary>
    /// What the program's open and save file dialogs share: a thin wrapper of a FileDialog.
    /// </summary>
    public abstract class axFileDialog<T> : IDisposable where T : FileDialog, new()
    {
        /// <summary>
        /// The wrapped dialog
        /// </summary>
        protected readonly T m_dialog = new T();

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
        /// Suggested file name before the dialog, chosen file (the first one when several are
        /// chosen) after it
        /// </summary>
        public string FileName
        {
            get { return m_dialog.FileName; }
            set { m_dialog.FileName = value; }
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
