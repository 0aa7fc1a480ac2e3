// Stands in for the maker's licensing dialogs (SelsaRen.Activation.ActivationUI): trial notice, activation
// (the licence server is not reachable, so its stand-in refuses every key) and About.
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Activation
{
    public static class ActivationUI
    {
        /// <summary>
        /// Shows the days of trial left; true when the user goes on with the trial, false when it has ended or
        /// the user declines.
        /// </summary>
        public static bool ShowTrialNotice(IWin32Window owner, ActivationManager manager)
        {
            if (manager.State == ActivationState.TrialExpired)
            {
                MetroMessage.Message(owner, string.Format("The {0}-day trial period of {1} has ended.",
                    ActivationManager.TRIAL_DAYS, ProductInfo.Instance.ProductName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return MetroMessage.Question(owner, string.Format("This is a trial version of {0}: {1} day(s) left.\n\nContinue?",
                ProductInfo.Instance.ProductName, manager.DaysLeft), MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// Asks for an activation key and sends it to the licence server; returns true when it was accepted.
        /// </summary>
        /// <param name="renewal">The program asks for an activation, never a renewal (false).</param>
        public static bool ShowActivation(IWin32Window owner, ActivationManager manager, bool renewal)
        {
            using (Form form = new Form())
            {
                TextBox key = new TextBox { Location = new Point(12, 32), Width = 336 };
                Button ok = new Button { Text = "Activate", DialogResult = DialogResult.OK, Location = new Point(192, 64) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 64) };
                form.Controls.AddRange(new Control[] { new Label { Text = "Activation key:", Location = new Point(12, 12), AutoSize = true }, key, ok, cancel });
                form.Text = "Activate " + ProductInfo.Instance.ProductName;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(360, 98);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                bool accepted = RequestActivation(key.Text);
                if (!accepted)
                {
                    MetroMessage.Warning(owner, "The licence server refused the activation key.", MessageBoxButtons.OK);
                }
                return accepted;
            }
        }

        /// <summary>
        /// Shows product, version and licence state.
        /// </summary>
        /// <param name="page">Page to open first; the stand-in has a single page.</param>
        public static void ShowAbout(IWin32Window owner, ActivationManager manager, int page)
        {
            MetroMessage.Info(owner, string.Format("{0} {1}\n\nLicence: {2}", ProductInfo.Instance.ProductName,
                ProductInfo.Instance.FormatVersion, manager.State == ActivationState.Trial
                    ? string.Format("trial, {0} day(s) left", manager.DaysLeft)
                    : "trial period ended"));
        }

        /// <summary>
        /// Stands in for the licence server, which does not exist here: no key is valid, every request is refused.
        /// </summary>
        private static bool RequestActivation(string key)
        {
            return false;
        }
    }
}
