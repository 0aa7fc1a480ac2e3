using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;

namespace SelsaRen.Propagate.UI.Controls.Options
{
    /// <summary>
    /// User control that contains general option group
    /// </summary>
    public partial class GeneralOptionsDx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Member that holds property value
        /// </summary>
        private StartType m_startType;

        /// <summary>
        /// Property for startup general option
        /// </summary>
        public StartType GeneralStartType
        {
            get { return m_startType; }
            set { m_startType = value; }
        }

        /// <summary>
        /// Initialize user control and show respective options in
        /// interface
        /// </summary>
        public GeneralOptionsDx()
        {
            //Initialize all designer controls
            InitializeComponent();

            //Show options in interface
            showOptions();

            //Initialize options for theme chooser
            themeChooser1.ThemeOptions = GuiOptions.Instance;

            //Initialize telemetry
            telemetryOptions.TelemetryOption = GuiOptions.Instance;

            // Runs last so the tooltip helper is set up after the designer has created it.
            InitializeTooltips();
        }

        /// <summary>
        /// Set tooltip for each control
        /// </summary>
        private void InitializeTooltips()
        {
            ttStartupAction.SetTooltip(Properties.GuiStrings.StartupActions,
                Properties.Tooltips.StartupActions);
        }

        /// <summary>
        /// Show options that are saved in configuration file
        /// </summary>
        private void showOptions()
        {
            themeChooser1.ThemeOptions = GuiOptions.Instance;
            telemetryOptions.TelemetryOption = GuiOptions.Instance;

            // Only the in-memory copy is set here; GuiOptions.Instance.StartType is not written by
            // this control, so the owner must read GeneralStartType back to save it.
            this.GeneralStartType = GuiOptions.Instance.StartType;
            // The radio items are ordered New project wizard, Last project, None. Any value
            // outside the enum shows index 0, so an unknown stored value displays as the wizard.
            switch (GuiOptions.Instance.StartType)
            {                
                case StartType.NewProject:
                    // Setting SelectedIndex raises rgStartAction_SelectedIndexChanged, which
                    // writes the same start type back into GeneralStartType.
                    rgStartAction.SelectedIndex = 0;
                    break;
                case StartType.LastProject:
                    rgStartAction.SelectedIndex = 1;
                    break;
                case StartType.None:
                    rgStartAction.SelectedIndex = 2;
                    break;
                default:
                    rgStartAction.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Used to interactively set controls
        /// </summary>
        public void CheckInterface()
        {
            // Reloads every control from GuiOptions.Instance and drops any unsaved radio choice.
            showOptions();
        }

        /// <summary>
        /// Sets option property when selected setting is changed
        /// </summary>
        private void rgStartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This is the reverse of the mapping in showOptions. An index outside 0..2 maps to
            // None here but to index 0 there, so the two defaults differ.
            switch (rgStartAction.SelectedIndex)
            {
                case 0:
                    this.GeneralStartType = StartType.NewProject;
                    break;
                case 1:
                    this.GeneralStartType = StartType.LastProject;
                    break;
                case 2:
                    this.GeneralStartType = StartType.None;
                    break;
                default:
                    this.GeneralStartType = StartType.None;
                    break;
            }
        }
    }
}
