/*
 * Shows a two-level tree of SQL scripts and keeps several project collections in step with it. A
 * top-level node is either a loose script (tagged ScriptFileListItem) or a script list (tagged
 * ScriptFileList) whose children are scripts. Toolbar buttons, context menus and tree events call
 * the public Do… and Check… methods, which open dialogs, change nodes and update
 * ScriptsForm.Instance.Project: RootList for loose scripts, ScriptListSet for lists, and
 * ExecuteScripts for checked scripts queued to run. Check changes are copied to the matching
 * source item's Checked flag, found by ShortFilename, and list nodes get a tri-state from
 * CheckNodeState. Until the first NodeChanged event, m_treeNotYetChanged makes add and open
 * actions clear the tree first, and most edits end by marking the project Modified and refreshing
 * the status bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Forms;
using DevExpress.Data.Extensions;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

using BarButtonItem = DevExpress.XtraBars.BarButtonItem;
using ItemClickEventArgs = DevExpress.XtraBars.ItemClickEventArgs;

namespace SelsaRen.Propagate.UI.Controls
{
    public partial class ScriptsDx : XtraUserControl
    {
        /// <summary>
        /// Dialog filter used by DoOpenScriptList, InsertIntoSelectedList, InsertScript,
        /// DoSaveScriptListAs and SaveListAs, so every list dialog here offers only .axslf files.
        /// </summary>
        private const string AXSLF_FILES = "Script list file (*.axslf)|*.axslf";
        private const long MAX_FILE_SIZE = 3145728;
        /// <summary>
        /// Dialog filter used by DoAddScripts when picking files and by SaveScriptAs when writing
        /// one, so script dialogs offer only .sql files.
        /// </summary>
        private const string SQL_FILES = "SQL script file (*.sql)|*.sql";
        /// <summary>
        /// DoAddScripts compares each chosen file's extension against this value, ignoring case,
        /// and skips files that match; ".URL" is skipped as well as ".url".
        /// </summary>
        private const string URL = ".url";

        /// <summary>
        /// Backs DisableNewScriptItem. When true, DrawEmptyMenu leaves out "New script" and
        /// InitializeMenu leaves out the save-script item for script rows; the toolbar buttons are
        /// not affected.
        /// </summary>
        private bool m_disableNewScript;

        /// <summary>
        /// Holds the path chosen in DoSaveScriptListAs after its Save call returns; it stays empty
        /// until a save-as dialog is confirmed.
        /// </summary>
        private string m_fileName = string.Empty;

        // m_treeNotYetChanged="true" that tree have no children, motivated from tlScripts_NodeChanged

        private bool m_treeNotYetChanged = true;

        /// <summary>
        /// This control's own list set, exposed through ScriptFileListSet. AppendScriptFileList
        /// adds to it and DoRemoveScript removes selected lists from it; it is a separate object
        /// from Project.ScriptListSet, which most other methods use.
        /// </summary>
        private ScriptFileListSet m_scriptListSet = new ScriptFileListSet();

        /// <summary>
        /// Builds the control with both toolbars hidden. Unlike the other constructor it does not
        /// call SetBarIcons, so the bar buttons keep no glyphs.
        /// </summary>
        public ScriptsDx()
        {
            InitializeComponent();

            bar2.Visible = false;
            bar1.Visible = false;

            // InitImages has to run after InitializeComponent, because it assigns the state image
            // list to tlScripts, which the designer code creates.
            InitImages();
        }

        /// <summary>
        /// Builds the control with glyphs set before the bars are shown, then shows or hides both
        /// toolbars together from visibleBar.
        /// </summary>
        public ScriptsDx(bool visibleBar)
        {
            InitializeComponent();

            SetBarIcons();

            bar2.Visible = visibleBar;
            bar1.Visible = visibleBar;

            // Adds 7 pixels above the control's content and repeats the 6-pixel top padding of the
            // layout group that the designer also sets.
            this.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 6, 0);

            InitImages();
        }

        /// <summary>
        /// False when nothing is focused, because the null-conditional turns a missing node into a
        /// null tag, which fails the type test; true only for a focused script node.
        /// </summary>
        public bool IsScriptSelected => tlScripts.FocusedNode?.Tag is ScriptFileListItem;

        public bool DisableNewScriptItem
        {
            get => m_disableNewScript;
            set => m_disableNewScript = value;
        }

        /// <summary>
        /// Counts nodes at every level through AllNodesCount, so a tree holding only an empty list
        /// node still reports true.
        /// </summary>
        public bool NotEmpty
        {
            get
            {
                if (tlScripts.AllNodesCount > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public ScriptFileListSet ScriptFileListSet => m_scriptListSet;

        /// <summary>
        /// Gives callers direct access to the inner tree, so outside code can read or change nodes
        /// without going through this control's methods.
        /// </summary>
        public TreeList TreeListScripts => tlScripts;

        /// <summary>
        /// Reads Project.ExecuteScripts on each access, so this private name and
        /// Project.ExecuteScripts both reach the execution list the project exposes at that moment;
        /// changes made through either name land in that list.
        /// </summary>
        private ScriptFileList ScriptFileList => ScriptsForm.Instance.Project.ExecuteScripts;

        /// <summary>
        /// Adds scripts to a list chosen in the tree. More than one selected cell, no selected
        /// cell, or a selected node that is not a list each only show a message; otherwise
        /// DoAddScripts runs with the focused node and that list.
        /// </summary>
        public void AddIntoSelectedList()
        {
            if (tlScripts.GetSelectedCells().Count > 1)
            {
                MetroMessage.Info(this, GuiStrings.OnlyOneScriptCanBeSaved);
            }
            else if (tlScripts.GetSelectedCells().Count < 1)
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedAdd);
            }
            else if (tlScripts.GetSelectedCells()[0].Node.Tag is ScriptFileList)
            {
                var scriptList = tlScripts.GetSelectedCells()[0].Node.Tag as ScriptFileList;

                if (scriptList != null)
                {
                    DoAddScripts(tlScripts.FocusedNode, scriptList);
                }

                // Expands the focused node and marks the project Modified even when the file
                // dialog inside DoAddScripts was cancelled; this relies on the focused node being
                // the selected list.
                tlScripts.FocusedNode.Expanded = true;

                ScriptsForm.Instance.Project.State = ProjectState.Modified;
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedAdd);
            }
        }

        /// <summary>
        /// Builds a new list from the file at path (NewList, then AddToExistingList) and adds it to
        /// this control's own set. No tree node is created, and Project.ScriptListSet is not
        /// touched.
        /// </summary>
        public void AppendScriptFileList(string path)
        {
            var scriptList = new ScriptFileList();
            scriptList.NewList();
            scriptList.AddToExistingList(path);
            ScriptFileListSet.Add(scriptList);

            ScriptsForm.Instance.Project.State = ProjectState.Modified;
        }

        /// <summary>
        /// Checks every node in the tree, then walks the top-level nodes to queue scripts. On an
        /// empty tree it skips straight to the status bar refresh and still marks the project
        /// Modified.
        /// </summary>
        public void CheckEveryNode()
        {
            if (!tlScripts.Nodes.Count.Equals(0))
            {
                tlScripts.CheckAll();

                foreach (TreeListNode tlnScript in tlScripts.Nodes)
                {
                    // A loose top-level script is queued and its RootList entry flagged. A list
                    // node with no children matches neither this branch nor the next one, so it is
                    // left as it is.
                    if (!tlnScript.HasChildren && tlnScript.Tag is ScriptFileListItem)
                    {
                        var item = tlnScript.Tag as ScriptFileListItem;
                        ScriptFileList.Add(item);

                        if (!ScriptsForm.Instance.Project.ExecuteScripts.IsScriptListExists(item.Filename))
                        {
                            ScriptsForm.Instance.Project.ExecuteScripts.Add(item);
                        }

                        // RootList is searched by ShortFilename and only the first match is
                        // flagged; -1 means the script is not in RootList and nothing is flagged.
                        int indexRootlist = ScriptsForm.Instance.Project.RootList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(item.ShortFilename));

                        if (indexRootlist > -1)
                        {
                            ScriptsForm.Instance.Project.RootList.Scripts[indexRootlist].Checked = true;
                        }
                    }
                    else if (tlnScript.HasChildren)
                    {
                        foreach (TreeListNode tlnChild in tlnScript.Nodes)
                        {
                            {
                                // Each child of a list is taken to be a script item; the as-cast
                                // gives null for any other tag.
                                var item = tlnChild.Tag as ScriptFileListItem;
                                ScriptsForm.Instance.Project.ExecuteScripts.Add(item);

                                // The project's copy of the parent list is found by FileName, so
                                // when two lists share a file name the first one in ScriptListSet
                                // is used.
                                ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet
                                    .ScriptListSet.Find(m => m.FileName.Equals((tlnChild.ParentNode.Tag as ScriptFileList).FileName));

                                // Within that list the item is matched by ShortFilename, so the
                                // first entry with the same short name gets the Checked flag, even
                                // if its full path differs.
                                int indexSourceScript = scriptsList.Scripts.FindIndex(m => m.ShortFilename
                                    .Equals(item.ShortFilename));

                                if (indexSourceScript > -1)
                                {
                                    scriptsList.Scripts[indexSourceScript].Checked = true;
                                }
                                ScriptFileList.Add(item);

                                if (!ScriptsForm.Instance.Project.ExecuteScripts.IsScriptListExists(item.Filename))
                                {
                                    ScriptsForm.Instance.Project.ExecuteScripts.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            ScriptsForm.Instance.StatusBarInfo();
            ScriptsForm.Instance.Project.State = ProjectState.Modified;
        }

        /// <summary>
        /// Checks the selected scripts and lists and queues them for execution. For a script inside
        /// a list, the parent's tri-state is recomputed and the source entry is marked checked.
        /// </summary>
        public void CheckSelectedNodes()
        {
            // With CellSelect mode and the single tlcScript column, each selected row gives one
            // cell, so this walks selected nodes one by one.
            foreach (TreeListCell tlcWantedCell in tlScripts.GetSelectedCells())
            {
                if (tlcWantedCell.Node.Tag is ScriptFileListItem)
                {
                    tlcWantedCell.Node.Checked = true;
                    var item = tlcWantedCell.Node.Tag as ScriptFileListItem;
                    ScriptFileList.Add(item);

                    if (!ScriptsForm.Instance.Project.ExecuteScripts.IsScriptListExists(item.Filename))
                    {
                        ScriptsForm.Instance.Project.ExecuteScripts.Add(item);
                    }

                    // No parent means a loose top-level script, whose source entry lives in
                    // RootList rather than in a list of the project set.
                    if (tlcWantedCell.Node.ParentNode == null)
                    {
                        int indexRootlist = ScriptsForm.Instance.Project.RootList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(item.ShortFilename));

                        if (indexRootlist > -1)
                        {
                            ScriptsForm.Instance.Project.RootList.Scripts[indexRootlist].Checked = true;
                        }
                    }
                    else
                    {
                        ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m => m.FileName
                            .Equals((tlcWantedCell.Node.ParentNode.Tag as ScriptFileList).FileName));

                        int indexSourceScript = scriptsList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(item.ShortFilename));

                        if (indexSourceScript > -1)
                        {
                            // The parent's state is recomputed after this node was checked, so the
                            // count includes it. Example: a list of 3 scripts with only this one
                            // checked gives 1 of 3, so Indeterminate. CheckNodeState also queues
                            // checked siblings missing from ExecuteScripts.
                            tlcWantedCell.Node.ParentNode.CheckState = CheckNodeState(tlcWantedCell.Node.ParentNode.Nodes);
                            scriptsList.Scripts[indexSourceScript].Checked = true;
                        }
                    }
                }
                else if (tlcWantedCell.Node.Tag is ScriptFileList)
                {
                    // A selected list queues each child whose ShortFilename is found in the
                    // project's copy of that list, flags the entry and ticks the child node;
                    // children not found there keep their state.
                    foreach (TreeListNode tln in tlcWantedCell.Node.Nodes)
                    {
                        ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m =>
                            m.FileName.Equals((tln.ParentNode.Tag as ScriptFileList).FileName));

                        int indexSourceScript = scriptsList.Scripts.FindIndex(m =>
                            m.ShortFilename.Equals((tln.Tag as ScriptFileListItem)
                                .ShortFilename));

                        if (indexSourceScript > -1)
                        {
                            ScriptFileList.Add(scriptsList.Scripts[indexSourceScript]);

                            if (!ScriptsForm.Instance.Project.ExecuteScripts.IsScriptListExists(scriptsList.Scripts[indexSourceScript].Filename))
                            {
                                ScriptsForm.Instance.Project.ExecuteScripts.Add(scriptsList.Scripts[indexSourceScript]);
                            }

                            scriptsList.Scripts[indexSourceScript].Checked = true;
                            tln.Checked = true;
                        }
                    }

                    // The list node itself is ticked after its children, whatever number of them
                    // were found in the project list.
                    tlcWantedCell.Node.Checked = true;
                }
            }
        }

        /// <summary>
        /// Two modes: with no scriptList, chosen files go into RootList and appear under the single
        /// selected node; with a scriptList, they go into that list and appear under node. Both
        /// need exactly one selected node tagged as a list, or only a message is shown.
        /// </summary>
        public void DoAddScripts(TreeListNode node = null, ScriptFileList scriptList = null)
        {
            if (tlScripts.Selection.Count != 1)
            {
                MetroMessage.Info(this, GuiStrings.ScriptAdd2NotSelectedList);
                return;
            }

            if (!(tlScripts.Selection[0].Tag is ScriptFileList))
            {
                MetroMessage.Info(this, GuiStrings.ScriptAdd2NotSelectedList);
                return;
            }

            // While the tree has not raised NodeChanged yet, its contents are cleared before
            // anything is appended; this happens after the selection checks above.
            if (m_treeNotYetChanged)
            {
                tlScripts.Nodes.Clear();
            }

            using (Controls.Dialogs.axOpenFileDialog openDialog = new Controls.Dialogs.axOpenFileDialog())
            {
                // Updates are suspended before the dialog opens; each way out of the using block
                // calls EndUpdate, including the early returns after a read failure.
                tlScripts.BeginUpdate();
                openDialog.Title = GuiStrings.SelectScriptFile;
                openDialog.Filter = SQL_FILES;
                openDialog.Multiselect = true;
                openDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;

                // Multiselect is on, so FileNames can hold several paths; a cancelled dialog skips
                // all changes but still reaches EndUpdate and the status bar refresh.
                if (openDialog.ShowDialog(null) == DialogResult.OK && openDialog.FileNames != null)
                {
                    if (scriptList == null)
                    {
                        foreach (string strFile in openDialog.FileNames)
                        {
                            if (string.Compare(Path.GetExtension(strFile), URL, true) != 0)
                            {
                                var script = new ScriptFileListItem
                                {
                                    Filename = strFile
                                };
                                try
                                {
                                    // The text is read with the encoding named by
                                    // GuiOptions.PropagateEncoding, the same one SaveScriptAs and
                                    // SaveScript write with.
                                    script.ScriptText = File.ReadAllText(strFile, Encoding.GetEncoding(GuiOptions.Instance
                                        .PropagateEncoding));
                                }
                                catch (Exception e)
                                {
                                    // A read failure stops the whole batch: files appended earlier
                                    // in this loop stay, later files are not read, and the
                                    // RootList registration and Modified step after the loop are
                                    // skipped, as is the status bar refresh.
                                    string message = $"Could not open script '{Path.GetFileName(strFile)}'.";

                                    message = $"{message}{Environment.NewLine}{Environment.NewLine}{e.Message}";
                                    MetroMessage.Warning(this, message, MessageBoxButtons.OK);
                                    tlScripts.EndUpdate();
                                    return;
                                }


                                // The file's read-only attribute is copied onto the item, so a
                                // read-only file is marked IsReadOnly.
                                if ((File.GetAttributes(strFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                {
                                    script.IsReadOnly = true;
                                }

                                // Short-circuit order: when ExecuteScripts does not contain an
                                // equal item, no question is asked. When it does, the item is
                                // still added unless the user answers No.
                                if (!ScriptsForm.Instance.Project.ExecuteScripts.Contains(script) || MetroMessage.Question(ScriptsForm
                                        .Instance, string.Format(GuiStrings.ScriptIsInTheList, script.ShortFilename),
                                        MessageBoxButtons.YesNo) != DialogResult.No)
                                {
                                    // The item goes into RootList even though its node is appended
                                    // under the selected list node.
                                    ScriptsForm.Instance.Project.RootList.Add(script);

                                    TreeListNode scriptNode = tlScripts.AppendNode(null, tlScripts.Selection[0],
                                        script
                                        );
                                    // Column 0 is the only column, so its value is the text shown
                                    // for the node.
                                    scriptNode.SetValue(0, script.ShortFilename);

                                    // State image 0 is the script icon added first in InitImages;
                                    // list nodes use 1.
                                    scriptNode.StateImageIndex = 0;
                                }
                            }
                        }

                        // RootList is added to the project set after the loop, even when every
                        // file was skipped or declined.
                        ScriptsForm.Instance.Project.ScriptListSet.AddList(ScriptsForm.Instance.Project.RootList);
                        ScriptsForm.Instance.Project.State = ProjectState.Modified;
                    }

                    else
                    {
                        foreach (var strFile in openDialog.FileNames)
                        {
                            if (string.Compare(Path.GetExtension(strFile), URL, true) != 0)
                            {
                                var script = new ScriptFileListItem
                                {
                                    Filename = strFile
                                };
                                try
                                {
                                    script.ScriptText = File.ReadAllText(strFile, Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding));
                                }
                                catch (Exception e)
                                {
                                    string message = $"Could not open script '{Path.GetFileName(strFile)}'.";
                                    message = $"{message}{Environment.NewLine}{Environment.NewLine}{e.Message}";
                                    MetroMessage.Warning(this, message, MessageBoxButtons.OK);
                                    tlScripts.EndUpdate();
                                    return;
                                }

                                if (!ScriptsForm.Instance.Project.ExecuteScripts.Contains(script) || MetroMessage.Question(ScriptsForm
                                        .Instance, string.Format(GuiStrings.ScriptIsInTheList, script.ShortFilename),
                                        MessageBoxButtons.YesNo) != DialogResult.No)
                                {
                                    scriptList.Add(script);
                                    // The node goes under node; if the caller passed null it
                                    // becomes a new top-level node.
                                    TreeListNode scriptNode = tlScripts.AppendNode(null, node,
                                        script
                                        );
                                    scriptNode.SetValue(0, script.ShortFilename);
                                    scriptNode.StateImageIndex = 0;
                                }
                            }
                        }

                        // The list is registered in the project set only when no list with the
                        // same FileName is there yet, so adding to an already opened list does not
                        // register it twice.
                        if (ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m =>
                            m.FileName.Equals(scriptList.FileName)) == null)
                        {
                            ScriptsForm.Instance.Project.ScriptListSet.AddList(scriptList);
                        }

                        ScriptsForm.Instance.Project.State = ProjectState.Modified;
                    }
                }

                tlScripts.EndUpdate();
            }

            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Works only when exactly one node is selected and it is a list; otherwise nothing
        /// happens. A list with children is fully checked and becomes the only content of
        /// ExecuteScripts before EditListForm opens.
        /// </summary>
        public void DoEditList()
        {
            if (tlScripts.Selection.Count == 1 && tlScripts.Selection[0].Tag is ScriptFileList)
            {
                if (tlScripts.FocusedNode.HasChildren)
                {
                    // ExecuteScripts is cleared first, so scripts queued from other lists leave
                    // the queue, while their tree checkboxes stay ticked.
                    ScriptsForm.Instance.Project.ExecuteScripts.Clear();

                    foreach (TreeListNode node in tlScripts.FocusedNode.Nodes)
                    {
                        if (node.Tag is ScriptFileListItem)
                        {
                            (node.Tag as ScriptFileListItem).Checked = true;
                            ScriptsForm.Instance.Project.ExecuteScripts.Add(node.Tag as ScriptFileListItem);

                            node.Checked = true;
                            node.CheckState = CheckState.Checked;
                        }
                    }

                    tlScripts.FocusedNode.Checked = true;
                    tlScripts.FocusedNode.CheckState = CheckState.Checked;
                }

                EditListForm elForm = new EditListForm(tlScripts.FocusedNode.Tag as ScriptFileList, false);
                elForm.ShowDialog();

                // The tree is rebuilt only when the form reports an edit; otherwise the checks
                // made above remain.
                if (elForm.isScriptDxEdited)
                {
                    // The focused node is a top-level list, so its sibling index is also its index
                    // in tlScripts.Nodes.
                    int focusedIndex = tlScripts.GetNodeIndex(tlScripts.FocusedNode);
                    tlScripts.Nodes[focusedIndex].Nodes.Clear();

                    tlScripts.BeginUpdate();
                    int index = 0;

                    // -1 means the form named no list, and the first list of the project set is
                    // used. Example: IndexToChange 2 rebuilds the children from the third list of
                    // ScriptListSet.
                    if (elForm.IndexToChange != -1)
                    {
                        index = elForm.IndexToChange;
                    }

                    // A new name from the form replaces the node's display text; a null name keeps
                    // the old text.
                    if (elForm.ScriptFileName != null)
                    {
                        tlScripts.FocusedNode.SetValue(0, elForm.ScriptFileName);
                    }

                    // A new ScriptFileList with the same FileName collects the rebuilt items and
                    // becomes the node's Tag, so the node and the project set hold different list
                    // objects with the same items.
                    var scriptFile = new ScriptFileList
                    {
                        FileName = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[index].FileName
                    };

                    // The list node starts checked and is unchecked on the first unchecked child,
                    // so it ends checked or unchecked, never Indeterminate.
                    tlScripts.FocusedNode.Checked = true;

                    for (int i = 0; i < ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[index].Count; i++)
                    {
                        TreeListNode node = tlScripts.AppendNode(null, tlScripts.FocusedNode.Id);

                        node.Tag = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[index].Scripts[i];
                        scriptFile.Add(ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[index].Scripts[i]);

                        // Replace removes every ".sql" in the short name, matching case. Example:
                        // "orders.sql" shows as "orders", while "orders.SQL" keeps its extension.
                        node.SetValue(0, ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[index]
                            .Scripts[i].ShortFilename.Replace(".sql", ""));

                        node.StateImageIndex = 0;
                        node.Checked = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[index].Scripts[i].Checked;

                        if (!node.Checked)
                        {
                            tlScripts.FocusedNode.Checked = false;
                        }
                    }

                    tlScripts.FocusedNode.Tag = scriptFile;
                    tlScripts.Refresh();
                    tlScripts.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Loads a script list file into a new top-level node with one child per script. If a
        /// top-level list already shows the same name, the user is asked before a second copy is
        /// built.
        /// </summary>
        public void DoOpenScriptList()
        {
            if (m_treeNotYetChanged)
            {
                tlScripts.Nodes.Clear();
            }

            using (Controls.Dialogs.axOpenFileDialog openDialog = new Controls.Dialogs.axOpenFileDialog())
            {
                bool listExist = false;

                openDialog.Title = GuiStrings.SelectScriptListFile;
                openDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                openDialog.Filter = AXSLF_FILES;

                if (openDialog.ShowDialog(null) == DialogResult.OK)
                {
                    var scripts = new ScriptFileList();

                    foreach (TreeListNode node in tlScripts.Nodes)
                    {
                        // GetValue(0) returns the node's display object, compared with the file
                        // name without extension, so "deploy.axslf" matches a node showing
                        // "deploy".
                        if (node.Tag is ScriptFileList && node.GetValue(0).Equals(Path
                                                       .GetFileNameWithoutExtension(openDialog.FileName)))
                        {
                            listExist = true;
                        }
                    }

                    if (!listExist)
                    {
                        scripts.Load(openDialog.FileName);

                        tlScripts.BeginUpdate();
                        // A new top-level node; state image 1 is the list icon from InitImages.
                        TreeListNode nodeParent = tlScripts.AppendNode(null, null);
                        nodeParent.Tag = scripts;

                        nodeParent.SetValue(0, Path.GetFileNameWithoutExtension(openDialog.FileName));
                        nodeParent.StateImageIndex = 1;

                        foreach (ScriptFileListItem script in scripts.Scripts)
                        {
                            // The script is both the node data and the Tag; its saved Checked flag
                            // sets the checkbox.
                            TreeListNode node = tlScripts.AppendNode(script, nodeParent, script);

                            node.Checked = script.Checked;

                            node.SetValue(0, script.ShortFilename);
                            node.StateImageIndex = 0;
                        }

                        // The new list's tri-state comes from its children; CheckNodeState also
                        // queues checked children missing from ExecuteScripts.
                        nodeParent.CheckState = CheckNodeState(nodeParent.Nodes);
                        //this is important for root-level nodes; a top-level script keeps its own state
                        if (tlScripts.Nodes[0].Tag is ScriptFileList)
                        {
                            // When the first top-level node is the list just built, this repeats
                            // the call and finds its children already queued, so nothing more is
                            // added; when it is another list, its state and queue are refreshed.
                            tlScripts.Nodes[0].CheckState = CheckNodeState(tlScripts.Nodes[0].Nodes);
                        }
                        tlScripts.Refresh();
                        tlScripts.EndUpdate();
                        tlScripts.ExpandToLevel(nodeParent.Level);
                        // The list joins the project set only after its node is built, which is
                        // also why CheckNodeState above could not find it by list.
                        ScriptsForm.Instance.Project.ScriptListSet.AddList(scripts);
                        ScriptsForm.Instance.Project.State = ProjectState.Modified;
                    }
                    else
                    {
                        // Answering No returns at once, skipping the status bar refresh at the
                        // end.
                        if (MetroMessage.Question(this, GuiStrings.ScriptListAlreadyExists, MessageBoxButtons.YesNo) ==
                            DialogResult.Yes)
                        {
                            scripts.Load(openDialog.FileName);

                            tlScripts.BeginUpdate();
                            TreeListNode node = tlScripts.AppendNode(null, null);
                            node.Tag = scripts;

                            node.SetValue(0, Path.GetFileNameWithoutExtension(openDialog.FileName));
                            node.StateImageIndex = 1;

                            foreach (ScriptFileListItem script in scripts.Scripts)
                            {
                                TreeListNode scriptNode = tlScripts.AppendNode(script, node, script);
                                scriptNode.Checked = script.Checked;

                                scriptNode.SetValue(0, script.ShortFilename);
                                scriptNode.StateImageIndex = 0;
                            }

                            node.CheckState = CheckNodeState(node.Nodes);
                            //this is important for root-level nodes; a top-level script keeps its own state
                            if (tlScripts.Nodes[0].Tag is ScriptFileList)
                            {
                                tlScripts.Nodes[0].CheckState = CheckNodeState(tlScripts.Nodes[0].Nodes);
                            }
                            tlScripts.Refresh();
                            tlScripts.EndUpdate();
                            tlScripts.ExpandToLevel(node.Level);
                            ScriptsForm.Instance.Project.ScriptListSet.AddList(scripts);


                            // In this branch a project still marked New keeps that state; the
                            // first branch sets Modified without this check.
                            if (ScriptsForm.Instance.Project.State != ProjectState.New)
                            {
                                ScriptsForm.Instance.Project.State = ProjectState.Modified;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }

            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Deletes selected script nodes, at the top level or one level down, whose Filename equals
        /// the given script's. If the last deleted node's parent is left empty, that list is
        /// removed from the project set and from the tree.
        /// </summary>
        private void RemoveSelectedScript(ScriptFileListItem script)
        {
            List<TreeListNode> nodesToRemove = new List<TreeListNode>();
            foreach (TreeListNode tln in tlScripts.Nodes)
            {
                // A top-level node that is not a selected script goes to the else branch, which
                // looks only at its direct children.
                if (tln.Tag is ScriptFileListItem && tln.Selected)
                {
                    nodesToRemove.Add(tln);
                }
                else
                {
                    foreach (TreeListNode tlnChild in tln.Nodes)
                    {
                        if (tlnChild.Tag is ScriptFileListItem && tlnChild.Selected)
                        {
                            nodesToRemove.Add(tlnChild);
                        }
                    }
                }
            }

            TreeListNode parentNode = null;

            foreach (TreeListNode treeNode in nodesToRemove)
            {
                // Matching is by full Filename string, so other selected scripts with different
                // paths stay.
                if (treeNode.Tag is ScriptFileListItem && (treeNode.Tag as ScriptFileListItem).Filename == script.Filename)
                {
                    parentNode = treeNode.ParentNode;
                    tlScripts.DeleteNode(treeNode);
                }
            }

            // Only the parent of the last matching node is kept, so an emptied list is removed
            // only when it held that node; a deleted top-level script leaves parentNode null.
            if (parentNode != null && !parentNode.HasChildren)
            {
                ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Remove(parentNode.Tag as ScriptFileList);
                tlScripts.DeleteNode(parentNode);
            }
        }

        /// <summary>
        /// Asks once, then removes the selected scripts and lists from the project collections, the
        /// editor and the tree.
        /// </summary>
        public void DoRemoveScript()
        {
            int count = 0;

            // Counting stops at 2 because the number only chooses singular or plural text in
            // GetMetroMessage. Example: 5 selected scripts give count 2 and a plural message.
            foreach (TreeListNode tln in tlScripts.Selection)
            {
                if (tln.Tag is ScriptFileListItem)
                {
                    count++;

                    if (count == 2)
                    {
                        break;
                    }
                }
            }

            // The question is asked whenever the tree has nodes, even when count is 0 because only
            // lists are selected.
            if (tlScripts.Nodes.Count > 0)
            {
                DialogResult mbr = MetroMessage.Question(this, GetMetroMessage(GuiStrings.RemoveScriptConfirmation, count),
                                                 MessageBoxButtons.YesNo);

                if (mbr == DialogResult.Yes)
                {
                    // Nodes stay in the tree until DeleteSelectedScripts runs at the end, so both
                    // passes below walk the same selection.
                    TreeListMultiSelection selectedRows = tlScripts.Selection;

                    foreach (TreeListNode tlnWantedNode in selectedRows)
                    {
                        if (tlnWantedNode.Tag is ScriptFileListItem)
                        {
                            // A top-level script's entry lives in RootList; it is also taken out
                            // of the execution list through both names that reach it.
                            if (tlnWantedNode.ParentNode == null)
                            {
                                ScriptsForm.Instance.Project.RootList.Scripts.Remove(tlnWantedNode.Tag as ScriptFileListItem);
                                ScriptFileList.Scripts.Remove(tlnWantedNode.Tag as ScriptFileListItem);
                                ScriptsForm.Instance.Project.ExecuteScripts.Scripts.Remove(tlnWantedNode.Tag as ScriptFileListItem);
                            }
                            else
                            {
                                // The removal runs once per selected row that is not the parent
                                // list itself; the script's own row always qualifies, because its
                                // tag is not a list, so the removal runs at least once.
                                foreach (TreeListNode tlnScript in selectedRows)
                                {
                                    if (tlnWantedNode.ParentNode.Tag is ScriptFileList && (tlnWantedNode.ParentNode.Tag as ScriptFileList) !=
                                        (tlnScript.Tag as ScriptFileList))
                                    {
                                        // Any exception here, such as a null from Find when no
                                        // list has the parent's FileName, skips that row and goes
                                        // on.
                                        try
                                        {
                                            ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m => m.FileName
                                                .Equals((tlnWantedNode.ParentNode.Tag as ScriptFileList).FileName)).Scripts.Remove(tlnWantedNode.Tag
                                                as ScriptFileListItem);
                                            ScriptFileList.Scripts.Remove(tlnWantedNode.Tag as ScriptFileListItem);
                                            ScriptsForm.Instance.Project.ExecuteScripts.Scripts.Remove(tlnWantedNode.Tag
                                                as ScriptFileListItem);
                                        }
                                        catch
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Second pass: a selected list leaves this control's set and the project set,
                    // its scripts leave the execution list, and the editor is cleared if it shows
                    // one of them.
                    foreach (TreeListNode tln in selectedRows)
                    {
                        if (tln.Tag is ScriptFileList)
                        {
                            ScriptFileList list = tln.Tag as ScriptFileList;
                            m_scriptListSet.RemoveList(list);
                            ScriptsForm.Instance.Project.ScriptListSet.RemoveList(list);

                            foreach (ScriptFileListItem script in list.Scripts)
                            {
                                ScriptFileList.Scripts.Remove(script);

                                if (script.Filename == ScriptsForm.Instance.GetActiveFileNameScriptEditor())
                                {
                                    ScriptsForm.Instance.ClearEditorText();
                                }
                            }

                            continue;
                        }

                        // A selected script is also taken out of the project list named
                        // "rootList", if the project set holds one.
                        if (tln.Tag is ScriptFileListItem)
                        {
                            ScriptsForm.Instance.Project.RootList.Remove(tln.Tag as ScriptFileListItem);
                            ScriptFileList rootList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m => m.FileName
                                .Equals("rootList"));

                            if (rootList != null)
                            {
                                int indexsource = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.IndexOf(rootList);
                                ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[indexsource].Scripts
                                    .Remove(tln.Tag as ScriptFileListItem);
                            }

                            if ((tln.Tag as ScriptFileListItem).Filename == ScriptsForm.Instance.GetActiveFileNameScriptEditor())
                            {
                                ScriptsForm.Instance.ClearEditorText();
                            }
                        }
                    }

                    // Tree nodes are deleted last, after all project collections were updated from
                    // the Tags.
                    DeleteSelectedScripts();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    ScriptsForm.Instance.StatusBarInfo();
                }
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.TheListIsEmpty);
            }
        }

        /// <summary>
        /// Saves every top-level list node through SaveAll; loose top-level scripts fail the
        /// as-cast and are skipped.
        /// </summary>
        public void DoSaveScriptList()
        {
            // save all
            if (tlScripts.Nodes.Count > 0)
            {
                foreach (TreeListNode tlnRoot in tlScripts.Nodes)
                {
                    ScriptFileList list = tlnRoot.Tag as ScriptFileList;

                    if (list != null)
                    {
                        // The items are copied into a new BindingList, so SaveAll gets a separate
                        // collection holding the same items.
                        BindingList<ScriptFileListItem> files = new BindingList<ScriptFileListItem>();

                        foreach (ScriptFileListItem script in list.Scripts)
                        {
                            files.Add(script);
                        }

                        // A list with no FileName is saved under the default export location
                        // instead.
                        if (string.IsNullOrEmpty(list.FileName))
                        {
                            ScriptFileList.SaveAll(GuiOptions.Instance.DefaultExportLocation, files);
                        }
                        else
                        {
                            ScriptFileList.SaveAll(list.FileName, files);
                        }
                    }
                }
            }
            else
            {
                // The warning appears only when the tree has no nodes at all; a tree holding only
                // loose scripts saves nothing and shows no message.
                MetroMessage.Warning(this, GuiStrings.PleaseSelectScriptList, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Offers a save dialog and calls Save through the ScriptFileList name with the chosen
        /// path; a cancelled dialog leaves the file and m_fileName untouched.
        /// </summary>
        public void DoSaveScriptListAs()
        {
            //save all as
            if (tlScripts.Nodes.Count > 0)
            {
                using (Controls.Dialogs.axSaveFileDialog axSaveFileDialog = new Controls.Dialogs.axSaveFileDialog())
                {
                    axSaveFileDialog.Title = GuiStrings.SelectScriptListFile;
                    axSaveFileDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                    axSaveFileDialog.Filter = AXSLF_FILES;

                    if (axSaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        ScriptFileList.Save(axSaveFileDialog.FileName);
                        m_fileName = axSaveFileDialog.FileName;
                    }
                }
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.TheListIsEmpty);
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from the project set in its order. The list named "rootList"
        /// becomes loose top-level scripts; every other list becomes a parent node with one child
        /// per script. Checked scripts not yet in the execution list are queued.
        /// </summary>
        public void FillTree()
        {
            // Clearing first lets this run again after any change without duplicating nodes.
            tlScripts.ClearNodes();

            foreach (ScriptFileList scripts in ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet)
            {
                if (scripts.FileName.Equals("rootList"))
                {
                    tlScripts.BeginUpdate();
                    // A null parent makes AppendNode create top-level nodes, so the "rootList"
                    // scripts sit beside the list nodes.
                    TreeListNode node = null;

                    foreach (ScriptFileListItem script in scripts.Scripts)
                    {
                        TreeListNode scriptNode = tlScripts.AppendNode(script, node, script);
                        scriptNode.Checked = script.Checked;

                        // A script is queued only when its Checked flag is set and
                        // IsScriptListExists does not report its Filename, so rebuilding
                        // repeatedly does not queue it again.
                        if (script.Checked && !ScriptFileList.IsScriptListExists(script.Filename))
                        {
                            ScriptFileList.Scripts.Add(script);
                        }

                        scriptNode.SetValue(0, script.ShortFilename);
                        scriptNode.StateImageIndex = 0;
                    }

                    tlScripts.EndUpdate();
                }
                else
                {
                    tlScripts.BeginUpdate();
                    TreeListNode nodeParent = tlScripts.AppendNode(null, null);
                    nodeParent.Tag = scripts;

                    // The shown name is the list's file name without folder or extension. Example:
                    // "lists\deploy.axslf" shows as "deploy".
                    nodeParent.SetValue(0, Path.GetFileNameWithoutExtension(scripts.FileName));
                    nodeParent.StateImageIndex = 1;

                    foreach (ScriptFileListItem script in scripts.Scripts)
                    {
                        TreeListNode scriptNode = tlScripts.AppendNode(script, nodeParent, script);
                        scriptNode.Checked = script.Checked;

                        if (script.Checked && !ScriptFileList.IsScriptListExists(script.Filename))
                        {
                            ScriptFileList.Scripts.Add(script);
                        }

                        scriptNode.SetValue(0, script.ShortFilename);
                        scriptNode.StateImageIndex = 0;
                    }

                    nodeParent.CheckState = CheckNodeState(nodeParent.Nodes);
                    //this is important for root-level nodes; a top-level script keeps its own state
                    if (tlScripts.Nodes[0].Tag is ScriptFileList)
                    {
                        // If "rootList" came first, Nodes[0] is a loose script and the type test
                        // skips it; otherwise the first list's state is refreshed on each pass.
                        tlScripts.Nodes[0].CheckState = CheckNodeState(tlScripts.Nodes[0].Nodes);
                    }
                    tlScripts.Refresh();
                    tlScripts.EndUpdate();
                    tlScripts.ExpandToLevel(nodeParent.Level);
                }
            }

            tlScripts.Refresh();
            // Sizes the single visible column to its content once, after every node is in place.
            tlScripts.BestFitColumns();
        }

        /// <summary>
        /// Reads a script list file and adds its scripts, skipping any the selected list already
        /// contains, under the one selected list node. Same selection rules and messages as
        /// AddIntoSelectedList.
        /// </summary>
        public void InsertIntoSelectedList()
        {
            if (tlScripts.GetSelectedCells().Count > 1)
            {
                MetroMessage.Info(this, GuiStrings.OnlyOneScriptCanBeSaved);
            }
            else if (tlScripts.GetSelectedCells().Count < 1)
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedInsert);
            }
            else if (tlScripts.GetSelectedCells()[0].Node.Tag is ScriptFileList)
            {
                var selectedList = tlScripts.GetSelectedCells()[0].Node.Tag as ScriptFileList;

                if (selectedList != null)
                {
                    using (Controls.Dialogs.axOpenFileDialog openDialog = new Controls.Dialogs.axOpenFileDialog())
                    {
                        openDialog.Title = GuiStrings.SelectScriptListFile;
                        openDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                        openDialog.Filter = AXSLF_FILES;

                        if (openDialog.ShowDialog(null) == DialogResult.OK)
                        {
                            // A temporary list built from the file; only its items are kept, the
                            // list object itself is dropped.
                            ScriptFileList scripts = new ScriptFileList();
                            scripts.NewList();
                            scripts.AddToExistingList(openDialog.FileName);

                            foreach (ScriptFileListItem file in scripts)
                            {
                                // Contains decides duplicates, so an item equal to one already in
                                // the list gets no new node.
                                if (!selectedList.Contains(file))
                                {
                                    selectedList.Add(file);

                                    TreeListNode node = tlScripts.AppendNode(null, tlScripts.GetSelectedCells()[0].Node,
                                        file
                                        );
                                    node.SetValue(0, file.ShortFilename);

                                    node.StateImageIndex = 0;
                                }
                            }
                        }
                    }

                    // Expands the focused node and marks Modified even when the dialog was
                    // cancelled; RootList and the project set are not changed here.
                    tlScripts.FocusedNode.Expanded = true;

                    ScriptsForm.Instance.Project.State = ProjectState.Modified;
                }
                else
                {
                    MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedInsert);
                }
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedInsert);
            }
        }

        /// <summary>
        /// Moves the focused script one place down among its siblings, then swaps the same two
        /// scripts in the execution list if both are queued.
        /// </summary>
        public void MoveDown()
        {
            if (tlScripts.FocusedNode != null)
            {
                if (tlScripts.FocusedNode.Tag is ScriptFileListItem)
                {
                    if (tlScripts.FocusedNode != null)
                    {
                        tlScripts.BeginUpdate();

                        // Moves only the tree node. On the last child the index runs past the end,
                        // and the node stays where it is. The neighbour it swaps with is the next
                        // node before the move.
                        TreeListNode nextNode = tlScripts.FocusedNode.NextNode;
                        tlScripts.SetNodeIndex(tlScripts.FocusedNode, tlScripts.GetNodeIndex(tlScripts.FocusedNode) + 1);

                        tlScripts.EndUpdate();

                        if (nextNode != null)
                        {
                            try
                            {
                                // Both scripts are found in the execution list by ShortFilename.
                                // Example: queue [a, b, c], focused b, next c: the indexes are 1
                                // and 2 and the queue becomes [a, c, b]. When either is not
                                // queued, the queue keeps its order.
                                int focusedIndex = ScriptFileList.Scripts.FindIndex(s => s.ShortFilename.Equals((tlScripts.FocusedNode.Tag as ScriptFileListItem).ShortFilename));
                                int nextIndex = ScriptFileList.Scripts.FindIndex(s => s.ShortFilename.Equals((nextNode.Tag as ScriptFileListItem).ShortFilename));

                                if (focusedIndex >= 0 && nextIndex >= 0)
                                {
                                    SwapScripts(ScriptFileList, focusedIndex, nextIndex);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Modified is set even when the node was already last and did not move.
                    ScriptsForm.Instance.Project.State = ProjectState.Modified;
                }
                else
                {
                    MetroMessage.Info(this, GuiStrings.ScriptNotSelectedMoveDown);
                }
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedMoveDown);
            }
        }

        /// <summary>
        /// Moves the focused script one place up among its siblings, then swaps the same two
        /// scripts in the execution list if both are queued.
        /// </summary>
        public void MoveUp()
        {
            if (tlScripts.FocusedNode != null)
            {
                if (tlScripts.FocusedNode.Tag is ScriptFileListItem)
                {
                    if (tlScripts.FocusedNode != null)
                    {
                        tlScripts.BeginUpdate();

                        // On the first child the index becomes -1, and the node is left at the
                        // top. The neighbour it swaps with is the previous node before the move.
                        TreeListNode prevNode = tlScripts.FocusedNode.PrevNode;
                        tlScripts.SetNodeIndex(tlScripts.FocusedNode, tlScripts.GetNodeIndex(tlScripts.FocusedNode) - 1);

                        tlScripts.EndUpdate();

                        if (prevNode != null)
                        {
                            try
                            {
                                // Same matching by ShortFilename as in MoveDown. Example: queue
                                // [a, b, c], focused c, previous b: indexes 2 and 1 give [a, c,
                                // b]. Anything throwing inside the try is ignored and the queue
                                // stays as it was.
                                int focusedIndex = ScriptFileList.Scripts.FindIndex(s => s.ShortFilename.Equals((tlScripts.FocusedNode.Tag as ScriptFileListItem).ShortFilename));
                                int previousIndex = ScriptFileList.Scripts.FindIndex(s =>
                                                                                      s.ShortFilename.Equals((prevNode.Tag as ScriptFileListItem)
                                                                                            .ShortFilename));

                                if (focusedIndex >= 0 && previousIndex >= 0)
                                {
                                    SwapScripts(ScriptFileList, focusedIndex, previousIndex);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    ScriptsForm.Instance.Project.State = ProjectState.Modified;
                }
                else
                {
                    MetroMessage.Info(this, GuiStrings.ScriptNotSelectedMoveUp);
                }
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedMoveUp);
            }
        }

        /// <summary>
        /// Removes the selected list nodes and their scripts after one confirmation. Selected loose
        /// scripts are ignored, and this control's own set is not touched.
        /// </summary>
        public void RemoveSelectedScriptList()
        {
            int count = 0;

            foreach (TreeListNode tlnWantedNode in tlScripts.Selection)
            {
                if (tlnWantedNode.Tag is ScriptFileList)
                {
                    count++;
                }
            }

            // With no list selected, only a message is shown and no question is asked.
            if (count == 0)
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedRemove);
                return;
            }

            DialogResult mbr = MetroMessage.Question(this, GetMetroMessage(GuiStrings.RemoveScriptListConfirmation, count),
                                             MessageBoxButtons.YesNo);

            if (mbr == DialogResult.Yes)
            {
                // The selected cells are captured before anything changes, and nodes are deleted
                // only after the loop over Selection ends, so that loop never meets a deleted
                // node.
                List<TreeListCell> selectedCells = tlScripts.GetSelectedCells();

                foreach (TreeListNode tlnWanted in tlScripts.Selection)
                {
                    ScriptFileList list = tlnWanted.Tag as ScriptFileList;

                    if (list != null)
                    {
                        // Each script of the list leaves the execution list; if the editor shows
                        // one of them, its text is cleared.
                        foreach (ScriptFileListItem script in list.Scripts)
                        {
                            ScriptFileList.Scripts.Remove(script);

                            if (script.Filename == ScriptsForm.Instance.GetActiveFileNameScriptEditor())
                            {
                                ScriptsForm.Instance.ClearEditorText();
                            }
                        }

                        if (ScriptsForm.Instance.Project.ScriptListSet.Contains(list))
                        {
                            ScriptsForm.Instance.Project.ScriptListSet.RemoveList(list);
                        }
                    }
                }

                foreach (TreeListCell cellToRemove in selectedCells)
                {
                    if (cellToRemove.Node.Tag is ScriptFileList)
                    {
                        tlScripts.DeleteNode(cellToRemove.Node);
                    }
                }
            }
        }

        /// <summary>
        /// Saves one list under a path chosen in a dialog, suggesting the list's current file name,
        /// and shows the new name on the focused node.
        /// </summary>
        public void SaveListAs(ScriptFileList scripts)
        {
            using (Controls.Dialogs.axSaveFileDialog axSave = new Controls.Dialogs.axSaveFileDialog())
            {
                axSave.Filter = AXSLF_FILES;
                axSave.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;

                // Any exception from Path.GetFileName is ignored, leaving the dialog's default
                // file name.
                try
                {
                    axSave.FileName = Path.GetFileName(scripts.FileName);
                }
                catch
                {
                }

                if (axSave.ShowDialog() == DialogResult.OK)
                {
                    scripts.Save(axSave.FileName);
                    // The focused node is renamed, so this relies on it being the list that was
                    // passed in. Example: saving as "release.axslf" shows "release".
                    tlScripts.FocusedNode.SetValue(0, Path.GetFileNameWithoutExtension(axSave.FileName));
                }
            }
        }

        /// <summary>
        /// Writes the script text to a chosen .sql path in the configured encoding, points the
        /// item's Filename at that path, and returns the name without extension. A cancelled dialog
        /// returns an empty string and changes nothing.
        /// </summary>
        public string SaveScriptAs(ScriptFileListItem script)
        {
            using (Controls.Dialogs.axSaveFileDialog saveDialog = new Controls.Dialogs.axSaveFileDialog())
            {
                saveDialog.Filter = SQL_FILES;
                saveDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                saveDialog.FileName = script.ShortFilename;
                saveDialog.Title = GuiStrings.SaveSQLScriptAs;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(saveDialog.FileName, script.ScriptText, Encoding.GetEncoding(GuiOptions.Instance
                        .PropagateEncoding));

                    script.Filename = saveDialog.FileName;
                    return Path.GetFileNameWithoutExtension(saveDialog.FileName);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Needs exactly one selected cell on a script node; the node's text is updated only when
        /// SaveScriptAs returns a non-empty name, so a cancel leaves it unchanged.
        /// </summary>
        public void SaveSelectedScript()
        {
            if (tlScripts.GetSelectedCells().Count > 1)
            {
                MetroMessage.Info(this, GuiStrings.OnlyOneScriptCanBeSaved);
            }
            else if (tlScripts.GetSelectedCells().Count < 1)
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedSave);
            }
            else if (tlScripts.GetSelectedCells()[0].Node.Tag is ScriptFileListItem)
            {
                string fileName = SaveScriptAs(tlScripts.GetSelectedCells()[0].Node.Tag as ScriptFileListItem);

                if (!string.IsNullOrEmpty(fileName))
                {
                    tlScripts.GetSelectedCells()[0].Node.SetValue(0, fileName);
                }
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedSave);
            }
        }

        /// <summary>
        /// Sets toolbar glyphs; only the constructor taking visibleBar calls it.
        /// </summary>
        public void SetBarIcons()
        {
            bbOpenScriptList.Glyph = Icons.Open.Small(Overlays.Script, OverlayDock.BottomRight);
            bbEditScriptList.Glyph = Icons.ScriptListArrows.Small(Overlays.Edit, OverlayDock.MiddleLeft);
            btnAddScript.Glyph = Icons.ScriptList.Small(Overlays.Add);
            btnInsert.Glyph = Icons.ScriptList.Small(Overlays.Open);
            btnRemove.Glyph = Icons.ScriptList.Small(Overlays.Remove);
            btnSave.Glyph = Icons.ScriptListArrows.Small(Overlays.Save);
            btnMoveUp.Glyph = Icons.ScriptList.Small(Overlays.ArrowUp, OverlayDock.BottomRight);
            btnMoveDown.Glyph = Icons.ScriptList.Small(Overlays.ArrowDown, OverlayDock.BottomRight);
            btnCheckSelected.Glyph = Icons.Execute.Small();
            btnUncheckSelected.Glyph = Icons.Uncheck.Small();
            btnExpandAll.Glyph = Icons.Expand.Button();
            btnCollapseAll.Glyph = Icons.Collapse.Button();
            btnCheckAll.Glyph = Icons.CheckAll.Button();
            btnUncheckAll.Glyph = Icons.Checked.Button();
            btnSaveScript.Glyph = Icons.ScriptList.Small(Overlays.Save);
            btnNewScript.Glyph = Icons.ScriptList.Small(Overlays.New);
            btnNewScriptList.Glyph = Icons.ScriptListArrows.Small(Overlays.New);
            btnRemoveList.Glyph = Icons.ScriptListArrows.Small(Overlays.Remove);
        }

        /// <summary>
        /// Unchecks every node, then walks the top-level nodes to clear the source Checked flags
        /// and remove the scripts from the execution list. It mirrors CheckEveryNode, including its
        /// handling of empty trees and childless lists.
        /// </summary>
        public void UncheckEveryNode()
        {
            if (!tlScripts.Nodes.Count.Equals(0))
            {
                tlScripts.UncheckAll();

                foreach (TreeListNode tlnScript in tlScripts.Nodes)
                {
                    if (!tlnScript.HasChildren && tlnScript.Tag is ScriptFileListItem)
                    {
                        var item = tlnScript.Tag as ScriptFileListItem;
                        int indexRootlist = ScriptsForm.Instance.Project.RootList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(item.ShortFilename));

                        if (indexRootlist > -1)
                        {
                            ScriptsForm.Instance.Project.RootList.Scripts[indexRootlist].Checked = false;
                        }

                        // The item is removed through both the private ScriptFileList name and
                        // Project.ExecuteScripts.
                        ScriptFileList.Scripts.Remove(item);
                        ScriptsForm.Instance.Project.ExecuteScripts.Remove(item);
                    }
                    else if (tlnScript.HasChildren)
                    {
                        foreach (TreeListNode tlnChild in tlnScript.Nodes)
                        {
                            {
                                var item = tlnChild.Tag as ScriptFileListItem;

                                ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet
                                    .ScriptListSet.Find(m => m.FileName.Equals((tlnChild.ParentNode.Tag as ScriptFileList).FileName));

                                int indexSourceScript = scriptsList.Scripts.FindIndex(m => m.ShortFilename
                                    .Equals(item.ShortFilename));

                                if (indexSourceScript > -1)
                                {
                                    scriptsList.Scripts[indexSourceScript].Checked = false;
                                }

                                ScriptsForm.Instance.Project.ExecuteScripts.Remove(item);
                                ScriptFileList.Scripts.Remove(item);
                            }
                        }
                    }
                }
            }

            ScriptsForm.Instance.StatusBarInfo();
            ScriptsForm.Instance.Project.State = ProjectState.Modified;
        }

        /// <summary>
        /// Unchecks the selected nodes and removes their scripts from the execution list. It
        /// mirrors CheckSelectedNodes, but its else branch takes any node that is not a script as a
        /// list.
        /// </summary>
        public void UncheckSelectedNodes()
        {
            foreach (TreeListCell tlcWantedCell in tlScripts.GetSelectedCells())
            {
                if (tlcWantedCell.Node.Tag is ScriptFileListItem)
                {
                    tlcWantedCell.Node.Checked = false;
                    var item = tlcWantedCell.Node.Tag as ScriptFileListItem;
                    ScriptFileList.Scripts.Remove(item);
                    ScriptsForm.Instance.Project.ExecuteScripts.Remove(item);

                    if (tlcWantedCell.Node.ParentNode == null)
                    {
                        int indexRootlist = ScriptsForm.Instance.Project.RootList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(item.ShortFilename));

                        if (indexRootlist > -1)
                        {
                            ScriptsForm.Instance.Project.RootList.Scripts[indexRootlist].Checked = false;
                        }
                    }
                    else
                    {
                        ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m => m.FileName
                            .Equals((tlcWantedCell.Node.ParentNode.Tag as ScriptFileList).FileName));

                        int indexSourceScript = scriptsList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(item.ShortFilename));

                        if (indexSourceScript > -1)
                        {
                            // Recomputed after this node was unchecked. Example: 3 children with 2
                            // still checked gives Indeterminate; none checked gives Unchecked.
                            tlcWantedCell.Node.ParentNode.CheckState = CheckNodeState(tlcWantedCell.Node.ParentNode.Nodes);
                            scriptsList.Scripts[indexSourceScript].Checked = false;
                        }
                    }
                }
                else
                {
                    foreach (TreeListNode tln in tlcWantedCell.Node.Nodes)
                    {
                        ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m =>
                            m.FileName.Equals((tln.ParentNode.Tag as ScriptFileList).FileName));

                        int indexSourceScript = scriptsList.Scripts.FindIndex(m =>
                            m.ShortFilename.Equals((tln.Tag as ScriptFileListItem)
                                .ShortFilename));

                        if (indexSourceScript > -1)
                        {
                            scriptsList.Scripts[indexSourceScript].Checked = false;
                            ScriptFileList.Scripts.Remove(scriptsList.Scripts[indexSourceScript]);
                            ScriptsForm.Instance.Project.ExecuteScripts.Remove(scriptsList.Scripts[indexSourceScript]);
                            tln.Checked = false;
                        }
                    }

                    tlcWantedCell.Node.Checked = false;
                }
            }
        }

        /// <summary>
        /// Adds an empty new script, with no file yet, under the focused list node, selects it, and
        /// records it in RootList and in the project's copy of that list.
        /// </summary>
        internal void DoCreateNewScript()
        {
            //no node is selected or a script is selected
            if (tlScripts.Selection.Count == 0 || !(tlScripts.FocusedNode.Tag is ScriptFileList))
            {
                MetroMessage.Info(this, GuiStrings.ScriptAddNotSelectedList);
            }
            else
            {
                ScriptFileList focusedList = tlScripts.FocusedNode.Tag as ScriptFileList;

                if (m_treeNotYetChanged)
                {
                    tlScripts.Nodes.Clear();
                }

                // The counter is raised before the item is built, so each new script gets the next
                // number, and the count is kept in GuiOptions rather than in this control.
                GuiOptions.Instance.ScriptCounter++;

                // IsNew lets tlScripts_SelectionChanged open the script in the editor although no
                // file exists on disk.
                var script = new ScriptFileListItem(false)
                {
                    IsNew = true,
                    NumberOfNewScripts = GuiOptions.Instance.ScriptCounter
                };

                TreeListNode nodeNew = tlScripts.AppendNode(null, tlScripts.FocusedNode);
                // The shown name is everything before the last ".sql" in ShortFilename, for
                // example "name.sql" shows as "name"; a new item's ShortFilename has to contain
                // ".sql" for Substring to succeed.
                nodeNew.SetValue(0,
                    script.ShortFilename.Substring(0,
                        script.ShortFilename.LastIndexOf(".sql")));
                nodeNew.Tag = script;
                nodeNew.StateImageIndex = 0;

                // Selection moves onto the new node alone; when this raises SelectionChanged, the
                // new script reaches the editor.
                tlScripts.Selection.Clear();
                tlScripts.SelectCell(nodeNew, tlcScript);
                nodeNew.Selected = true;

                ScriptsForm.Instance.StatusBarInfo();

                // The new script is also added to RootList, although its node sits under a list.
                ScriptsForm.Instance.Project.RootList.Scripts.Add(script);
                ScriptsForm.Instance.Project.State = ProjectState.Modified;

                // Both branches end the same way: RootList is made sure to be in the project set,
                // then the script is added to the project list whose FileName matches the focused
                // list.
                if (ScriptsForm.Instance.Project.ScriptListSet.Contains(ScriptsForm.Instance.Project.RootList))
                {
                    ScriptFileList sourceList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m => m.FileName
                        .Equals(focusedList.FileName));

                    if (sourceList != null)
                    {
                        int indexsource = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.IndexOf(sourceList);
                        ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[indexsource].Scripts.Add(script);
                    }
                }
                else
                {
                    ScriptsForm.Instance.Project.ScriptListSet.Add(ScriptsForm.Instance.Project.RootList);
                    ScriptFileList sourceList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m => m.FileName
                        .Equals(focusedList.FileName));

                    if (sourceList != null)
                    {
                        int indexsource = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.IndexOf(sourceList);
                        ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[indexsource].Scripts.Add(script);
                    }
                }
            }
        }

        /// <summary>
        /// "Add script(s)" from the short menu: DoAddScripts with no list, so chosen files go into
        /// RootList under the selected list node.
        /// </summary>
        private void AddScript(object sender, EventArgs e)
        {
            DoAddScripts();
            Helper.SetScrollBar(tlScripts);
        }

        /// <summary>
        /// "Add scripts" from a list's context menu, where the right click has made the clicked
        /// list the focused node; that node is expanded and the project marked Modified even after
        /// a cancel.
        /// </summary>
        private void AddScripts(object sender, EventArgs e)
        {
            if (m_treeNotYetChanged)
            {
                tlScripts.Nodes.Clear();
            }

            ScriptFileList focusedList = tlScripts.FocusedNode.Tag as ScriptFileList;

            if (focusedList != null)
            {
                DoAddScripts(tlScripts.FocusedNode, focusedList);
            }

            tlScripts.FocusedNode.Expanded = true;

            ScriptsForm.Instance.Project.State = ProjectState.Modified;
            Helper.SetScrollBar(tlScripts);
        }

        /// <summary>
        /// Edits the one selected list; any other selection shows a message and returns before the
        /// scroll bar update.
        /// </summary>
        private void bbEditScriptList_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tlScripts.Selection.Count != 1)
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedEdit);
                return;
            }
            else if (tlScripts.FocusedNode.Tag is ScriptFileList)
            {
                EditList(sender, e);
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedEdit);
                return;
            }

            Helper.SetScrollBar(tlScripts);
        }

        private void bbOpenScriptList_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoOpenScriptList();
            Helper.SetScrollBar(tlScripts);
        }

        private void btnAddScript_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddIntoSelectedList();
            Helper.SetScrollBar(tlScripts);
        }

        private void btnCheckAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            CheckEveryNode();
        }

        private void btnCheckSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            CheckSelectedNodes();
        }

        private void btnCollapseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            tlScripts.CollapseAll();
            Helper.SetScrollBar(tlScripts);
        }

        private void btnExpandAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            tlScripts.ExpandAll();
            Helper.SetScrollBar(tlScripts);
        }

        private void btnInsert_ItemClick(object sender, ItemClickEventArgs e)
        {
            InsertIntoSelectedList();
            Helper.SetScrollBar(tlScripts);
        }

        /// <summary>
        /// At least one node must be selected and the focused node must be a script; the selection
        /// check comes first.
        /// </summary>
        private void btnMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tlScripts.Selection.Count < 1)
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedMoveDown);
                return;
            }

            if (tlScripts.FocusedNode.Tag is ScriptFileListItem)
            {
                MoveDown();
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedMoveDown);
            }
        }

        private void btnMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tlScripts.Selection.Count < 1)
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedMoveUp);
                return;
            }

            if (tlScripts.FocusedNode.Tag is ScriptFileListItem)
            {
                MoveUp();
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedMoveUp);
            }
        }

        private void btnNewScript_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoCreateNewScript();
        }

        /// <summary>
        /// AddScriptListForm works on its own; the tree is rebuilt from the project afterwards,
        /// whatever the dialog's result.
        /// </summary>
        private void btnNewScriptList_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (AddScriptListForm slForm = new AddScriptListForm())
            {
                slForm.ShowDialog(this);
            }

            FillTree();
        }

        /// <summary>
        /// DoRemoveScript runs once as soon as any selected node is a script; with only lists
        /// selected, a message is shown instead.
        /// </summary>
        private void btnRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tlScripts.Selection.Count < 1)
            {
                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedRemove);
                return;
            }
            else
            {
                foreach (TreeListNode tln in tlScripts.Selection)
                {
                    if (tln.Tag is ScriptFileListItem)
                    {
                        DoRemoveScript();
                        return;
                    }
                }

                MetroMessage.Info(this, GuiStrings.ScriptNotSelectedRemove);
            }

            Helper.SetScrollBar(tlScripts);
        }

        private void btnRemoveList_ItemClick(object sender, ItemClickEventArgs e)
        {
            RemoveSelectedScriptList();
            Helper.SetScrollBar(tlScripts);
        }

        /// <summary>
        /// The single selected node must be a list, otherwise a message is shown; SaveListAs then
        /// renames the focused node.
        /// </summary>
        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tlScripts.Selection.Count == 1)
            {
                ScriptFileList scripts = tlScripts.FocusedNode.Tag as ScriptFileList;

                if (scripts == null)
                {
                    MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedSave);
                    return;
                }

                SaveListAs(scripts);
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedSave);
            }
        }

        private void btnSaveScript_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveSelectedScript();
        }

        private void btnUncheckAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            UncheckEveryNode();
        }

        private void btnUncheckSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            UncheckSelectedNodes();
        }

        private void CheckAllNodes(object sender, EventArgs e)
        {
            CheckEveryNode();
        }

        /// <summary>
        /// Counts checked nodes in nodes and turns the count into a tri-state. Example: 0 of 3
        /// gives Unchecked, 2 of 3 Indeterminate, 3 of 3 Checked; an empty collection counts 0 and
        /// gives Unchecked. As a side effect it queues checked scripts missing from the execution
        /// list.
        /// </summary>
        private CheckState CheckNodeState(TreeListNodes nodes)
        {
            var checkedChildren = 0;

            foreach (TreeListNode node in nodes)
            {
                if (node.Checked)
                {
                    if (node.Tag is ScriptFileListItem)
                    {
                        // A checked script is queued only when neither a ShortFilename match nor
                        // IsScriptListExists on its Filename finds it already there.
                        if (ScriptsForm.Instance.Project.ExecuteScripts.Scripts.FindIndex(m => m.ShortFilename
                            .Equals((node.Tag as ScriptFileListItem).ShortFilename)) < 0 &&
                            !ScriptsForm.Instance.Project.ExecuteScripts.IsScriptListExists((node.Tag as ScriptFileListItem)
                            .Filename))
                        {
                            ScriptsForm.Instance.Project.ExecuteScripts.Add(node.Tag as ScriptFileListItem);
                        }
                    }

                    checkedChildren++;
                }
            }

            if (checkedChildren == 0)
            {
                return CheckState.Unchecked;
            }

            if (checkedChildren > 0 && (checkedChildren < nodes.Count))
            {
                return CheckState.Indeterminate;
            }

            return CheckState.Checked;
        }

        private void CheckSelected(object sender, EventArgs e)
        {
            CheckSelectedNodes();
        }

        /// <summary>
        /// The context-menu version unselects everything before collapsing; the toolbar button only
        /// collapses and updates the scroll bar.
        /// </summary>
        private void CollapseAll(object sender, EventArgs e)
        {
            tlScripts.Selection.UnselectAll();
            tlScripts.CollapseAll();
        }

        private void CreateNewList(object sender, EventArgs e)
        {
            using (AddScriptListForm slForm = new AddScriptListForm())
            {
                slForm.ShowDialog(this);
            }

            FillTree();

            Helper.SetScrollBar(tlScripts);
        }

        private void CreateNewScript(object sender, EventArgs e)
        {
            DoCreateNewScript();
            Helper.SetScrollBar(tlScripts);
        }

        /// <summary>
        /// Looks only two levels deep: top-level scripts and lists, and the direct children of
        /// lists. This matches the depth the rest of this control builds. A selected list goes
        /// with all of its scripts, as DoRemoveScript has taken it out of the project.
        /// </summary>
        private void DeleteSelectedScripts()
        {
            List<TreeListNode> nodesToRemove = new List<TreeListNode>();

            foreach (TreeListNode tln in tlScripts.Nodes)
            {
                // A selected top-level node is taken whole and its children are not visited, so
                // deleting it deletes its children with it.
                if ((tln.Tag is ScriptFileListItem || tln.Tag is ScriptFileList) && tln.Selected)
                {
                    nodesToRemove.Add(tln);
                }
                else
                {
                    foreach (TreeListNode tlnChild in tln.Nodes)
                    {
                        if (tlnChild.Tag is ScriptFileListItem && tlnChild.Selected)
                        {
                            nodesToRemove.Add(tlnChild);
                        }
                    }
                }
            }

            foreach (TreeListNode treeNode in nodesToRemove)
            {
                TreeListNode parent = treeNode.ParentNode;
                tlScripts.DeleteNode(treeNode);

                // A parent left with no children is removed from the project set and deleted, so
                // empty lists do not stay in the tree.
                if (parent != null && !parent.HasChildren)
                {
                    // For the "rootList" parent, the deleted node's item is also taken out of that
                    // list object before the list leaves the project set.
                    if ((parent.Tag as ScriptFileList).FileName == "rootList")
                    {
                        (parent.Tag as ScriptFileList).Scripts.Remove(treeNode.Tag as ScriptFileListItem);
                    }

                    ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Remove(parent.Tag as ScriptFileList);
                    tlScripts.DeleteNode(parent);
                }
            }
        }

        /// <summary>
        /// The short menu shown for a right click on empty space, in this order: New script (unless
        /// DisableNewScriptItem), Add script(s), New script list, Open script list.
        /// </summary>
        private void DrawEmptyMenu(Point p)
        {
            TreeListMenu treeListMenu = new TreeListMenu(tlScripts);

            //new script
            DXMenuItem newScriptMenuItem = new DXMenuItem("New script", new EventHandler(CreateNewScript))
            {
                Image = Icons.ScriptList.Small(Overlays.New)
            };

            //add script
            DXMenuItem addScriptMenuItem = new DXMenuItem("Add script(s)", new EventHandler(AddScript))
            {
                Image = Icons.ScriptList.Small(Overlays.Add)
            };

            //open script list
            DXMenuItem openListMenuItem = new DXMenuItem("Open script list", new EventHandler(OpenScriptList))
            {
                Image = Icons.Open.Small(Overlays.Script, OverlayDock.BottomRight)
            };

            //new script list
            DXMenuItem newListMenuItem = new DXMenuItem("New script list", new EventHandler(CreateNewList))
            {
                Image = Icons.ScriptListArrows.Small(Overlays.New),
                BeginGroup = true
            };

            if (!DisableNewScriptItem)
            {
                treeListMenu.Items.Add(newScriptMenuItem);
            }

            treeListMenu.Items.Add(addScriptMenuItem);
            treeListMenu.Items.Add(newListMenuItem);
            treeListMenu.Items.Add(openListMenuItem);
            treeListMenu.Show(p);
        }

        private void EditList(object sender, EventArgs e)
        {
            DoEditList();

            Helper.SetScrollBar(tlScripts);
        }

        private void ExpandAll(object sender, EventArgs e)
        {
            tlScripts.ExpandAll();
            Helper.SetScrollBar(tlScripts);
        }

        /// <summary>
        /// Makes the message plural when n is above 1, adding "s" before a final '?' or at the end.
        /// Example: "Remove this script?" with n 2 gives "Remove this scripts?". For n 1 or less, s
        /// comes back unchanged; with n above 1, s must not be empty.
        /// </summary>
        private string GetMetroMessage(string s, int n)
        {
            if (n > 1)
            {
                if (s[s.Length - 1] == '?')
                {
                    s = s.Insert(s.Length - 1, "s");
                }
                else
                {
                    s += "s";
                }
            }

            return s;
        }

        /// <summary>
        /// Builds every menu item, then adds a set chosen by the exact type of the first selected
        /// cell's Tag: list items for a list, move, save and remove items for a script. With no
        /// selection or a null Tag, the menu is shown empty.
        /// </summary>
        private void InitializeMenu(Point p)
        {
            TreeListMenu treeListMenu = new TreeListMenu(tlScripts);

            //move up
            DXMenuItem upMenuItem = new DXMenuItem(GuiStrings.MoveUp, new EventHandler(moveUpScript))
            {
                Image = Icons.ScriptList.Small(Overlays.ArrowUp, OverlayDock.BottomRight)
            };

            //move down
            DXMenuItem downMenuItem = new DXMenuItem(GuiStrings.MoveDown, new EventHandler(moveDownScript))
            {
                Image = Icons.ScriptList.Small(Overlays.ArrowDown, OverlayDock.BottomRight)
            };

            //save script as...
            DXMenuItem saveScriptMenuItem = new DXMenuItem(GuiStrings.SaveSelectedScript, new EventHandler(SaveScriptAs))
            {
                Image = Icons.ScriptList.Small(Overlays.Save)
            };

            //remove script
            DXMenuItem removeScriptMenuItem = new DXMenuItem(GuiStrings.RemoveSelectedScript, new EventHandler(RemoveScript))
            {
                Image = Icons.ScriptList.Small(Overlays.Remove)
            };

            if (tlScripts.Selection.Count > 1)
            {
                // The caption turns plural when more than one node is selected, whether they are
                // scripts or lists.
                removeScriptMenuItem.Caption += "s";
            }

            //edit list form
            DXMenuItem editListMenuItem = new DXMenuItem(GuiStrings.EditSelectedScriptList, new EventHandler(EditList))
            {
                Image = Icons.ScriptListArrows.Small(Overlays.Edit, OverlayDock.MiddleLeft)
            };

            //remove all
            DXMenuItem removeAllMenuItem = new DXMenuItem(GuiStrings.RemoveAll, new EventHandler(RemoveAllScripts));

            //save list as
            DXMenuItem saveAsListMenuItem = new DXMenuItem(GuiStrings.SaveSelectedScriptList, new EventHandler(SaveAsList))
            {
                Image = Icons.ScriptListArrows.Small(Overlays.Save)
            };

            //select all
            DXMenuItem selectAllMenuItem = new DXMenuItem(GuiStrings.SelectAll, new EventHandler(SelectAll))
            {
                Image = Icons.SelectAll.Small(),
                BeginGroup = true
            };

            //save all
            DXMenuItem saveAllMenuItem = new DXMenuItem(GuiStrings.SaveAll, new EventHandler(SaveAll));

            //remove selected list of scripts
            DXMenuItem removeListMenuItem = new DXMenuItem(GuiStrings.RemoveSelectedScriptList, new EventHandler(RemoveDxMenuScriptList))
            {
                Image = Icons.ScriptListArrows.Small(Overlays.Remove)
            };

            DXMenuItem addScriptsMenuItem = new DXMenuItem(GuiStrings.AddScripts, new EventHandler(AddScripts))
            {
                Image = Icons.ScriptList.Small(Overlays.Add)
            };

            DXMenuItem checkAllMenu = new DXMenuItem(GuiStrings.CheckAll, new EventHandler(CheckAllNodes))
            {
                Image = Icons.CheckAll.Small(),
                BeginGroup = true
            };

            DXMenuItem uncheckAllMenu = new DXMenuItem(GuiStrings.UncheckAll, new EventHandler(UncheckAllNodes))
            {
                Image = Icons.Checked.Small()
            };

            DXMenuItem checkMenu = new DXMenuItem(GuiStrings.CheckSelected, new EventHandler(CheckSelected))
            {
                Image = Icons.Execute.Small(),
                BeginGroup = true
            };

            DXMenuItem uncheckMenu = new DXMenuItem(GuiStrings.UncheckSelected, new EventHandler(UncheckSelected))
            {
                Image = Icons.Uncheck.Small()
            };

            DXSubMenuItem checkUncheckItems = new DXSubMenuItem(GuiStrings.CheckUncheck);

            checkUncheckItems.Items.Add(checkAllMenu);
            checkUncheckItems.Items.Add(uncheckAllMenu);
            checkUncheckItems.Items.Add(checkMenu);
            checkUncheckItems.Items.Add(uncheckMenu);

            DXMenuItem collapseAllMenu = new DXMenuItem(GuiStrings.CollapseAll, new EventHandler(CollapseAll))
            {
                Image = Icons.Collapse.Small()
            };

            DXMenuItem expandAllMenu = new DXMenuItem(GuiStrings.ExpandAll, new EventHandler(ExpandAll))
            {
                Image = Icons.Expand.Small()
            };

            DXSubMenuItem expandCollapseItems = new DXSubMenuItem(GuiStrings.ExpandCollapse);

            expandCollapseItems.Items.Add(expandAllMenu);
            expandCollapseItems.Items.Add(collapseAllMenu);

            DXMenuItem InsertScriptMenu = new DXMenuItem(GuiStrings.InsertScriptsFromList, new EventHandler(InsertScript))
            {
                Image = Icons.ScriptList.Small(Overlays.Open),
                BeginGroup = true
            };

            if (tlScripts.GetSelectedCells().Count > 0 && tlScripts.GetSelectedCells()[0].Node.Tag != null)
            {
                // GetType is compared exactly, so a Tag of a class derived from ScriptFileList or
                // ScriptFileListItem matches neither branch.
                if (typeof(ScriptFileList).Equals(tlScripts.GetSelectedCells()[0].Node.Tag.GetType()))
                {
                    treeListMenu.Items.Add(editListMenuItem);
                    treeListMenu.Items.Add(saveAsListMenuItem);
                    treeListMenu.Items.Add(saveAllMenuItem);
                    treeListMenu.Items.Add(removeListMenuItem);
                    treeListMenu.Items.Add(removeAllMenuItem);
                    treeListMenu.Items.Add(InsertScriptMenu);
                    treeListMenu.Items.Add(addScriptsMenuItem);
                    treeListMenu.Items.Add(selectAllMenuItem);
                    treeListMenu.Items.Add(checkUncheckItems);
                    treeListMenu.Items.Add(expandCollapseItems);
                }

                if (typeof(ScriptFileListItem).Equals(tlScripts.GetSelectedCells()[0].Node.Tag.GetType()))
                {
                    treeListMenu.Items.Add(upMenuItem);
                    treeListMenu.Items.Add(downMenuItem);

                    if (!DisableNewScriptItem)
                    {
                        treeListMenu.Items.Add(saveScriptMenuItem);
                    }

                    treeListMenu.Items.Add(removeScriptMenuItem);
                    treeListMenu.Items.Add(selectAllMenuItem);
                    treeListMenu.Items.Add(checkUncheckItems);
                    treeListMenu.Items.Add(expandCollapseItems);
                }
            }

            treeListMenu.Show(p);
        }

        private void RemoveDxMenuScriptList(object sender, EventArgs e)
        {
            RemoveSelectedScriptList();
        }

        /// <summary>
        /// Builds the state images. Adding order sets the indexes: 0 for the script icon and 1 for
        /// the list icon, which every StateImageIndex in this class uses. All images take the
        /// script icon's size.
        /// </summary>
        private void InitImages()
        {
            DevExpress.Utils.ImageCollection stateImages = new DevExpress.Utils.ImageCollection();
            stateImages.Clear();
            var scriptImage = Icons.ScriptList.Small();
            stateImages.ImageSize = new Size(scriptImage.Width, scriptImage.Height);
            stateImages.Images.Add(scriptImage, "script");
            stateImages.Images.Add(Icons.ScriptListArrows.Small(), "script_list");

            tlScripts.StateImageList = stateImages;

            tlScripts.BeforeCollapse += tlScripts_BeforeCollapse;
        }

        /// <summary>
        /// Context-menu version of InsertIntoSelectedList working on the focused node; the project
        /// is marked Modified even when that node is not a list or the dialog is cancelled.
        /// </summary>
        private void InsertScript(object sender, EventArgs e)
        {
            ScriptFileList scriptCol = (tlScripts.FocusedNode.Tag as ScriptFileList);

            if (scriptCol != null)
            {
                using (Controls.Dialogs.axOpenFileDialog openDialog = new Controls.Dialogs.axOpenFileDialog())
                {
                    openDialog.Title = GuiStrings.SelectScriptListFile;
                    openDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                    openDialog.Filter = AXSLF_FILES;

                    if (openDialog.ShowDialog(null) == DialogResult.OK)
                    {
                        var scripts = new ScriptFileList();
                        scripts.NewList();
                        scripts.AddToExistingList(openDialog.FileName);

                        foreach (ScriptFileListItem file in scripts)
                        {
                            if (!scriptCol.Contains(file))
                            {
                                scriptCol.Add(file);

                                TreeListNode node = tlScripts.AppendNode(null, tlScripts.FocusedNode,
                                    file
                                    );
                                node.SetValue(0, file.ShortFilename);

                                node.StateImageIndex = 0;
                            }
                        }
                    }
                }
            }

            ScriptsForm.Instance.Project.State = ProjectState.Modified;
            Helper.SetScrollBar(tlScripts);
        }

        private void moveDownScript(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void moveUpScript(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void OpenScriptList(object sender, EventArgs e)
        {
            DoOpenScriptList();
            Helper.SetScrollBar(tlScripts);
        }

        /// <summary>
        /// The question text depends on the selection count, but a Yes clears the whole project set
        /// and execution list; FillTree then rebuilds an empty tree. RootList itself is not cleared
        /// here.
        /// </summary>
        private void RemoveAllScripts(object sender, EventArgs e)
        {
            string message;

            if (tlScripts.Selection.Count > 1)
            {
                message = GuiStrings.SureToRemoveTheseItems;
            }
            else
            {
                message = GuiStrings.SureToRemoveThisItem;
            }

            if (MetroMessage.Question(this, message, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ScriptsForm.Instance.Project.ScriptListSet.Clear();
                ScriptsForm.Instance.Project.ExecuteScripts.Clear();

                FillTree();
                ScriptsForm.Instance.StatusBarInfo();
                ScriptsForm.Instance.Project.State = ProjectState.Modified;
            }
            else
            {
                return;
            }

            Helper.SetScrollBar(tlScripts);
        }

        /// <summary>
        /// Marks the project Modified whether or not DoRemoveScript's question was answered Yes,
        /// and clears the editor when no nodes remain.
        /// </summary>
        private void RemoveScript(object sender, EventArgs e)
        {
            DoRemoveScript();
            ScriptsForm.Instance.Project.State = ProjectState.Modified;

            if (tlScripts.AllNodesCount.Equals(0))
            {
                ScriptsForm.Instance.ClearEditorText();
            }

            Helper.SetScrollBar(tlScripts);
        }

        private void SaveAll(object sender, EventArgs e)
        {
            DoSaveScriptList();
        }

        private void SaveAsList(object sender, EventArgs e)
        {
            ScriptFileList scripts = tlScripts.FocusedNode.Tag as ScriptFileList;

            if (scripts == null)
            {
                return;
            }

            SaveListAs(scripts);
        }

        /// <summary>
        /// Saves the focused list in place, or through SaveListAs when it has no file name yet.
        /// </summary>
        private void SaveList(object sender, EventArgs e)
        {
            ScriptFileList scripts = tlScripts.FocusedNode.Tag as ScriptFileList;

            if (string.IsNullOrEmpty(scripts.FileName))
            {
                SaveListAs(scripts);
            }
            else
            {
                scripts.Save(scripts.FileName);
            }
        }

        /// <summary>
        /// Writes the focused script back to its file in the configured encoding; an item with no
        /// Filename, or whose file exists and is read-only, goes through SaveScriptAs instead. A
        /// missing file is created by WriteAllText.
        /// </summary>
        private void SaveScript(object sender, EventArgs e)
        {
            var script = tlScripts.FocusedNode.Tag as ScriptFileListItem;

            if (script == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(script.Filename))
            {
                SaveScriptAs(script);
            }
            else
            {
                if (File.Exists(script.Filename) && (File.GetAttributes(script.Filename) & FileAttributes.ReadOnly) ==
                    FileAttributes.ReadOnly)
                {
                    SaveScriptAs(script);
                }
                else
                {
                    File.WriteAllText(script.Filename, script.ScriptText, Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding));
                }
            }
        }

        private void SaveScriptAs(object sender, EventArgs e)
        {
            var script = tlScripts.FocusedNode.Tag as ScriptFileListItem;
            SaveScriptAs(script);
        }

        private void SelectAll(object sender, EventArgs e)
        {
            tlScripts.SelectAll();
        }

        /// <summary>
        /// Exchanges entries i1 and i2 of the execution list reached through the ScriptFileList
        /// property; both indexes must be valid, which MoveUp and MoveDown check before calling.
        /// </summary>
        private void SwapScripts(ScriptFileList s, int i1, int i2)
        {
            var temp = ScriptFileList.Scripts[i1];

            ScriptFileList.Scripts[i1] = ScriptFileList.Scripts[i2];
            ScriptFileList.Scripts[i2] = temp;
        }

        /// <summary>
        /// Copies a user's check change into the project. A script is queued or removed and its
        /// source entry flagged, in RootList for a loose script or in the parent's project list
        /// otherwise. A list node does the same for each child found in its project list.
        /// </summary>
        private void tlScripts_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.Tag is ScriptFileListItem)
            {
                ScriptFileListItem selectedScript = e.Node.Tag as ScriptFileListItem;

                if (e.Node.Checked)
                {
                    ScriptFileList.Add(selectedScript);

                    if (!ScriptsForm.Instance.Project.ExecuteScripts.IsScriptListExists(selectedScript.Filename))
                    {
                        ScriptsForm.Instance.Project.ExecuteScripts.Add(selectedScript);
                    }

                    if (e.Node.ParentNode == null)
                    {
                        int indexRootlist = ScriptsForm.Instance.Project.RootList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(selectedScript.ShortFilename));

                        if (indexRootlist > -1)
                        {
                            ScriptsForm.Instance.Project.RootList.Scripts[indexRootlist].Checked = true;
                        }
                    }
                    else
                    {
                        // The parent list is found in the project set by FileName, then the entry
                        // by ShortFilename, as in CheckSelectedNodes.
                        ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m => m.FileName
                            .Equals((e.Node.ParentNode.Tag as ScriptFileList).FileName));

                        int indexSourceScript = scriptsList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(selectedScript.ShortFilename));

                        if (indexSourceScript > -1)
                        {
                            scriptsList.Scripts[indexSourceScript].Checked = true;
                        }
                    }
                }
                else //node unchecked
                {
                    ScriptFileList.Scripts.Remove(selectedScript);

                    ScriptsForm.Instance.Project.ExecuteScripts.Remove(selectedScript);

                    if (e.Node.ParentNode == null)
                    {
                        int indexRootlist = ScriptsForm.Instance.Project.RootList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(selectedScript.ShortFilename));

                        if (indexRootlist > -1)
                        {
                            ScriptsForm.Instance.Project.RootList.Scripts[indexRootlist].Checked = false;
                        }
                    }
                    else
                    {
                        ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m => m.FileName
                            .Equals((e.Node.ParentNode.Tag as ScriptFileList).FileName));

                        int indexSourceScript = scriptsList.Scripts.FindIndex(m => m.ShortFilename
                            .Equals(selectedScript.ShortFilename));

                        if (indexSourceScript > -1)
                        {
                            scriptsList.Scripts[indexSourceScript].Checked = false;
                        }
                    }
                }
            }
            else if (e.Node.Tag is ScriptFileList)
            {
                if (e.Node.Checked)
                {
                    // Only the source entries are queued and flagged here; the children's own
                    // checkboxes are not set by this code.
                    foreach (TreeListNode tln in e.Node.Nodes)
                    {
                        ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m =>
                            m.FileName.Equals((tln.ParentNode.Tag as ScriptFileList).FileName));

                        int indexSourceScript = scriptsList.Scripts.FindIndex(m =>
                            m.ShortFilename.Equals((tln.Tag as ScriptFileListItem)
                                .ShortFilename));

                        if (indexSourceScript > -1)
                        {
                            ScriptFileList.Add(scriptsList.Scripts[indexSourceScript]);

                            if (!ScriptsForm.Instance.Project.ExecuteScripts.IsScriptListExists(scriptsList.Scripts[indexSourceScript].Filename))
                            {
                                ScriptsForm.Instance.Project.ExecuteScripts.Add(scriptsList.Scripts[indexSourceScript]);
                            }

                            scriptsList.Scripts[indexSourceScript].Checked = true;
                        }
                    }
                }
                else
                {
                    foreach (TreeListNode tln in e.Node.Nodes)
                    {
                        ScriptFileList scriptsList = ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet.Find(m =>
                            m.FileName.Equals((tln.ParentNode.Tag as ScriptFileList).FileName));

                        int indexSourceScript = scriptsList.Scripts.FindIndex(m =>
                            m.ShortFilename.Equals((tln.Tag as ScriptFileListItem)
                                .ShortFilename));

                        if (indexSourceScript > -1)
                        {
                            scriptsList.Scripts[indexSourceScript].Checked = false;

                            // Removal is tried only for entries the execution list contains; any
                            // exception skips to the next child.
                            if (ScriptsForm.Instance.Project.ExecuteScripts.Contains(scriptsList.Scripts[indexSourceScript]))
                            {
                                try
                                {
                                    ScriptFileList.Scripts.Remove(scriptsList.Scripts[indexSourceScript]);
                                    ScriptsForm.Instance.Project.ExecuteScripts.Remove(scriptsList.Scripts[indexSourceScript]);
                                }
                                catch
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }
            }

            // Every check change, on a script or a list, refreshes the status bar and marks the
            // project Modified.
            ScriptsForm.Instance.StatusBarInfo();
            ScriptsForm.Instance.Project.State = ProjectState.Modified;
        }

        private void tlScripts_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
        }

        private void tlScripts_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // The status bar is refreshed on every NodeChanged, before the first-change set-up
            // below.
            ScriptsForm.Instance.StatusBarInfo();

            //hack, because of this function is called also when children are shown / hided
            //parents, scripts with same name, reseting ScriptCounter, color

            if (m_treeNotYetChanged)
            {
                // Runs on the first node change only: checkboxes, multi-select and focused-cell
                // and focused-row appearance are switched on, and the row appearance is reset.
                // After that the flag is false, so add and open actions stop clearing the tree.
                tlScripts.OptionsView.ShowCheckBoxes = true;
                tlScripts.OptionsSelection.MultiSelect = true;
                tlScripts.OptionsSelection.EnableAppearanceFocusedCell = true;
                tlScripts.OptionsSelection.EnableAppearanceFocusedRow = true;

                tlScripts.Appearance.Row.FontStyleDelta = FontStyle.Regular;
                tlScripts.Appearance.Row.Reset();
            }

            //m_treeNotYetChanged="true" that tree have no children
            m_treeNotYetChanged = false;
        }

        /// <summary>
        /// Reacts to the last node in the selection. A script opens in the editor when its file
        /// exists or it is new; a missing file leads to a question and, on Yes, to removal. Any
        /// other node, or a parent form other than ScriptsForm, clears the editor.
        /// </summary>
        private void tlScripts_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With an empty selection the index is -1; the exception goes to the empty catch
                // and nothing else happens.
                ScriptFileListItem script = tlScripts.Selection[tlScripts.Selection.Count - 1].Tag as ScriptFileListItem;

                if (script != null && ParentForm is ScriptsForm)
                {
                    if (File.Exists(script.Filename) || script.IsNew)
                    {
                        ScriptsForm.Instance.EditScript(script);
                    }
                    else
                    {
                        if (MetroMessage.Question(this, string.Format(GuiStrings.WrongPath, script.Filename),
                                                  MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // On Yes, every selected node with the same Filename is deleted, then
                            // the editor is cleared.
                            RemoveSelectedScript(script);

                            ScriptsForm.Instance.ClearEditorText();
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    ScriptsForm.Instance.ClearEditorText();
                }
            }
            catch
            {
            }
        }

        private void tlScripts_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Only top-level nodes are flagged; their children are never expanded further, as the
            // tree is two levels deep.
            if (e.Node.Level == 0)
            {
                e.Node.HasChildren = true;
            }
        }

        private void tlScripts_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
        }

        private void UncheckAllNodes(object sender, EventArgs e)
        {
            UncheckEveryNode();
        }

        private void UncheckSelected(object sender, EventArgs e)
        {
            UncheckSelectedNodes();
        }

        /// <summary>
        /// Rebuilds the execution list in tree order from checked children of list nodes that were
        /// already queued, matched by Filename. Example: queue [a, b] and a list with a checked, c
        /// checked and b unchecked gives [a]. Loose top-level scripts are dropped from the queue.
        /// </summary>
        public void SetupExecList()
        {
            // The queue is copied before it is cleared, since the loop below needs the old entries
            // to decide which scripts stay.
            List<ScriptFileListItem> checkedScripts = new List<ScriptFileListItem>();

            foreach (ScriptFileListItem item in ScriptsForm.Instance.Project.ExecuteScripts)
            {
                checkedScripts.Add(item);
            }

            ScriptsForm.Instance.Project.ExecuteScripts.Clear();

            foreach (TreeListNode parentNode in tlScripts.Nodes)
            {
                if (parentNode.Tag is ScriptFileList && parentNode.HasChildren)
                {
                    foreach (TreeListNode scriptNode in parentNode.Nodes)
                    {
                        if (scriptNode.Checked)
                        {
                            ScriptFileListItem itemTemp = scriptNode.Tag as ScriptFileListItem;

                            // Each old entry with the same Filename adds the node's item once, so
                            // a Filename queued twice is added twice.
                            foreach (ScriptFileListItem item in checkedScripts)
                            {
                                if (item.Filename == itemTemp.Filename)
                                {
                                    ScriptsForm.Instance.Project.ExecuteScripts.Add(scriptNode.Tag as ScriptFileListItem);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A left click loads the script text from disk, in the configured project encoding, once:
        /// a script already loaded keeps its text and any unsaved edits. A right click on a row shows the context
        /// menu for that row. A right click on empty space clears the selection and shows the short
        /// menu.
        /// </summary>
        private void tlScripts_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList tl = sender as TreeList;

            if (e.Button == MouseButtons.Left)
            {
                if (sender is TreeList)
                {
                    // The node is found from the mouse position rather than from the focused node,
                    // so it is the row actually clicked.
                    TreeListNode node = tlScripts.GetNodeAt(e.X, e.Y);

                    if (node != null)
                    {
                        if (node.Tag is ScriptFileListItem)
                        {
                            ScriptFileListItem script = node.Tag as ScriptFileListItem;

                            // The file is read only when it exists and the item is not yet loaded;
                            // IsLoaded is set either way, so a file that was missing at the first
                            // click is not read on later clicks.
                            if (File.Exists(script.Filename) && !script.IsLoaded)
                            {
                                script.ScriptText = File.ReadAllText(script.Filename, Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding));
                            }

                            script.IsLoaded = true;
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // InRow tells a click on a row from a click on empty space;
                // SelectNodesOnRightClick has already selected the clicked row, so InitializeMenu
                // sees it as the first selected cell.
                if (tlScripts.CalcHitInfo(e.Location).InRow)
                {
                    InitializeMenu(e.Location);
                }
                else
                {
                    if (tl != null)
                    {
                        tl.Selection.UnselectAll();
                    }

                    DrawEmptyMenu(e.Location);
                }
            }
        }
    }
}
