/*
 * Drives the database-list trees of the main window and of the new-project wizard through the same
 * handlers their buttons use. The helpers build lists, put them into a fresh project set as
 * ScriptsForm.Instance.Project and fill the tree; Call invokes private handlers by reflection. In
 * each DevExpress TreeList the top nodes are lists, with server nodes under each list and database
 * nodes under each server. Their Tags hold the DeploymentDatabaseList, the server name string and
 * the DeploymentDatabase. WizardLists fills the main window first, so both trees then show the
 * same list objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SelsaRen.Common.Misc;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.UI.Controls.EditListControls;
using SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace;
using SelsaRen.Propagate.UI.Forms;
using Xunit;

namespace SelsaRen.Propagate.Tests
{
    /// <summary>
    /// The database lists of the main window (DatabaseListDx) and of the new-project wizard
    /// (DatabaseEditListDx), driven without showing them.
    /// </summary>
    public class DatabaseListTests
    {
        /// <summary>
        /// Calls a private method of a control, as its button or menu item does, and returns what it gives.
        /// </summary>
        internal static object Call(object owner, string name, params object[] args)
        {
            // These flags find only non-public instance methods. An unknown name makes GetMethod
            // return null, so Invoke then throws NullReferenceException. Exceptions thrown by the
            // invoked method arrive wrapped in TargetInvocationException.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Makes the lists the project's selected lists and shows them in the main window's tree.
        /// </summary>
        private static DatabaseListDx MainWindowLists(params DeploymentDatabaseList[] lists)
        {
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);
            var project = new PropagateProject();
            foreach (DeploymentDatabaseList list in lists)
            {
                project.SelectedDatabaseListSet.Add(list);
            }
            ScriptsForm.Instance.Project = project;
            // The control is the one on the ScriptsForm singleton; FillTree rebuilds it from the
            // project that was just set.
            DatabaseListDx control = ScriptsForm.Instance.databaseListControl;
            control.FillTree();
            return control;
        }

        /// <summary>
        /// The same lists in the wizard's tree, as Edit project fills it.
        /// </summary>
        private static DatabaseEditListDx WizardLists(params DeploymentDatabaseList[] lists)
        {
            MainWindowLists(lists);
            var control = new DatabaseEditListDx(true);
            // The wizard's tree is given the lists directly, while the main window's tree reads
            // them from the project.
            control.FillTree(lists.ToList());
            return control;
        }

        private static DeploymentDatabaseList List(string name, params DeploymentDatabase[] databases)
        {
            var list = new DeploymentDatabaseList { Name = name };
            foreach (DeploymentDatabase database in databases)
            {
                list.Add(database);
            }
            return list;
        }

        private static DeploymentDatabase Database(string server, string name)
        {
            // A trusted connection needs no login or password.
            return new DeploymentDatabase { ServerName = server, DatabaseName = name, TrustedConnection = true };
        }

        [Fact]
        public void CheckingSelectedNodesWithAnEmptyListSelectedUpdatesTheModelAndTheParents()
        {
            DeploymentDatabaseList targets = List("Targets", Database(TestDatabase.Server, "sales"), Database(TestDatabase.Server, "inventory"));
            // The first database starts unchecked and the second checked, so both the server node
            // and the list node start out mixed.
            targets.Databases[0].Checked = false;
            DatabaseListDx control = MainWindowLists(targets, List("Empty"));
            TreeList tree = control.DatabaseTreeList;
            TreeListNode list = tree.Nodes[0], server = list.Nodes[0];

            // The selection holds the unchecked database and the empty second list. Checking must
            // skip a list with no databases and still update the model and both parent nodes.
            ScriptListTests.Select(tree, server.Nodes[0], tree.Nodes[1]);
            control.CheckSelected(null, EventArgs.Empty);
            Assert.True(targets.Databases[0].Checked);
            Assert.Equal(CheckState.Checked, server.CheckState);
            Assert.Equal(CheckState.Checked, list.CheckState);

            ScriptListTests.Select(tree, server.Nodes[0]);
            // With one of the server's two databases unchecked again, the server and the list both
            // become Indeterminate.
            control.UncheckSelected(null, EventArgs.Empty);
            Assert.False(targets.Databases[0].Checked);
            Assert.Equal(CheckState.Indeterminate, server.CheckState);
            Assert.Equal(CheckState.Indeterminate, list.CheckState);
        }

        [Fact]
        public void RefreshDropsOnlyTheDatabasesMissingFromTheirOwnServer()
        {
            // The second server is not running, so nothing can be known about its databases.
            foreach (bool wizard in new[] { false, true })
            {
                // kept exists on the running test server. The second entry's name is made unique
                // with a Guid so it cannot exist there. elsewhere points to port 1 of this
                // machine, where no server answers.
                DeploymentDatabase kept = TestDatabase.Create(), elsewhere = Database("127.0.0.1,1", "remote");
                DeploymentDatabaseList targets = List("Targets", kept, Database(TestDatabase.Server, "t_missing_" + Guid.NewGuid().ToString("N")), elsewhere);
                TreeList tree;
                if (wizard)
                {
                    DatabaseEditListDx control = WizardLists(targets);
                    // The wizard's refresh is a button Click handler taking EventArgs; the main
                    // window's is an ItemClick handler, called here with null arguments.
                    Call(control, "btnRefresh_Click", null, EventArgs.Empty);
                    tree = control.DatabaseTreeList;
                }
                else
                {
                    DatabaseListDx control = MainWindowLists(targets);
                    Call(control, "btnRefresh_ItemClick", null, null);
                    tree = control.DatabaseTreeList;
                }

                // Only the entry missing from its own reachable server is dropped. The unreachable
                // one stays, and the order of the rest is kept.
                Assert.Equal(new[] { kept, elsewhere }, targets.Databases);
                // The database nodes, flattened across all server nodes of the list, must match
                // the model.
                Assert.Equal(new object[] { kept, elsewhere }, tree.Nodes[0].Nodes.SelectMany(s => s.Nodes).Select(n => n.Tag));
            }
        }

        [Fact]
        public void InsertingAListFileAddsItsDatabasesUnderTheTargetListOnly()
        {
            foreach (bool wizard in new[] { false, true })
            {
                DeploymentDatabaseList first = List("First", Database("srv1", "a")), second = List("Second", Database("srv2", "b"));
                // The file's database is on srv1, a server that the second list does not have yet.
                DeploymentDatabaseList file = List("File", Database("srv1", "c"));
                object control = wizard ? (object)WizardLists(first, second) : MainWindowLists(first, second);
                // What Insert does with the file's databases once the file is chosen.
                second.Add(file.Databases[0]);
                TreeList tree = wizard ? ((DatabaseEditListDx)control).DatabaseTreeList : ((DatabaseListDx)control).DatabaseTreeList;

                // The target is the second list's node, so the first list, which already has an
                // srv1 node, must stay unchanged.
                Call(control, "InsertDatabases", tree.Nodes[1], file);

                Assert.Equal(new object[] { "srv1" }, tree.Nodes[0].Nodes.Select(n => n.Tag));
                Assert.Equal(new object[] { first.Databases[0] }, tree.Nodes[0].Nodes[0].Nodes.Select(n => n.Tag));
                // A new srv1 node is appended after srv2 under the second list only, and it holds
                // the file's database.
                Assert.Equal(new object[] { "srv2", "srv1" }, tree.Nodes[1].Nodes.Select(n => n.Tag));
                Assert.Equal(new object[] { file.Databases[0] }, tree.Nodes[1].Nodes[1].Nodes.Select(n => n.Tag));
            }
        }

        [Fact]
        public void AddInTheEditWindowKeepsItsOneListAndSavesThatList()
        {
            DeploymentDatabaseList first = List("A", Database("srv1", "a"), Database("srv1", "b")), second = List("B", Database("srv1", "c"));
            MainWindowLists(first, second);
            // The editor edits list B while the project holds both A and B.
            using (var editor = new EditDatabaseListDx { EditingList = second })
            {
                // CreateControl builds the editor and its child controls without showing it.
                editor.CreateControl();
                TreeList tree = MainWindowTests.Field<DatabaseListDx>(editor, "dbList").DatabaseTreeList;
                tree.SetFocusedNode(tree.Nodes[0]);
                // Any AddDatabaseFormDx that opens is closed at once, so Add adds nothing; the
                // test checks what the tree shows after the dialog closes.
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) => Application.OpenForms.OfType<AddDatabaseFormDx>().ToList().ForEach(f => f.Close());
                closer.Start();
                Call(editor, "btnAdd_Click", null, EventArgs.Empty);
                closer.Stop();

                // The editor's tree must still show only list B after Add.
                Assert.Equal(new object[] { second }, tree.Nodes.Select(n => n.Tag));
                string path = Path.Combine(TestFolder.Make(), "B.axdlf");
                // MainWindowTests.AnswerDialogs is given the target path, started before Save and
                // stopped after it; the file is then read back from that path.
                Timer answers = MainWindowTests.AnswerDialogs(new List<int>(), path);
                editor.Save();
                answers.Stop();
                var saved = new DeploymentDatabaseList();
                saved.LoadFromXml(File.ReadAllText(path));
                // Only B's database c is saved, not a or b from list A.
                Assert.Equal(new[] { "c" }, saved.Databases.Select(d => d.DatabaseName));
            }
        }

        [Fact]
        public void ADatabaseInsertedIntoANewWizardListCanBeUnchecked()
        {
            DatabaseEditListDx control = WizardLists(List("Targets", Database(TestDatabase.Server, "sales")));
            TreeList tree = control.DatabaseTreeList;
            // A new list as Add makes it in an empty tree, then what Insert does with a file.
            var root = (TreeListNode)Call(control, "CreateEmptyDatabaseList");
            DeploymentDatabaseList file = List("File", Database(TestDatabase.Server, "inventory"));
            ((DeploymentDatabaseList)root.Tag).Add(file.Databases[0]);
            // As in the insert test above, the database is added to the model first and then
            // InsertDatabases is called with the new list's node.
            Call(control, "InsertDatabases", root, file);
            tree.ExpandAll();

            // The user check goes to the node at list, server, database; the change must reach the
            // model and leave the database unchecked.
            MainWindowTests.UserCheck(tree, root.Nodes[0].Nodes[0]);

            Assert.False(file.Databases[0].Checked);
        }
    }
}
