/*
 * Drives the scripts tree of the shared main window and the script-list editor, with no window
 * shown. List writes one small script file per flag next to its list file. Open makes a project of
 * the lists the window's project and rebuilds the tree. Queued reads the project's execution list
 * by short name. Select replaces the tree's selection. Private handlers are run directly, so no
 * confirmation waits, and options changed by a test are put back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SelsaRen.Common.Misc;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.UI;
using SelsaRen.Propagate.UI.Controls;
using SelsaRen.Propagate.UI.Controls.EditListControls;
using SelsaRen.Propagate.UI.Forms;
using Xunit;

namespace SelsaRen.Propagate.Tests
{
    /// <summary>
    /// The scripts tree of the main window and the script-list editor, driven as the buttons and
    /// menus drive them (never shown, so no question waits for a person).
    /// </summary>
    public class ScriptListTests
    {
        /// <summary>
        /// A list named name with one script file per flag (named name0, name1, ...), checked as the flag says.
        /// </summary>
        private static ScriptFileList List(string folder, string name, params bool[] checks)
        {
            // For example, List(folder, "s", true, false) gives s.axslf with s0.sql ("select 0;")
            // checked and s1.sql ("select 1;") unchecked.
            var list = new ScriptFileList { FileName = Path.Combine(folder, name + ".axslf") };
            for (int i = 0; i < checks.Length; i++)
            {
                string path = Path.Combine(folder, name + i + ".sql");
                File.WriteAllText(path, "select " + i + ";");
                list.Add(new ScriptFileListItem(checks[i], path));
            }
            return list;
        }

        /// <summary>
        /// Makes a project of the given lists the main window's project and builds its scripts tree.
        /// </summary>
        private static ScriptsDx Open(params ScriptFileList[] lists)
        {
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);
            var project = new PropagateProject();
            // Lists are added in argument order, so tree node i is lists[i].
            Array.ForEach(lists, project.ScriptListSet.AddList);
            ScriptsForm.Instance.Project = project;
            ScriptsDx scripts = MainWindowTests.Field<ScriptsDx>(ScriptsForm.Instance, "scripts");
            // Builds the tree from the project just set, so each call starts from a fresh tree.
            scripts.FillTree();
            return scripts;
        }

        private static string[] Queued()
        {
            // ShortFilename is the file name without folder or extension, e.g. s1.
            return ScriptsForm.Instance.Project.ExecuteScripts.Select(s => s.ShortFilename).ToArray();
        }

        internal static void Select(TreeList tree, params TreeListNode[] nodes)
        {
            // Cleared first so exactly the given nodes are selected.
            tree.Selection.UnselectAll();
            Array.ForEach(nodes, n => n.Selected = true);
        }

        [Fact]
        public void MovingAQueuedScriptSwapsItWithItsNeighbourInTheExecutionList()
        {
            ScriptsDx scripts = Open(List(TestFolder.Make(), "s", true, true, true));
            // The node collection is live: after a move, its indexes follow the new order.
            TreeListNodes nodes = scripts.TreeListScripts.Nodes[0].Nodes;

            scripts.TreeListScripts.SetFocusedNode(nodes[0]);
            scripts.MoveDown();
            // Focused s0 moves down: s0, s1, s2 becomes s1, s0, s2.
            Assert.Equal(new[] { "s1", "s0", "s2" }, Queued());

            // nodes[2] is now s2; moving it up turns s1, s0, s2 into s1, s2, s0.
            scripts.TreeListScripts.SetFocusedNode(nodes[2]);
            scripts.MoveUp();
            Assert.Equal(new[] { "s1", "s2", "s0" }, Queued());
        }

        [Fact]
        public void CheckingOrUncheckingOneScriptOfAListSetsItsEntryInTheProject()
        {
            ScriptFileList list = List(TestFolder.Make(), "c", true, true);
            ScriptsDx scripts = Open(list);
            TreeListNode first = scripts.TreeListScripts.Nodes[0].Nodes[0];

            Select(scripts.TreeListScripts, first);
            scripts.UncheckSelectedNodes();
            Assert.False(list.Scripts[0].Checked);

            scripts.CheckSelectedNodes();
            Assert.True(list.Scripts[0].Checked);
        }

        [Fact]
        public void RemovingAScriptTogetherWithAListTakesTheListNodeOutOfTheTree()
        {
            string folder = TestFolder.Make();
            ScriptsDx scripts = Open(List(folder, "a", true, true), List(folder, "b", true));
            TreeList tree = scripts.TreeListScripts;
            // Selects script a0 and the whole list b, to remove a script and a list at once.
            Select(tree, tree.Nodes[0].Nodes[0], tree.Nodes[1]);

            // What Remove does with the tree once the user confirms.
            DatabaseListTests.Call(scripts, "DeleteSelectedScripts");

            // List b is gone and list a keeps only a1.
            Assert.Equal(new[] { "a" }, tree.Nodes.Select(n => n.GetDisplayText(0)));
            Assert.Equal(new[] { "a1" }, tree.Nodes[0].Nodes.Select(n => n.GetDisplayText(0)));
        }

        [Fact]
        public void ACheckedTopLevelScriptStaysCheckedWhenTheTreeIsRebuilt()
        {
            string folder = TestFolder.Make();
            ScriptFileList root = List(folder, "r", true);
            // With this FileName the first list's checked script is expected as the tree's first
            // top-level node, and it must stay checked after the tree is built.
            root.FileName = "rootList";

            ScriptsDx scripts = Open(root, List(folder, "l", false));

            Assert.True(scripts.TreeListScripts.Nodes[0].Checked);
        }

        [Fact]
        public void ALeftClickLoadsAScriptInTheProjectEncodingAndKeepsItsEdits()
        {
            string folder = TestFolder.Make();
            ScriptFileList list = List(folder, "e", true);
            ScriptFileListItem script = list.Scripts[0];
            int encoding = GuiOptions.Instance.PropagateEncoding;
            // Code page 1252 is set and the previous value is put back in finally, because the
            // options are shared.
            GuiOptions.Instance.PropagateEncoding = 1252;
            try
            {
                File.WriteAllText(script.Filename, "select 'café';", Encoding.GetEncoding(1252));
                TreeList tree = Open(list).TreeListScripts;
                // Scans rows at x = 1 for the y where the first script's node lies, so the click
                // lands on it.
                int y = Enumerable.Range(0, 1000).First(i => tree.GetNodeAt(1, i) == tree.Nodes[0].Nodes[0]);
                MethodInfo mouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);

                // A left mouse-up on the script loads its file in the project's encoding, so é
                // reads back unchanged.
                mouseUp.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, y, 0) });
                Assert.Equal("select 'café';", script.ScriptText);

                // What the editor does with a typed change; a later click, and the editor's
                // loader that a selection starts, keep it.
                script.ScriptText = "select 'edited';";
                mouseUp.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, y, 0) });
                ScriptsForm.Instance.EditScript(script);
                // Gives the editor's loader time to finish; the text must still be the edit, not
                // the file.
                System.Threading.Thread.Sleep(500);
                Assert.Equal("select 'edited';", script.ScriptText);
            }
            finally
            {
                GuiOptions.Instance.PropagateEncoding = encoding;
            }
        }

        [Fact]
        public void RemovingSeveralScriptsInTheEditListFormRemovesExactlyThem()
        {
            ScriptFileList list = List(TestFolder.Make(), "m", true, true, true, true);
            Open(list);
            using (var edit = new EditListForm(list, false))
            {
                edit.CreateControl();
                var control = MainWindowTests.Field<EditScriptListDx>(edit, "m_scriptEditor");
                var view = MainWindowTests.Field<DevExpress.XtraGrid.Views.Grid.GridView>(control, "gvScripts");
                view.ClearSelection();
                // Rows 0 and 2 (m0 and m2) are selected, so m1 and m3 remain.
                view.SelectRow(0);
                view.SelectRow(2);

                // What Remove does once the user confirms.
                DatabaseListTests.Call(control, "DoRemoveScripts");
            }

            Assert.Equal(new[] { "m1", "m3" }, Queued());
        }

        [Fact]
        public void AListSavedInTheEditListFormKeepsItsScriptsWhenTheEditorIsReset()
        {
            ScriptFileList list = List(TestFolder.Make(), "k", true, true);
            Open(list);
            using (var edit = new EditListForm(list, false))
            {
                var control = MainWindowTests.Field<EditScriptListDx>(edit, "m_scriptEditor");
                // The save dialog is cancelled as soon as it shows.
                Timer answers = MainWindowTests.AnswerDialogs(new List<int>(), (string)null);
                control.Save(true);
                answers.Stop();

                control.Reset();
            }

            // After a cancelled save and a reset, the project's list still holds both scripts.
            Assert.Equal(new[] { "k0", "k1" }, ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[0].Select(s => s.ShortFilename));
        }
    }
}
