using System.Windows.Forms;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.Properties;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Controls.Options.Output
{
    /// <summary>
    /// How a failing script affects the rest of a run. The choices follow the order of
    /// ScriptExecuteErrorHandlingType; the stored choice is loaded from GuiOptions.Instance.
    /// </summary>
    public class ErrorHandlingDx : XtraUserControl
    {
        private readonly ComboBox cbErrorHandling = new ComboBox();

        public ErrorHandlingDx()
        {
            cbErrorHandling.DropDownStyle = ComboBoxStyle.DropDownList;
            cbErrorHandling.Items.AddRange(new object[] { GuiStrings.ContinueExecuting, GuiStrings.SkipScript,
                GuiStrings.StopExecutingDatabase, GuiStrings.StopExecuting });
            cbErrorHandling.SelectedIndex = (int)GuiOptions.Instance.ScriptExecuteErrorHandling;

            // The owner gives this control a single line, so label and choice share one row.
            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.ErrorHandling, Anchor = AnchorStyles.Left }, 0, 0);
            tlp.Controls.Add(cbErrorHandling, 1, 0);
            cbErrorHandling.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(tlp);
        }

        /// <summary>
        /// Chosen error handling
        /// </summary>
        public ScriptExecuteErrorHandlingType ErrorHandler
        {
            get { return (ScriptExecuteErrorHandlingType)cbErrorHandling.SelectedIndex; }
        }

        /// <summary>
        /// Chooses the default, continue executing
        /// </summary>
        public void SetDefault()
        {
            cbErrorHandling.SelectedIndex = (int)ScriptExecuteErrorHandlingType.ContinueExecuting;
        }
    }
}
