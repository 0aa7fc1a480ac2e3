// Stands in for the maker's message boxes (SelsaRen.Common.UI.Forms.MetroMessage): a modal MessageBox
// shown on the owner's thread, captioned with the product name.
using System;
using System.Windows.Forms;
using SelsaRen.Common.Misc;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// Modal messages; callable from any thread (the box is shown on the owner's thread when the owner is a control).
    /// </summary>
    public static class MetroMessage
    {
        public static DialogResult Info(IWin32Window owner, string text)
        {
            return Message(owner, text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Question(IWin32Window owner, string text, MessageBoxButtons buttons)
        {
            return Message(owner, text, buttons, MessageBoxIcon.Question);
        }

        public static DialogResult Warning(IWin32Window owner, string text, MessageBoxButtons buttons)
        {
            return Message(owner, text, buttons, MessageBoxIcon.Warning);
        }

        public static DialogResult Message(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Control control = owner as Control;
            if (control != null && control.InvokeRequired)
            {
                return (DialogResult)control.Invoke(new Func<DialogResult>(() => Message(owner, text, buttons, icon)));
            }
            return MessageBox.Show(owner, text, ProductInfo.Instance.ProductName, buttons, icon);
        }
    }
}
