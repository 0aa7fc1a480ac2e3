using System.Windows.Forms;

namespace SelsaRen.Propagate.UI.Controls.Dialogs
{
    /// <summary>
    /// Save file dialog used by the program: a thin wrapper of SaveFileDialog.
    /// </summary>
    public class axSaveFileDialog : axFileDialog<SaveFileDialog>
    {
    }
}
