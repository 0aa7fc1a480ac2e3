// Stands in for the maker's updater (SelsaRen.Updater.ProductUpdater): no update server exists, so no update
// or licence renewal is ever found.
using System.Windows.Forms;
using SelsaRen.Activation;
using SelsaRen.Common.Misc;

namespace SelsaRen.Updater
{
    public static class ProductUpdater
    {
        /// <summary>
        /// Returns true when an update was found and started (the program must then close); never here.
        /// </summary>
        public static bool CheckForUpdatesAndRenewalAtStartup(IWin32Window owner, IUpdaterOptions options)
        {
            return false;
        }

        /// <summary>
        /// As the other overload, with the licence renewal check; no renewal is offered here.
        /// </summary>
        public static bool CheckForUpdatesAndRenewalAtStartup(IWin32Window owner, IUpdaterOptions options,
            ActivationManager manager)
        {
            return false;
        }
    }
}
