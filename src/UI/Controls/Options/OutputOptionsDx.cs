namespace SelsaRen.Propagate.UI.Controls.Options
{
    /// <summary>
    /// Represents output settings for propagate options form group box
    /// </summary>
    public partial class OutputOptionsDx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Initialize output options user control
        /// </summary>
        public OutputOptionsDx()
        {
            InitializeComponent();

            ApplyUI();
        }

        private void ApplyUI()
        {
            // Loads the saved export folder and every template into the export control before the
            // index picks which template is shown.
            this.exportLocationOptionsDx1.ExportFolder = GuiOptions.Instance.DefaultExportLocation;
            this.exportLocationOptionsDx1.DatabaseListTemplate = GuiOptions.Instance.DatabaseListTemplate;
            this.exportLocationOptionsDx1.ScriptListTemplate = GuiOptions.Instance.ScriptListTemplate;
            this.exportLocationOptionsDx1.TextTemplate = GuiOptions.Instance.TextTemplate;
            this.exportLocationOptionsDx1.ExcelTemplate = GuiOptions.Instance.ExcelTemplate;
            this.exportLocationOptionsDx1.CSVTemplate = GuiOptions.Instance.CSVTemplate;

            // The index selects the template: 0 Excel, 1 Text, 2 CSV, 3 script list, 4 database
            // list. Any other value leaves TemplateTextValue as it was.
            this.exportLocationOptionsDx1.CbSelectedIndex = GuiOptions.Instance.OutputListIndex;
            if (exportLocationOptionsDx1.CbSelectedIndex == 0)
                this.exportLocationOptionsDx1.TemplateTextValue = this.exportLocationOptionsDx1.ExcelTemplate;
            else if (exportLocationOptionsDx1.CbSelectedIndex == 1)
                this.exportLocationOptionsDx1.TemplateTextValue = this.exportLocationOptionsDx1.TextTemplate;
            else if (exportLocationOptionsDx1.CbSelectedIndex == 2)
                this.exportLocationOptionsDx1.TemplateTextValue = this.exportLocationOptionsDx1.CSVTemplate;
            else if (exportLocationOptionsDx1.CbSelectedIndex == 3)
                this.exportLocationOptionsDx1.TemplateTextValue = this.exportLocationOptionsDx1.ScriptListTemplate;
            else if (exportLocationOptionsDx1.CbSelectedIndex == 4)
                this.exportLocationOptionsDx1.TemplateTextValue = this.exportLocationOptionsDx1.DatabaseListTemplate;
        }

        /// <summary>
        /// Sets default output options
        /// </summary>
        public void DefaultOutputOptions()
        {
            this.exportLocationOptionsDx1.ExportFolder = GuiOptions.Instance.DefaultExportLocation;
            this.exportLocationOptionsDx1.DatabaseListTemplate = GuiOptions.Instance.DatabaseListTemplate;
            this.exportLocationOptionsDx1.ScriptListTemplate = GuiOptions.Instance.ScriptListTemplate;
            this.exportLocationOptionsDx1.TextTemplate = GuiOptions.Instance.TextTemplate;
            this.exportLocationOptionsDx1.CSVTemplate = GuiOptions.Instance.CSVTemplate;
            this.exportLocationOptionsDx1.ExcelTemplate = GuiOptions.Instance.ExcelTemplate;

            // The combo is cleared first, so that selecting the stored index below always shows
            // that index's template, as ApplyUI does, even when the index does not change.
            this.exportLocationOptionsDx1.CbSelectedIndex = -1;

            // Reads the same values from GuiOptions.Instance as ApplyUI does, so this restores the
            // stored values rather than any fixed factory defaults.
            this.exportLocationOptionsDx1.CbSelectedIndex = GuiOptions.Instance.OutputListIndex;
            // The encoding combo always goes back to its first entry.
            outputFileOptionsDx1.ComboBoxIndex = 0;

            errorHandlingDx1.SetDefault();
        }

        /// <summary>
        /// Save output options in configuration file
        /// </summary>
        public void SaveOutputOptions()
        {
            // Writes only to the in-memory GuiOptions.Instance; persisting to the configuration
            // file is outside this method.
            GuiOptions.Instance.DefaultExportLocation =this.exportLocationOptionsDx1.ExportFolder;
            GuiOptions.Instance.DatabaseListTemplate =this.exportLocationOptionsDx1.DatabaseListTemplate;
            GuiOptions.Instance.ScriptListTemplate = this.exportLocationOptionsDx1.ScriptListTemplate;
            // The encoding and the error handling are saved here but are not loaded from
            // GuiOptions.Instance in ApplyUI.
            GuiOptions.Instance.PropagateEncoding = this.outputFileOptionsDx1.OutputEncoding;
            GuiOptions.Instance.ScriptExecuteErrorHandling = errorHandlingDx1.ErrorHandler;

            GuiOptions.Instance.OutputListIndex = this.exportLocationOptionsDx1.CbSelectedIndex;
            // Only the text, CSV and Excel templates are written here; TemplateTextValue is not
            // saved directly, so the edited template has to be in one of the template properties.
            GuiOptions.Instance.TextTemplate = this.exportLocationOptionsDx1.TextTemplate;
            GuiOptions.Instance.CSVTemplate = this.exportLocationOptionsDx1.CSVTemplate;
            GuiOptions.Instance.ExcelTemplate = this.exportLocationOptionsDx1.ExcelTemplate;
        }
    }
}
