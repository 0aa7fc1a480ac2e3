using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Forms;

namespace SelsaRen.Propagate.UI.Controls
{
    /// <summary>
    /// SQL text editor of the main window. It shows the text of one script item and writes every
    /// edit back to that item's ScriptText. The text is kept plain, because the RichTextBox under
    /// Mono loses formatting set before its handle exists.
    /// </summary>
    public class ScriptEditor : UserControl
    {
        #region Fields

        /// <summary>
        /// The script whose text is shown, or null when the editor is empty.
        /// </summary>
        private ScriptFileListItem m_script;

        /// <summary>
        /// Set while the text is replaced from code, so that the change is not taken for an edit.
        /// </summary>
        private bool m_loading;

        private RichTextBox rtbScript;
        private ContextMenuStrip cmsEditor;
        private ToolStripMenuItem miExecuteSelection;
        private ToolStripMenuItem miParseSelection;

        #endregion

        /// <summary>
        /// Raised with the selected text by "Execute selection" (menu or F5).
        /// </summary>
        public event EventHandler<string> OnExecuteSelected;

        /// <summary>
        /// Raised with the selected text by "Parse selection" (menu or Ctrl+F5).
        /// </summary>
        public event EventHandler<string> OnParseSelected;

        public ScriptEditor()
        {
            InitializeComponent();

            miExecuteSelection.Text = GuiStrings.ExecuteSelection;
            miParseSelection.Text = GuiStrings.ParseSelection;
        }

        #region Properties

        /// <summary>
        /// True once the user has changed the text of a script.
        /// </summary>
        public bool isModifiedText { get; set; }

        /// <summary>
        /// Path of the open script, or an empty string when no script is open.
        /// </summary>
        public string FileName => m_script == null ? string.Empty : m_script.Filename;

        #endregion

        #region Methods

        /// <summary>
        /// Shows the text of the script. It may be called from any thread; the work is passed to
        /// the thread that owns the control.
        /// </summary>
        public void OpenFile(ScriptFileListItem script)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<ScriptFileListItem>(OpenFile), script);
                return;
            }

            SetText(script, script.ScriptText);
            ReportLines();
        }

        /// <summary>
        /// Empties the editor and detaches it from the open script.
        /// </summary>
        public void ResetCurrentText()
        {
            SetText(null, string.Empty);
        }

        private void SetText(ScriptFileListItem script, string text)
        {
            m_loading = true;
            m_script = script;
            rtbScript.Text = text;
            rtbScript.Select(0, 0);
            m_loading = false;
        }

        /// <summary>
        /// Sends the current line (zero-based) and the line count to the status bar.
        /// </summary>
        private void ReportLines()
        {
            ScriptsForm.Instance.updateLineNumber(rtbScript.GetLineFromCharIndex(rtbScript.SelectionStart));
            ScriptsForm.Instance.updateTotalLinesNumber((uint)Math.Max(1, rtbScript.Lines.Length));
        }

        private void rtbScript_TextChanged(object sender, EventArgs e)
        {
            if (m_loading)
            {
                return;
            }

            if (m_script != null)
            {
                m_script.ScriptText = rtbScript.Text;
                isModifiedText = true;
            }

            ReportLines();
        }

        private void rtbScript_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_loading)
            {
                ReportLines();
            }
        }

        /// <summary>
        /// F5 executes and Ctrl+F5 parses the selected text.
        /// </summary>
        private void rtbScript_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                RaiseSelected(e.Control ? OnParseSelected : OnExecuteSelected);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The selection commands are offered only while some text is selected.
        /// </summary>
        private void cmsEditor_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            miExecuteSelection.Enabled =
                miParseSelection.Enabled = rtbScript.SelectionLength > 0;
        }

        private void miExecuteSelection_Click(object sender, EventArgs e) => RaiseSelected(OnExecuteSelected);

        private void miParseSelection_Click(object sender, EventArgs e) => RaiseSelected(OnParseSelected);

        /// <summary>
        /// Nothing is raised without a selection: an empty text would run every checked script.
        /// </summary>
        private void RaiseSelected(EventHandler<string> handler)
        {
            if (rtbScript.SelectionLength > 0)
            {
                handler?.Invoke(this, rtbScript.SelectedText);
            }
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            rtbScript = new RichTextBox();
            cmsEditor = new ContextMenuStrip();
            miExecuteSelection = new ToolStripMenuItem();
            miParseSelection = new ToolStripMenuItem();
            cmsEditor.SuspendLayout();
            SuspendLayout();
            // 
            // rtbScript
            // 
            rtbScript.AcceptsTab = true;
            rtbScript.BorderStyle = BorderStyle.None;
            rtbScript.ContextMenuStrip = cmsEditor;
            rtbScript.DetectUrls = false;
            rtbScript.Dock = DockStyle.Fill;
            rtbScript.Font = new Font(FontFamily.GenericMonospace, 10F);
            rtbScript.HideSelection = false;
            rtbScript.Name = "rtbScript";
            rtbScript.WordWrap = false;
            rtbScript.TextChanged += rtbScript_TextChanged;
            rtbScript.SelectionChanged += rtbScript_SelectionChanged;
            rtbScript.KeyDown += rtbScript_KeyDown;
            // 
            // cmsEditor
            // 
            cmsEditor.Items.AddRange(new ToolStripItem[] { miExecuteSelection, miParseSelection });
            cmsEditor.Name = "cmsEditor";
            cmsEditor.Opening += cmsEditor_Opening;
            // 
            // miExecuteSelection
            // 
            miExecuteSelection.Name = "miExecuteSelection";
            miExecuteSelection.ShortcutKeyDisplayString = "F5";
            miExecuteSelection.Click += miExecuteSelection_Click;
            // 
            // miParseSelection
            // 
            miParseSelection.Name = "miParseSelection";
            miParseSelection.ShortcutKeyDisplayString = "Ctrl+F5";
            miParseSelection.Click += miParseSelection_Click;
            // 
            // ScriptEditor
            // 
            Controls.Add(rtbScript);
            Name = "ScriptEditor";
            Size = new Size(600, 400);
            cmsEditor.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
