/*
 * Lays out three option page controls, each in its own tab, above a row of Defaults, OK and Cancel
 * buttons. The page controls are held in fields, so the buttons act on the same instances the tabs
 * show. OK copies the general page's start type into GuiOptions.Instance and lets the output and
 * script execution pages store their own values before the options file is written. Cancel closes
 * without touching the options.
 */
using System.Windows.Forms;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Controls.Options;
using SelsaRen.Propagate.UI.Controls.Options.ScriptExec;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Application options: general, output and script execution pages. OK stores every page in
    /// GuiOptions.Instance and saves the options file; Defaults resets the pages without storing.
    /// </summary>
    public class OptionsFormDx : XtraForm
    {
        private readonly GeneralOptionsDx m_generalOptions = new GeneralOptionsDx();
        private readonly OutputOptionsDx m_outputOptions = new OutputOptionsDx();
        private readonly ScriptExOptimDx m_scriptExecutionOptions = new ScriptExOptimDx();

        public OptionsFormDx()
        {
            Text = GuiStrings.Options;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(660, 560);

            // The tabs fill the form; the button panel is added after them, so it docks to the
            // bottom first and the tabs take the space that is left.
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            AddPage(tabs, GuiStrings.General, m_generalOptions);
            AddPage(tabs, GuiStrings.Output, m_outputOptions);
            AddPage(tabs, GuiStrings.ScriptExecution, m_scriptExecutionOptions);

            SimpleButton btnDefaults = new SimpleButton { Text = GuiStrings.Defaults };
            SimpleButton btnOk = new SimpleButton { Text = GuiStrings.OK };
            SimpleButton btnCancel = new SimpleButton { Text = GuiStrings.Cancel };
            btnDefaults.Click += btnDefaults_Click;
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;

            // With RightToLeft flow the first control added sits rightmost, so the buttons read
            // Defaults, OK, Cancel from left to right.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            buttons.Controls.Add(btnDefaults);
            Controls.Add(tabs);
            Controls.Add(buttons);
        }

        /// <summary>
        /// The page is docked to fill its tab page so it resizes with the dialog.
        /// </summary>
        private static void AddPage(TabControl tabs, string text, Control page)
        {
            TabPage tabPage = new TabPage(text);
            page.Dock = DockStyle.Fill;
            tabPage.Controls.Add(page);
            tabs.TabPages.Add(tabPage);
        }

        /// <summary>
        /// The general page reloads the stored options; the others show their defaults.
        /// </summary>
        private void btnDefaults_Click(object sender, System.EventArgs e)
        {
            m_generalOptions.CheckInterface();
            m_outputOptions.DefaultOutputOptions();
            m_scriptExecutionOptions.SetDefault();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Save comes last, so the file holds the values all three pages have just stored.
            GuiOptions.Instance.StartType = m_generalOptions.GeneralStartType;
            m_outputOptions.SaveOutputOptions();
            m_scriptExecutionOptions.SaveScriptExecutionOptions();
            GuiOptions.Instance.Save();
            // Setting DialogResult closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
