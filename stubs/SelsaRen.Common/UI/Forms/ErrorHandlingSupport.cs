// Stands in for the maker's crash handler (ErrorHandlingSupport): logs the error and shows it.
using System;
using System.Windows.Forms;
using SelsaRen.Common.Logging;

namespace SelsaRen.Common.UI.Forms
{
    public static class ErrorHandlingSupport
    {
        /// <summary>
        /// Logs the exception through Logger and shows it in a message box.
        /// </summary>
        /// <param name="showDetails">true shows the full exception text, false only its message.</param>
        public static void HandleCrash(IWin32Window owner, Exception exception, bool showDetails)
        {
            Logger.Exception(exception);
            MetroMessage.Message(owner, showDetails ? exception.ToString() : exception.Message,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
