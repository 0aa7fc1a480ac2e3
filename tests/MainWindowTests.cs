/*
 * Drives the program's main window, which every test shares through ScriptsForm.Instance, by
 * reaching its private fields and handlers by reflection, since the window is never shown. Field
 * and Call read a named field and run a named event handler. AnswerDialogs and the per-test timers
 * close modal windows: a Windows Forms timer ticks on the UI thread, so it still fires while a
 * modal window runs its own message loop. OpenSavedProject saves a project and opens it again, so
 * each test starts from what survives the file round trip. Because the window is shared, tests
 * that change shared state put it back before they end.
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
using SelsaRen.Propagate.UI;
using SelsaRen.Propagate.UI.Controls;
using SelsaRen.Propagate.UI.Controls.EditListControls;
using SelsaRen.Propagate.UI.Forms;
using Xunit;

namespace SelsaRen.Propagate.Tests
{
    /// <summary>
    /// The main window's jobs, through the window as the program builds it (never shown, so no
    /// trial notice or modal question waits for a person).
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Searches the runtime type for an instance field, public or not. If no field matches,
        /// GetField returns null and the call throws NullReferenceException; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Runs a non-public (object sender, EventArgs e) handler, as a click would, with a null
        /// sender and EventArgs.Empty.
        /// </summary>
        private static void Call(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Answers the file dialogs as a user does, one answer per dialog in turn: a path is typed
        /// and accepted, null cancels. Message boxes are closed and counted in the last item.
        /// </summary>
        internal static Timer AnswerDialogs(List<int> messages, params string[] answers)
        {
            // Answers are used in the order dialogs appear, one per dialog, so the array order
            // must follow the order the test opens them.
            var queue = new Queue<string>(answers);
            // Polls every 200 ms. The tick runs on the UI thread even while a modal dialog blocks
            // the test's call.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Copied with ToList because closing a form changes Application.OpenForms during
                // the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // Each message box adds one item, so messages.Count is the number of boxes
                        // closed.
                        messages.Add(1);
                        form.Close();
                    }
                    else if (form.GetType().Name == "DialogForm" && queue.Count > 0)
                    {
                        // Reads the dialog form's private owner field to get the FileDialog behind
                        // it. The next line reads that FileDialog's private controls by name.
                        object dialog = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        // Dequeued before the null check, so a cancel also uses up its answer.
                        string answer = queue.Dequeue();
                        if (answer != null)
                        {
                            ((ComboBox)part("fileNameComboBox")).Text = answer;
                        }
                        ((Button)part(answer == null ? "cancelButton" : "openSaveButton")).PerformClick();
                    }
                }
            };
            // The timer keeps ticking until the caller stops the returned instance, so each caller
            // stops it once its dialogs are done.
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Toggles the focused node's check box with the space key, as a user does.
        /// </summary>
        internal static void UserCheck(TreeList tree, TreeListNode node)
        {
            // The space key acts on the focused node, so focus is set first. OnKeyDown is
            // protected, so it is reached through Control by reflection.
            tree.SetFocusedNode(node);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
        }

        /// <summary>
        /// A project with one script list of two scripts and one database list of one database,
        /// saved as the program saves it and opened again from its file.
        /// </summary>
        private static ScriptsForm OpenSavedProject(string folder, DeploymentDatabase database)
        {
            // Product information is initialized before the window singleton is touched.
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);
            string first = Path.Combine(folder, "first.sql"), second = Path.Combine(folder, "second.sql");
            File.WriteAllText(first, "create table first_table(id int);");
            File.WriteAllText(second, "insert into first_table values (7);");
            // The shared window: whatever a test leaves in it, the next test sees.
            ScriptsForm form = ScriptsForm.Instance;
            // The example project has one list, Scripts.axslf, with first.sql (creates
            // first_table) and second.sql (inserts 7). It has one database list, Targets, with the
            // given database.
            var project = new PropagateProject { ProjectTitle = "Deploy", ProjectPath = Path.Combine(folder, "Deploy.axpf") };
            var scripts = new ScriptFileList { FileName = Path.Combine(folder, "Scripts.axslf") };
            scripts.Add(new ScriptFileListItem(true, first));
            scripts.Add(new ScriptFileListItem(true, second));
            project.ScriptListSet.AddList(scripts);
            var databases = new DeploymentDatabaseList { Name = "Targets" };
            databases.Add(database);
            project.SelectedDatabaseListSet.Add(databases);
            // The project is made the window's project before it is serialized and written to
            // Deploy.axpf.
            form.Project = project;
            project.SerializeProjectFile();

            // A fresh project replaces the saved one, so everything the tests then see comes from
            // loading the file.
            form.Project = new PropagateProject();
            form.Project.LoadRecentProject(Path.Combine(folder, "Deploy.axpf"));
            // Builds the scripts tree and the database tree from the loaded project.
            form.FillPanels();
            return form;
        }

        [Fact]
        public void ASavedProjectOpensIntoBothPanelsAndAUserCheckReachesTheModel()
        {
            // A database entry with a login and password, so the test can check that the password
            // survives saving and loading.
            var database = new DeploymentDatabase { ServerName = TestDatabase.Server, DatabaseName = "sales", Login = "propagate", Password = "propagate" };
            ScriptsForm form = OpenSavedProject(TestFolder.Make(), database);

            TreeList scriptTree = Field<ScriptsDx>(form, "scripts").TreeListScripts;
            TreeListNode list = scriptTree.Nodes.Single();
            // Shows that a script node displays its file name without folder or extension.
            Assert.Equal(new[] { "first", "second" }, list.Nodes.Select(n => n.GetDisplayText(0)));

            TreeList databaseTree = Field<TreeList>(form.databaseListControl, "tlDatabases");
            // The database's node sits three levels below the tree's root collection.
            TreeListNode databaseNode = databaseTree.Nodes[0].Nodes[0].Nodes[0];
            DeploymentDatabase loaded = form.Project.SelectedDatabaseListSet.Lists.Single().Databases.Single();
            Assert.Equal("propagate", loaded.Password);
            Assert.True(loaded.Checked);

            // Unchecks the node through the keyboard path. The asserts below show that the entry
            // in the project and the top node both become unchecked.
            UserCheck(databaseTree, databaseNode);

            Assert.False(loaded.Checked);
            Assert.False(databaseTree.Nodes[0].Checked);
        }

        [Fact]
        public void ExecuteRunsTheCheckedScriptsAndFillsTheResultsPanel()
        {
            // A new, empty database, so the scripts really run: first.sql creates the table and
            // second.sql inserts into it.
            DeploymentDatabase database = TestDatabase.Create();
            ScriptsForm form = OpenSavedProject(TestFolder.Make(), database);
            // The results window is modal: it is closed as soon as it shows.
            var closer = new Timer { Interval = 200 };
            // Closes every open ResultsForm on each tick.
            closer.Tick += (s, e) => Application.OpenForms.OfType<ResultsForm>().ToList().ForEach(f => f.Close());
            closer.Start();

            form.DoExecuteScripts(false);
            // The closer is stopped only after DoExecuteScripts returns, which happens once the
            // results window has been closed.
            closer.Stop();

            // ExecuteScalar returns a boxed int, so T is object here and the boxed 7 compares
            // equal to 7.
            Assert.Equal(7, TestDatabase.Run(database, "select id from first_table"));
            var panel = Field<ScriptExecutionStatistics>(form, "scriptExecutionStatistics");
            var tree = Field<TreeView>(panel, "tvResults");
            // The first result node has one child per executed script, two here, and each child's
            // text ends with Succeeded.
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            Assert.All(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => Assert.EndsWith("Succeeded", n.Text));
        }

        [Fact]
        public void MovingAScriptDownMovesItInTheTreeAndModifiesTheProject()
        {
            // This database entry is never connected to; moving a script needs no server.
            ScriptsForm form = OpenSavedProject(TestFolder.Make(), new DeploymentDatabase { ServerName = TestDatabase.Server, DatabaseName = "sales" });
            ScriptsDx scripts = Field<ScriptsDx>(form, "scripts");
            TreeListNode first = scripts.TreeListScripts.Nodes[0].Nodes[0];
            scripts.TreeListScripts.SetFocusedNode(first);

            // MoveDown acts on the focused node, first.sql.
            scripts.MoveDown();

            // The same node object now sits after second.sql, and the asserts show the project is
            // marked Modified.
            Assert.Same(first, scripts.TreeListScripts.Nodes[0].Nodes[1]);
            Assert.Equal(Core.Enums.ProjectState.Modified, form.Project.State);
        }

        [Fact]
        public void RemovingTheSelectedScriptInTheEditListFormRemovesOnlyIt()
        {
            ScriptsForm form = OpenSavedProject(TestFolder.Make(), new DeploymentDatabase { ServerName = TestDatabase.Server, DatabaseName = "sales" });
            ScriptFileList list = form.Project.ScriptListSet.ScriptListSet[0];
            // third.sql has no file on disk; the list editor removes it by its entry alone.
            list.Add(new ScriptFileListItem(true, "third.sql"));
            using (var edit = new EditListForm(list, false))
            {
                edit.CreateControl();
                var control = Field<EditScriptListDx>(edit, "m_scriptEditor");
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(control, "gvScripts");
                // Clearing the selection and focusing row 0 makes first.sql the only row the
                // removal acts on.
                view.ClearSelection();
                view.FocusedRowHandle = 0;

                // What Remove does once the user confirms.
                control.GetType().GetMethod("DoRemoveScripts", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
            }

            // The project's execution list reflects the edited list: first.sql is gone, and
            // second.sql and third.sql stay in order.
            Assert.Equal(new[] { "second.sql", "third.sql" }, form.Project.ExecuteScripts.Select(s => Path.GetFileName(s.Filename)));
        }

        [Fact]
        public void ResultsExportWritesTheNamedFileWithEveryResult()
        {
            DeploymentDatabase database = TestDatabase.Create();
            var list = new DeploymentDatabaseList();
            list.Add(database);
            var scripts = new ScriptFileList();
            // The item is given its text directly, so no broken.sql file is needed. The statement
            // names a column that does not exist, so it fails on the server.
            scripts.Add(new ScriptFileListItem(true, "broken.sql") { ScriptText = "select nothing_here;" });
            // ContinueExecuting keeps the run going past the failure, so the failed result is
            // recorded in executor.Results.
            var executor = new ScriptExecutor(list, scripts, Core.Enums.ScriptExecuteErrorHandlingType.ContinueExecuting, false);
            executor.Execute();
            GuiOptions.Instance.DefaultExportLocation = TestFolder.Make();
            // %date% in the template becomes today's date in yyyyMMdd form, so the export is named
            // run_ followed by the eight digits, plus .csv, inside DefaultExportLocation.
            GuiOptions.Instance.CSVTemplate = "run_%date%";

            string path;
            using (var results = new ResultsForm(executor.Results, false))
            {
                // Export returns the path it wrote, which is compared with the name built from the
                // template.
                path = results.Export(ExportType.Csv);
            }

            Assert.Equal(Path.Combine(GuiOptions.Instance.DefaultExportLocation, "run_" + DateTime.Today.ToString("yyyyMMdd") + ".csv"), path);
            string text = File.ReadAllText(path);
            // Every field is quoted and separated by commas, starting with the header row.
            Assert.StartsWith("\"Database\",\"Script\",\"Status\",\"Description\"", text);
            // The failed row holds the database's display name, the script name and Failed in
            // adjacent columns.
            Assert.Contains(database.DisplayName + "\",\"broken.sql\",\"Failed\"", text);
            // The description carries the server's error, which names the missing column.
            Assert.Contains("nothing_here", text);
        }

        [Fact]
        public void AScriptOpensInTheEditorAndEditsReachItsText()
        {
            ScriptsForm form = OpenSavedProject(TestFolder.Make(), new DeploymentDatabase { ServerName = TestDatabase.Server, DatabaseName = "sales" });
            ScriptFileListItem script = form.Project.ScriptListSet.ScriptListSet[0].Scripts[0];
            var editor = Field<ScriptEditor>(form, "scriptEditor");
            var text = Field<RichTextBox>(editor, "rtbScript");
            form.CreateControl();
            // Reading Handle creates the editor's window handle, which the editor needs before
            // loading can complete. The value itself is unused.
            IntPtr handle = editor.Handle;

            // EditScript loads the file without waiting, so the loop pumps messages, up to 100 ×
            // 50 ms (5 s), until the editor reports that file.
            form.EditScript(script);
            for (int i = 0; i < 100 && editor.FileName != script.Filename; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // Typing into the editor's text box updates the script item's ScriptText, as the
            // assert on the joined text shows.
            text.AppendText("\ninsert into first_table values (8);");
            // Read before being reset below, so the assert still sees the value the edit set.
            bool modified = editor.isModifiedText;
            // The window is shared by the tests: a later run would stop at the notice that edited scripts are saved.
            editor.isModifiedText = false;

            Assert.Equal(script.Filename, form.GetActiveFileNameScriptEditor());
            Assert.Equal("create table first_table(id int);\ninsert into first_table values (8);", script.ScriptText);
            Assert.True(modified);
        }
    

        [Fact]
        public void OptionsWithAnUnavailableExportFolderKeepTheRestAndDefaultsRestoreTheFolder()
        {
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);
            string share = Path.Combine(TestFolder.Make(), "share");
            // share is a plain file, so share\Export can never exist as a folder. That makes the
            // saved export location unavailable.
            File.WriteAllText(share, string.Empty);
            string unavailable = Path.Combine(share, "Export");
            string file = Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "Options.xml");
            Directory.CreateDirectory(ProductInfo.Instance.ApplicationAppDataFolder);
            // Writes an options file with a script counter of 7 and the unavailable export folder.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><GuiOptions><ScriptCounter>7</ScriptCounter><DefaultExportLocation>"
                + unavailable + "</DefaultExportLocation></GuiOptions>");
            try
            {
                GuiOptions.Instance.Load();

                // Loading keeps the other options and the path itself, even though the folder
                // cannot exist.
                Assert.Equal(7, GuiOptions.Instance.ScriptCounter);
                Assert.Equal(unavailable, GuiOptions.Instance.DefaultExportLocation);

                // SetDefaults puts the export folder back under the user's Personal folder.
                GuiOptions.Instance.SetDefaults();

                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SelsaRen\\SelsaRen Propagate\\Export",
                    GuiOptions.Instance.DefaultExportLocation);
            }
            finally
            {
                // The options are shared by every test, so the file is removed and the defaults
                // restored even when an assert fails.
                File.Delete(file);
                GuiOptions.Instance.SetDefaults();
            }
        }

        [Fact]
        public void EditDatabaseListOpensInAProjectWithoutDatabaseLists()
        {
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);
            ScriptsForm form = ScriptsForm.Instance;
            // A project without any database lists.
            form.Project = new PropagateProject { ProjectTitle = "Empty" };
            bool shown = false;
            var closer = new Timer { Interval = 200 };
            // Records that the list editor appeared, then closes it so the modal call returns.
            closer.Tick += (s, e) => Application.OpenForms.OfType<EditListForm>().ToList().ForEach(f => { shown = true; f.Close(); });
            closer.Start();

            // PerformClick runs the button's handler at once, so the editor opens and is closed by
            // the timer before the next line.
            Field<DevExpress.XtraBars.BarButtonItem>(form, "bbEditDbList").PerformClick();
            closer.Stop();

            Assert.True(shown);
        }

        [Fact]
        public void AScriptWhoseFileIsGoneLeavesTheEditorAndItsTextAndIsReported()
        {
            ScriptsForm form = OpenSavedProject(TestFolder.Make(), new DeploymentDatabase { ServerName = TestDatabase.Server, DatabaseName = "sales" });
            // The second script, second.sql, is given text and marked not loaded, then its file is
            // deleted. Opening it must then go to the missing file.
            ScriptFileListItem gone = form.Project.ScriptListSet.ScriptListSet[0].Scripts[1];
            gone.ScriptText = "insert into first_table values (7);";
            gone.IsLoaded = false;
            var editor = Field<ScriptEditor>(form, "scriptEditor");
            form.CreateControl();
            IntPtr handle = editor.Handle;
            File.Delete(gone.Filename);
            var messages = new List<int>();
            // With no answers, the timer only closes message boxes and counts them.
            Timer answers = AnswerDialogs(messages);

            form.EditScript(gone);
            // Waits up to 100 × 50 ms (5 s), pumping messages, for the first message box.
            for (int i = 0; i < 100 && messages.Count == 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            answers.Stop();

            // Exactly one report. The script keeps its text, and the editor does not take on the
            // missing file.
            Assert.Single(messages);
            Assert.Equal("insert into first_table values (7);", gone.ScriptText);
            Assert.NotEqual(gone.Filename, editor.FileName);
        }

        [Fact]
        public void CombineListsSavesTheOpenedFileAndKeepsItsListWhenADialogIsCancelled()
        {
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);
            string folder = TestFolder.Make();
            // The list is saved under an upper-case extension and opened from that path.
            string path = Path.Combine(folder, "Lists.AXSLF");
            var saved = new ScriptFileList();
            foreach (string name in new[] { "first.sql", "second.sql" })
            {
                File.WriteAllText(Path.Combine(folder, name), "select 1;");
                saved.Add(new ScriptFileListItem(true, Path.Combine(folder, name)));
            }
            saved.Save(path);
            // Reads the file fresh each time, so the asserts see only what was saved to disk.
            Func<IEnumerable<string>> onDisk = () =>
            {
                var list = new ScriptFileList();
                list.Load(path);
                return list.Scripts.Select(i => Path.GetFileName(i.Filename)).ToList();
            };

            using (var combine = new CombineListsFormDx())
            {
                combine.CreateControl();
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(combine, "gvLeft");
                // Answers in turn: the first Open gets the path, the second Open gets a cancel,
                // and New list gets a cancel.
                Timer answers = AnswerDialogs(new List<int>(), path, null, null);
                Call(combine, "btnOpen_Click");
                view.FocusedRowHandle = 0;
                Call(combine, "bbMoveDownLeft_Click");
                // Save writes to the opened file without asking. A save dialog would take the next
                // answer (a cancel) and leave the file unchanged, and the assert would fail.
                Call(combine, "btnSave_Click");
                // The move down swapped first.sql and second.sql, giving second.sql, first.sql.
                Assert.Equal(new[] { "second.sql", "first.sql" }, onDisk());

                // Open and New list, both cancelled, keep the list and where it is saved.
                Call(combine, "btnOpen_Click");
                Call(combine, "btnNewList_Click");
                answers.Stop();
                view.FocusedRowHandle = 0;
                // The list still holds second.sql, first.sql, so moving row 0 down restores
                // first.sql, second.sql. The assert shows it is saved to the same file.
                Call(combine, "bbMoveDownLeft_Click");
                Call(combine, "btnSave_Click");
                Assert.Equal(new[] { "first.sql", "second.sql" }, onDisk());
            }
        }
    }
}
