/*
 * Round-trip tests for the program's saved data. Database lists, script lists, options and whole
 * projects are written out and read back. A result set's totals are also checked. The project
 * tests share SaveProjectWithTwoLists, which writes a two-list project to a fresh folder and
 * leaves it set as ScriptsForm.Instance.Project, so each of those tests starts with that project
 * open. The tests read and write shared singletons (ProductInfo, GuiOptions, ScriptsForm), so a
 * value one test sets stays for the next unless it is set again.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Common.Misc;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.UI;
using SelsaRen.Propagate.UI.Forms;
using Xunit;

namespace SelsaRen.Propagate.Tests
{
    public class CoreTests
    {
        [Fact]
        public void DatabaseListLoadsBackWithItsPasswordDecrypted()
        {
            var list = new DeploymentDatabaseList { Name = "Targets" };
            // StoreEncryptedPassword is on, so the checks below expect the password to be absent
            // from the XML text in plain form and still to come back as "s3cret" after loading.
            list.Add(new DeploymentDatabase { ServerName = "127.0.0.1,5433", DatabaseName = "sales", Login = "propagate", Password = "s3cret", StoreEncryptedPassword = true });
            string xml = list.ParseToXml();

            var loaded = new DeploymentDatabaseList();
            // LoadFromXml fills an existing, empty list instead of returning a new one; Name, the
            // entries and the password all come from the XML.
            loaded.LoadFromXml(xml);

            Assert.DoesNotContain("s3cret", xml);
            Assert.Equal("Targets", loaded.Name);
            DeploymentDatabase db = Assert.Single(loaded.Databases);
            Assert.Equal("s3cret", db.Password);
            Assert.Equal("sales", db.DatabaseName);
            // AreEqualDbs compares the entry that was saved with the one read back, so whatever
            // fields it looks at must survive the round trip.
            Assert.True(DeploymentDatabase.AreEqualDbs(list.Databases[0], db));
        }

        [Fact]
        public void ScriptListLoadsBackWithTheScriptsText()
        {
            string folder = TestFolder.Make();
            string first = Path.Combine(folder, "first.sql"), second = Path.Combine(folder, "second.sql");
            File.WriteAllText(first, "create table a(id int);");
            File.WriteAllText(second, "select 1;");
            var list = new ScriptFileList();
            // The first item is checked and the second is not; both flags must come back as they
            // were saved.
            list.Add(new ScriptFileListItem(true, first));
            list.Add(new ScriptFileListItem(false, second));
            list.Save(Path.Combine(folder, "list.axslf"));

            var loaded = new ScriptFileList();
            loaded.Load(Path.Combine(folder, "list.axslf"));

            Assert.Equal(2, loaded.Count);
            // The loaded item carries the text that was written to first.sql, so the list file on
            // its own is enough to get the scripts' text back.
            Assert.Equal("create table a(id int);", loaded.Scripts[0].ScriptText);
            Assert.True(loaded.Scripts[0].Checked);
            Assert.False(loaded.Scripts[1].Checked);
        }

        [Fact]
        public void OptionsAreSavedAndLoadedBack()
        {
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);
            GuiOptions.Instance.ThreadCount = 3;
            GuiOptions.Instance.ScriptExecuteErrorHandling = ScriptExecuteErrorHandlingType.SkipScript;
            // The handler is attached before Save; the test only requires that
            // TelemetryOptionsChanged is raised at some point during Save or Load.
            bool telemetryTold = false;
            GuiOptions.Instance.TelemetryOptionsChanged += () => telemetryTold = true;
            GuiOptions.Instance.Save();
            // These values are changed after saving, so the asserts can tell that Load overwrote
            // them: 9 goes back to 3, and ContinueExecuting goes back to SkipScript.
            GuiOptions.Instance.ThreadCount = 9;
            GuiOptions.Instance.ScriptExecuteErrorHandling = ScriptExecuteErrorHandlingType.ContinueExecuting;

            GuiOptions.Instance.Load();

            Assert.Equal(3, GuiOptions.Instance.ThreadCount);
            Assert.Equal(ScriptExecuteErrorHandlingType.SkipScript, GuiOptions.Instance.ScriptExecuteErrorHandling);
            Assert.True(telemetryTold);
        }

        [Fact]
        public void ResultSetTotalsCountEachDatabaseAndScriptOnce()
        {
            var db1 = new DeploymentDatabase { ServerName = "s", DatabaseName = "one" };
            var db2 = new DeploymentDatabase { ServerName = "s", DatabaseName = "two" };
            var results = new ScriptExecutionResultSet();
            results.SetResult(db1, "a.sql", ScriptExecutionStatus.Pending);
            // The same database and script are set twice, first Pending and then Succeeded. Four
            // calls give three distinct pairs, and the asserts expect one succeeded, one failed,
            // one skipped and two scripts, so the second call replaces the first.
            results.SetResult(db1, "a.sql", ScriptExecutionStatus.Succeeded);
            results.SetResult(db1, "b.sql", ScriptExecutionStatus.Failed, "syntax error");
            results.SetResult(db2, "a.sql", ScriptExecutionStatus.Skipped);

            // The totals are read only after CalculateStatistics has been called.
            results.CalculateStatistics();

            Assert.Equal(1, results.TotalSucceeded);
            Assert.Equal(1, results.TotalFailed);
            Assert.Equal(1, results.TotalSkipped);
            Assert.Equal(2, results.ResultsByDatabase.Count);
            Assert.Equal(2, results.ResultsByScript.Count);
        }

        [Fact]
        public void DatabaseListWithQuotesAndAmpersandsLoadsBack()
        {
            // The name, database and login hold &, quotes, < and > and an apostrophe, which are
            // special in XML; they must be escaped on writing and restored exactly on loading.
            var list = new DeploymentDatabaseList { Name = "R&D \"main\"" };
            list.Add(new DeploymentDatabase { ServerName = "127.0.0.1,5433", DatabaseName = "sales<1>", Login = "o'neil&co", Password = "s3cret" });

            var loaded = new DeploymentDatabaseList();
            loaded.LoadFromXml(list.ParseToXml());

            Assert.Equal("R&D \"main\"", loaded.Name);
            Assert.Equal("sales<1>", loaded.Databases.Single().DatabaseName);
            Assert.Equal("o'neil&co", loaded.Databases.Single().Login);
        }

        /// <summary>
        /// A project with two database lists on two servers, saved as the program saves it.
        /// </summary>
        private static string SaveProjectWithTwoLists(string folder)
        {
            ProductInfo.Instance.Initialize(SelsaRenProductId.Propagate);
            // ProjectPath tells SerializeProjectFile where to write, and it is the path this
            // helper returns.
            var project = new PropagateProject { ProjectTitle = "Deploy", ProjectPath = Path.Combine(folder, "Deploy.axpf") };
            var first = new DeploymentDatabaseList { Name = "First" };
            first.Add(new DeploymentDatabase { ServerName = "first-server", DatabaseName = "sales", Login = "propagate", Password = "s3cret" });
            var second = new DeploymentDatabaseList { Name = "Second" };
            second.Add(new DeploymentDatabase { ServerName = "second-server", DatabaseName = "inventory", Login = "propagate", Password = "other" });
            project.SelectedDatabaseListSet.Add(first);
            project.SelectedDatabaseListSet.Add(second);
            // The project is made the main window's open project before it is saved, and it stays
            // so after the helper returns.
            ScriptsForm.Instance.Project = project;
            project.SerializeProjectFile();
            return project.ProjectPath;
        }

        [Fact]
        public void ProjectKeepsPasswordsEncryptedAndTheServersOfEveryList()
        {
            string path = SaveProjectWithTwoLists(TestFolder.Make());
            string text = File.ReadAllText(path);
            var loaded = new PropagateProject();
            // The empty project is made the open one before LoadXml, as in the program.
            ScriptsForm.Instance.Project = loaded;

            loaded.LoadXml(path);

            // The Base64 of the password's ASCII bytes must not appear in the file either, so
            // plain Base64 encoding would fail this check.
            Assert.DoesNotContain(Convert.ToBase64String(Encoding.ASCII.GetBytes("s3cret")), text);
            Assert.Equal(new[] { "s3cret", "other" }, loaded.SelectedDatabaseListSet.Select(l => l.Databases.Single().Password));
            // After loading, the shared GuiOptions server list holds exactly the two lists'
            // servers, in list order, so every list's servers are registered and not only the
            // first list's.
            Assert.Equal(new[] { "first-server", "second-server" }, GuiOptions.Instance.ServerList.Servers.Select(s => s.ServerName));
        }

        [Fact]
        public void AMissingProjectFileLeavesTheOpenProjectAsItWas()
        {
            string path = SaveProjectWithTwoLists(TestFolder.Make());
            PropagateProject project = ScriptsForm.Instance.Project;

            // Loading a path that does not exist throws.
            Assert.ThrowsAny<Exception>(() => project.LoadXml(path + ".missing"));

            // The open project still has both lists after the failed load, so the project is not
            // cleared before the file has been read.
            Assert.Equal(2, project.SelectedDatabaseListSet.Count);
        }

        [Fact]
        public void LoadFromFileLeavesTheWindowsProjectAndShowsNoWizard()
        {
            string path = SaveProjectWithTwoLists(TestFolder.Make());
            PropagateProject current = ScriptsForm.Instance.Project;
            bool wizardShown = false;
            // Without a wizard nothing is closed; a wizard would be finished at once.
            var closer = new Timer { Interval = 200 };
            // A WinForms timer ticks only while messages are pumped, for example by a modal
            // dialog. A wizard is therefore seen only if LoadFromFile shows one; if it does, the
            // wizard is answered with OK so the call can return.
            closer.Tick += (s, e) => Application.OpenForms.OfType<NewProjectWizard>().ToList().ForEach(f => { wizardShown = true; f.DialogResult = DialogResult.OK; });
            closer.Start();

            // Record.Exception swallows anything LoadFromFile throws; the test checks only the
            // wizard flag and the open project.
            Record.Exception(() => new PropagateProject().LoadFromFile(path));
            closer.Stop();

            Assert.False(wizardShown);
            // Assert.Same compares references, so replacing the open project with another object
            // fails even if its contents are equal.
            Assert.Same(current, ScriptsForm.Instance.Project);
        }
    }
}
