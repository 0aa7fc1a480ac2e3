/*
 * Shows the wait cursor on a form for the life of a using block and restores the earlier cursor on
 * Dispose. A null form, which FindForm returns for a control not on a form, makes both steps do
 * nothing.
 */
using System;
using System.Windows.Forms;

namespace SelsaRen.Propagate.UI
{
    public class WaitingOperation : IDisposable
    {
        private readonly Form form;
        private readonly Cursor cursor;

        public WaitingOperation(Form form)
        {
            this.form = form;
            if (form != null)
            {
                cursor = form.Cursor;
                form.Cursor = Cursors.WaitCursor;
            }
        }

        public WaitingOperation(Control control)
            : this(control.FindForm())
        {
        }

        public void Dispose()
        {
            if (form != null)
            {
                form.Cursor = cursor;
            }
        }
    }
}
