/*
 * Main ribbon window of the script deployment tool. It holds the current project, the script and
 * database trees, the script editor and the results panel, and routes every ribbon click to a
 * project, list, run or view action. A run goes through DoExecuteScripts: all scripts are saved,
 * CheckScriptsAndDatabases rebuilds the project's ExecuteScripts from the checked items and checks
 * that databases are selected, then a ScriptExecutor runs behind a modal progress form, and its
 * results fill the statistics panel and a results dialog. The form stores itself in a static
 * field, and many members reach the project through Instance rather than this, so project state is
 * shared with any code using ScriptsForm.Instance. The constructor wires controls, Load restores
 * the layout and fills option defaults, and Shown checks activation and updates before opening a
 * project according to StartType.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Controls;
using SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace;
using SelsaRen.Activation;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Updater;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Classes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Single shared ribbon form. Whether panels, editor and most ribbon groups are visible depends
    /// on ShowOrHide, which follows whether a project is open.
    /// </summary>
    internal class ScriptsForm : RibbonForm
    {
        #region Constants

        /// <summary>
        /// Help and product page addresses passed to ResourcesTab when the resources tab is built.
        /// </summary>
        private const string HELP_PAGE = "http://knowledgebase.example/category/propagate/";
        private const string PRODUCT_PAGE = "http://products.example/sql_tools_propagate.aspx";

        #endregion

        #region Fields

        /// <summary>
        /// Set by the constructor to the form being built. Read through Instance and ClearLists, so
        /// every caller shares the project held by this one form.
        /// </summary>
        private static ScriptsForm s_instance;

        #endregion

        #region Variables


        /// <summary>
        /// Current project. ClearLists replaces it wholesale, and most members read it through the
        /// Project property.
        /// </summary>
        private PropagateProject m_project = new PropagateProject();
        /// <summary>
        /// Mode of the run in progress. DoExecuteScripts stores it so that CheckScriptsAndDatabases
        /// can pick the execute or the parse wording for its messages.
        /// </summary>
        private bool m_compileOnly;
        /// <summary>
        /// True between a mouse-down and the matching mouse-up on a left dock panel. While it is
        /// set, each mouse move repaints both left panels and the editor.
        /// </summary>
        private bool m_doRefresh;
        private bool m_needClose;
        /// <summary>
        /// Captions saved by SaveStatusBarCaptions and put back by RestoreStatusBarCaptions. A null
        /// or empty value means nothing was saved, and the current caption is then kept.
        /// </summary>
        private string m_noDatabase;
        private string m_noScripts;
        private string m_noServer;
        /// <summary>
        /// Empty list named rootList, built once in the constructor. Shown assigns it as the
        /// project's RootList when a new project or the last project opens.
        /// </summary>
        private readonly ScriptFileList m_rootList;
        /// <summary>
        /// Built in InitializeResourceTab, which also wires its About and Activate events.
        /// </summary>
        private ResourcesTab m_resourcesTab;

        #endregion

        #region Properties
        /// <summary>
        /// Goes through the static Instance, not this, so it returns the selected database lists of
        /// the form that Instance resolves to.
        /// </summary>
        public DeploymentDatabaseListSet DeploymentDatabases => 
            ScriptsForm.Instance.Project.SelectedDatabaseListSet;

        /// <summary>
        /// Returns the stored form. When none exists it constructs one, and that constructor stores
        /// itself in s_instance, so later calls get the same form.
        /// </summary>
        internal static ScriptsForm Instance => s_instance ?? new ScriptsForm();

        public bool IsScriptSelected => scripts.IsScriptSelected;

        /// <summary>
        /// When the field is null, the getter hands out a fresh project that is not stored, so two
        /// such reads give different objects. The setter stores any value as given, null included.
        /// </summary>
        internal PropagateProject Project
        {
            get => m_project ?? new PropagateProject();
            set => m_project = value;
        }

        /// <summary>
        /// Alias for the project's ExecuteScripts list, which holds the scripts of the next run,
        /// not the script lists themselves.
        /// </summary>
        private ScriptFileList ScriptFileList => Project.ExecuteScripts;

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because SetIcons, ApplyUILanguage and the event
        /// wiring below all touch the controls it creates.
        /// </summary>
        internal ScriptsForm()
        {
            InitializeComponent();
            SetIcons();
            ApplyUILanguage();

            // From here on, Instance returns this form instead of constructing another one.
            s_instance = this;

            SkinManager.EnableFormSkins();

            // Applies the theme saved in the options to the default look and feel, which every
            // skinned control follows.
            UserLookAndFeel.Default.SetSkinStyle(GuiOptions.Instance.Theme);
            ClearStatusBarInfo();

            Text = GuiStrings.UntitledProject;

            // Created once and kept for the life of the form. Only Shown attaches it to a project.
            m_rootList = new ScriptFileList();
            m_rootList.FileName = "rootList";

            // Builds the Open dropdown from the recent projects stored in the options. This is the
            // only place where that menu is filled.
            InitializeRecentProjects();
            // Replaces the False set in InitializeComponent, so the ribbon shows its
            // expand/collapse button. This lets the user expand it again after bbMinimizeRibbon.
            Ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            // Both left panels share one set of handlers: MouseDown turns m_doRefresh on,
            // MouseMove repaints while it is on, and MouseUp turns it off.
            dpScripts.MouseMove += LeftPanels_MouseMove;
            dpDatabases.MouseMove += LeftPanels_MouseMove;
            dpDatabases.MouseDown += LeftPanels_MouseDown;
            dpScripts.MouseDown += LeftPanels_MouseDown;
            dpScripts.MouseUp += LeftPanels_MouseUp;
            dpDatabases.MouseUp += LeftPanels_MouseUp;
            // The results panel repaints on every move, with no drag flag.
            dpResults.MouseMove += DpResults_MouseMove;

            // Running or parsing the editor's selection goes through DoExecuteScripts with the
            // selected text, which switches it to selection-only mode.
            scriptEditor.OnExecuteSelected += ScriptEditor_OnExecuteSelected;
            scriptEditor.OnParseSelected += ScriptEditor_OnParseSelected;
            // Turns off the HelpButton that InitializeComponent set to true, and hides the window
            // icon.
            ShowIcon = false;
            HelpButton = false;

            // Runs last, so the ribbon that gets the extra tab is already fully built.
            InitializeResourceTab();
        }

        public void AppendScriptFileList(string path) => scripts.AppendScriptFileList(path);

        /// <summary>
        /// Adds the resources tab to the main ribbon, with the two page addresses and false passed
        /// as given. About opens the about box for the activation manager. Activate opens the
        /// activation dialog through ActivatePropagate.
        /// </summary>
        private void InitializeResourceTab()
        {
            m_resourcesTab = new ResourcesTab(rcMainRibbon, this,
                HELP_PAGE, PRODUCT_PAGE);

            m_resourcesTab.GenerateResourcesTab(false);

            m_resourcesTab.AboutClicked += () =>
            {
                ActivationUI.ShowAbout(this, ActivationManager.Instance(), -1);
            };

            m_resourcesTab.ActivateClicked += ActivatePropagate;
        }

        private void ActivatePropagate() => 
            ActivationUI.ShowActivation(
                this, 
                ActivationManager.Instance(), false);

        /// <summary>
        /// Resets to an empty, untitled project. ClearLists runs first and puts a new
        /// PropagateProject in place, so the Clear calls after it empty that new object's
        /// collections through Instance. The trees are then refilled from the empty lists, and the
        /// editor text, results panel and title are reset.
        /// </summary>
        public void ClearAll()
        {
            ClearLists();
            ClearExecutionStatistic();
            ClearStatusBarInfo();
            Instance.Project.SelectedDatabaseListSet.Lists.Clear();
            Instance.Project.RootList.Scripts.Clear();
            Instance.Project.ScriptListSet.ScriptListSet.Clear();
            Instance.Project.ExecuteScripts.Clear();
            ScriptFileList.ClearItems();
            // The trees are refilled only after all the clears, so they show the emptied lists.
            scripts.FillTree();
            databaseListControl.FillTree();
            scriptEditor.ResetCurrentText();
            scriptExecutionStatistics.Clear();
            Text = GuiStrings.UntitledProject;
        }

        public void ClearEditorText() => scriptEditor.ResetCurrentText();

        /// <summary>
        /// Runs or parses scripts against the checked databases. With sqlText null or empty, every
        /// checked script of every script list runs. With text, only that text runs, as one unnamed
        /// item. The steps are: save, validate and build the run list, load file text, run behind a
        /// modal progress form, cancel leftovers if stopped, then update the status bar, statistics
        /// panel, results dialog and results panel toggle.
        /// </summary>
        public void DoExecuteScripts(bool compileOnly, string sqlText = null)
        {
            // Stored before validation, because CheckScriptsAndDatabases reads it to choose its
            // message wording.
            m_compileOnly = compileOnly;
            // Example: selecting "SELECT 1" in the editor passes that text, so selectionOnly is
            // true. The ribbon's Execute and Parse buttons pass null, so it is false.
            var selectionOnly = !string.IsNullOrEmpty(sqlText);
            // Writes every script of every list before validation. A write error on an existing
            // file is not caught along this path and ends the method with that exception.
            SaveAllScripts();

            // Also rebuilds ExecuteScripts from the checked items. In selectionOnly mode it checks
            // databases only.
            if (!CheckScriptsAndDatabases(selectionOnly))
            {
                return;
            }

            // In this mode validation emptied ExecuteScripts and added nothing back, so the list
            // ends up holding only the selection, as an item with no file name.
            if (selectionOnly)
            {
                var executeScripts = Instance.Project.ExecuteScripts;

                executeScripts.Clear();
                var script = new ScriptFileListItem();
                script.ScriptText = sqlText;
                executeScripts.Add(script);
            }
            else
            {
                // Full runs let the script tree control set up the execution list.
                scripts.SetupExecList();
            }

            // The notice about saving before execution appears only for full runs. The editor's
            // modified flag is then reset.
            if (scriptEditor.isModifiedText && !selectionOnly)
            {
                MetroMessage.Info(this, GuiStrings.ScriptsWillBeSavedBeforeExecution);
                scriptEditor.isModifiedText = false;
            }

            if (!selectionOnly)
            {
                // Reads from disk any run item whose file exists and has not been loaded yet.
                // Items already loaded keep their in-memory text, and items whose file is missing
                // are skipped and keep whatever text they hold.
                foreach (var script in Instance.Project.ExecuteScripts)
                {
                    if (!File.Exists(script.Filename) || script.IsLoaded)
                    {
                        continue;
                    }

                    script.ScriptText = File.ReadAllText(script.Filename);
                    script.IsLoaded = true;
                }
            }

            // The executor receives the project's ExecutionList, the scripts to run, the
            // error-handling option from settings, and the compile-only flag chosen by the caller.
            var scriptExecutor = new ScriptExecutor(Instance.Project.ExecutionList,
                Instance.Project.ExecuteScripts, GuiOptions.Instance.ScriptExecuteErrorHandling, compileOnly);
            var scriptExecutionInfo = new ScriptExecutionInfo(scriptExecutor);
            // The progress form and the execution info point at each other. The work itself starts
            // when ScriptExecutionInfo raises OnStartWork, which calls ExecuteScriptsThread, not
            // from this method.
            var progressForm = new MultipleDatabaseProgressForm(scriptExecutionInfo, compileOnly);
            scriptExecutionInfo.ProgressForm = progressForm;

            scriptExecutionInfo.OnStartWork += ExecuteScriptsThread;

            // Modal. This method continues only after the progress form closes, so the results
            // read below are final, or partial if the user pressed Stop.
            progressForm.ShowDialog();

            // After Stop, every child result still Pending is marked Canceled before the status
            // bar, statistics and results dialog read them.
            if (progressForm.IsStopPressed)
            {
                ChangePendingStatusToCanceled(scriptExecutor.Results);
            }

            // The status bar counts and the statistics panel are filled from the same result set
            // before the results dialog opens.
            StatusBarInfo();
            scriptExecutionStatistics.FillResults(scriptExecutor.Results);

            using (var resultsForm = new ResultsForm(scriptExecutor.Results, compileOnly))
            {
                resultsForm.ShowDialog(this);
            }

            // After a full execute, the Results panel is opened by clicking its own toggle when
            // that toggle is off. Parse runs leave the panel as it is.
            if (!bbResultsPanel.Checked && !compileOnly)
            {
                bbResultsPanel.PerformClick();
            }

            // Brings the three panel toggles back in line with the panels' real visibility.
            CheckButtons();
        }

        /// <summary>
        /// Loads and opens the script on a separate thread named ScriptLoader, at below-normal
        /// priority. The WaitingOperation is disposed as soon as Start returns, and the thread is
        /// not joined. ScriptLoader.Load then calls the editor and message boxes from that worker
        /// thread.
        /// </summary>
        public void EditScript(ScriptFileListItem scriptItem)
        {
            var scriptLoader = new ScriptLoader(scriptEditor) { ScriptToLoad = scriptItem };
            var threadLoader = new Thread(scriptLoader.Load) { Name = "ScriptLoader", Priority = ThreadPriority.BelowNormal };

            using (new WaitingOperation(this))
            {
                threadLoader.Start();
            }
        }

        /// <summary>
        /// Refreshes both trees from the current project. The project load paths call it after
        /// loading.
        /// </summary>
        public void FillPanels()
        {
            scripts.FillTree();
            databaseListControl.FillTree();
        }

        public string GetActiveFileNameScriptEditor() => scriptEditor.FileName;

        /// <summary>
        /// Puts back the captions saved by SaveStatusBarCaptions. A saved value that is null or
        /// empty leaves that caption as it is, so calling this before any save changes nothing.
        /// </summary>
        public void RestoreStatusBarCaptions()
        {
            bsiDatabases.Caption = string.IsNullOrEmpty(m_noDatabase) ? bsiDatabases.Caption : m_noDatabase;
            bsiServers.Caption = string.IsNullOrEmpty(m_noServer) ? bsiServers.Caption : m_noServer;
            bsiScripts.Caption = string.IsNullOrEmpty(m_noScripts) ? bsiScripts.Caption : m_noScripts;
        }

        /// <summary>
        /// Visits every item of every script list, checked or not. An item not yet loaded whose
        /// file exists is read first, so SaveScripts writes back the file's current content. Items
        /// with no file name go to SaveScripts, which creates a file in the default export folder.
        /// </summary>
        public void SaveAllScripts()
        {
            foreach (var list in Project.ScriptListSet)
            {
                foreach (var script in list)
                {
                    if (File.Exists(script.Filename) && !script.IsLoaded)
                    {
                        script.ScriptText = File.ReadAllText(script.Filename);
                        script.IsLoaded = true;
                    }
                    SaveScripts(script);
                }
            }
        }

        /// <summary>
        /// Writes the item's text to disk and returns the path used. It has three paths: no file
        /// name yet, an existing file, and a named file not yet on disk. The result is an empty
        /// string only when a failure in the first or third path is caught.
        /// </summary>
        public string SaveScripts(ScriptFileListItem script)
        {
            string fileName;

            // Example: empty Filename with ShortFilename "script3" becomes DefaultExportLocation
            // combined with "script3.sql". The new name stays on the item even when the write
            // fails, though the return value is then empty.
            if (string.IsNullOrEmpty(script.Filename))
            {
                script.Filename = Path.Combine(GuiOptions.Instance.DefaultExportLocation, script.ShortFilename);
                // Case-sensitive check, so a name ending in ".SQL" also gets ".sql" appended.
                if (!script.Filename.EndsWith(".sql"))
                {
                    script.Filename += ".sql";
                }
                // Every exception from this write is swallowed. The caller sees only the empty
                // return value.
                try
                {
                    File.WriteAllText(script.Filename, script.ScriptText);
                    fileName = script.Filename;
                }
                catch
                {
                    fileName = string.Empty;
                }
            }
            else
            {
                // For an existing file with the ReadOnly attribute, nothing is written and its
                // path is returned as if it had been saved.
                if (File.Exists(script.Filename))
                {
                    if ((File.GetAttributes(script.Filename) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        return script.Filename;
                    }

                    // Ordinary existing files are written here outside any try block, so write
                    // errors propagate to the caller. An item marked read-only is not written,
                    // like a file with the attribute.
                    if (!script.IsReadOnly)
                    {
                        File.WriteAllText(script.Filename, script.ScriptText);
                    }
                    return script.Filename;
                }
                // Reached when the file does not exist yet. Only IOException is turned into an
                // empty path. Other exceptions propagate.
                try
                {
                    File.WriteAllText(script.Filename, script.ScriptText);
                    fileName = script.Filename;
                }
                catch (IOException)
                {
                    fileName = string.Empty;
                }
            }
            return fileName;
        }

        /// <summary>
        /// Takes a snapshot of the three count captions. EditProject calls it before building the
        /// wizard and restores the captions right after.
        /// </summary>
        public void SaveStatusBarCaptions()
        {
            m_noServer = bsiServers.Caption;
            m_noDatabase = bsiDatabases.Caption;
            m_noScripts = bsiScripts.Caption;
        }

        /// <summary>
        /// Recomputes the three count captions. Scripts counts the entries of ExecuteScripts, which
        /// is rebuilt only by validation or by a selection run, so it can differ from what is
        /// checked in the tree. Databases counts every checked database in every selected list:
        /// lists with 2 and 1 checked show 3. Servers counts the server nodes in the database tree.
        /// </summary>
        public void StatusBarInfo()
        {
            var scriptCount = 0;
            var selectedDb = 0;

            if (Project.ExecuteScripts != null)
            {
                scriptCount = Project.ExecuteScripts.Count;
            }

            if (Instance.Project.SelectedDatabaseListSet.Lists != null)
            {
                foreach (var deploymentDatabaseList in Instance.Project.SelectedDatabaseListSet.Lists)
                {
                    foreach (var deploymentDatabase in deploymentDatabaseList.Databases)
                    {
                        if (deploymentDatabase.Checked)
                        {
                            selectedDb++;
                        }
                    }
                }
            }

            // The server count comes from the tree's nodes, not from the project's lists, and is 0
            // when the tree has none.
            var serverCount = 
                databaseListControl.GetServerNodes().Any() ? 
                    databaseListControl.GetServerNodes().Count : 
                    0;

            bsiDatabases.Caption = string.Format(GuiStrings.DatabasesLabel, selectedDb);
            bsiServers.Caption = string.Format(GuiStrings.ServersLabel, serverCount);
            bsiScripts.Caption = string.Format(GuiStrings.ScriptsLabel, scriptCount);

            // With no selected lists, the server caption is forced to 0 whatever the tree holds.
            if (Instance.Project.SelectedDatabaseListSet.Lists == null ||
                Instance.Project.SelectedDatabaseListSet.Lists.Count == 0)
            {
                bsiServers.Caption = string.Format(GuiStrings.ServersLabel, 0);
            }
        }

        public void updateLineNumber(int lineNumber) => bsiLines.Caption = string.Format(GuiStrings.Line, lineNumber + 1);

        /// <summary>
        /// Saves the dock layout and the options each time this runs, without looking at e.Cancel.
        /// ScriptsForm_Load and ShowOrHide read that layout file back.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            m_needClose = false;

            if (m_needClose)
            {
                e.Cancel = true;
            }

            // This path must match the one ScriptsForm_Load and ShowOrHide restore from, or the
            // saved layout is never read back.
            dockManager.SaveLayoutToXml(Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "Layout.xml"));
            GuiOptions.Instance.Save();
        }

        /// <summary>
        /// Shows the editor's total line count as reported, with no offset.
        /// </summary>
        internal void updateTotalLinesNumber(uint lineCount) => bsiLineCount.Caption = string.Format(GuiStrings.LinesCount, lineCount);

        /// <summary>
        /// Overwrites the captions set in InitializeComponent with localized strings. Several
        /// buttons share one text: New is used for project, script and list, and Add for script and
        /// database.
        /// </summary>
        private void ApplyUILanguage()
        {
            bbAddDatabase.Caption =
                bbAddScript.Caption = GuiStrings.Add;
            bbOpenProject.Caption = GuiStrings.Open;
            bbNewProject.Caption = GuiStrings.New;
            bbSaveProject.Caption = GuiStrings.Save;
            bbSaveAsProject.Caption = GuiStrings.SaveAs;
            bbNewScript.Caption = GuiStrings.New;
            bbCheckConnection.Caption = GuiStrings.CheckConnections;
            bbExecute.Caption = GuiStrings.ExecuteScripts;
            bbParse.Caption = GuiStrings.ParseScripts;
            bbOptions.Caption = GuiStrings.Options;
            bbNewList.Caption = GuiStrings.New;
            bbNewDbList.Caption = GuiStrings.DatabaseList;
            bbNewScriptList.Caption = GuiStrings.ScriptList;
            bbOpenDbList.Caption = GuiStrings.DatabaseList;
            bbOpenScriptList.Caption = GuiStrings.ScriptList;
            bbEdit.Caption = GuiStrings.Edit;
            bbEditDbList.Caption = GuiStrings.DatabaseList;
            bbEditScriptsList.Caption = GuiStrings.ScriptList;
            bbCombineScriptsList.Caption = GuiStrings.CombineScriptLists;
            bbViewByDatabases.Caption = GuiStrings.ViewByDatabases;
            bbViewByScripts.Caption = GuiStrings.ViewByScripts;
            bbScriptsPanel.Caption = GuiStrings.Scripts;
            bbDatabasesPanel.Caption = GuiStrings.Databases;
            bbResultsPanel.Caption = GuiStrings.Results;
            dpDatabases.Text = GuiStrings.Databases;
            dpScripts.Text = GuiStrings.Scripts;
            dpResults.Text = GuiStrings.Results;
        }

        /// <summary>
        /// Opens the recent project whose path is the clicked item's caption, as set in
        /// InitializeRecentProjects. A save prompt appears only in the Modified state: Yes saves,
        /// No discards, and Cancel or closing the box aborts.
        /// </summary>
        private void BbRecProj_ItemClick(object sender, ItemClickEventArgs e)
        {
            var filename = e.Item.Caption;

            if (Project.State == ProjectState.Modified)
            {
                var result = MetroMessage.Question(this, GuiStrings.SaveChanges, MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    Project.SerializeProjectFile();
                }
                else if (result != DialogResult.No)
                {
                    return;
                }
            }

            // An empty caption loads nothing. Otherwise the project is loaded, the editor cleared,
            // panels shown and trees refilled, in that order.
            if (!string.IsNullOrEmpty(filename))
            {
                Project.LoadRecentProject(filename);
                ClearEditorText();
                ShowOrHide(true);
                FillPanels();
            }
        }

        /// <summary>
        /// Walks both the by-script and the by-database groupings and turns only Pending children
        /// into Canceled. Results with any other status are left as they are.
        /// </summary>
        private void ChangePendingStatusToCanceled(ScriptExecutionResultSet results)
        {
            foreach (var scriptResult in results.ResultsByScript)
            {
                foreach (var executionResult in scriptResult.ChildResults)
                {
                    if (executionResult.Status == ScriptExecutionStatus.Pending)
                    {
                        executionResult.Status = ScriptExecutionStatus.Canceled;
                    }
                }
            }

            foreach (var dbResult in results.ResultsByDatabase)
            {
                foreach (var executionResult in dbResult.ChildResults)
                {
                    if (executionResult.Status == ScriptExecutionStatus.Pending)
                    {
                        executionResult.Status = ScriptExecutionStatus.Canceled;
                    }
                }
            }
        }

        /// <summary>
        /// Sets each panel toggle from its panel's current visibility. dockManager_ClosedPanel runs
        /// the same three assignments when a panel is closed with its own button.
        /// </summary>
        private void CheckButtons()
        {
            bbScriptsPanel.Checked = dpScripts.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
            bbDatabasesPanel.Checked = dpDatabases.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
            bbResultsPanel.Checked = dpResults.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
        }

        /// <summary>
        /// Validates a run and rebuilds ExecuteScripts as it goes. In full mode, each checked item
        /// of every script list is added, loaded from disk if needed, saved through SaveScripts and
        /// counted if its file then exists. Returns false, after showing a message, when no script
        /// was counted in full mode or when no selected list has a checked database.
        /// </summary>
        private bool CheckScriptsAndDatabases(bool dbOnly)
        {
            var scriptsCorrect = 0;
            var selectedDatabases = 0;
            bool isErrorCatched = false;

            // Emptied in both modes. In database-only mode nothing is added back here, and
            // DoExecuteScripts adds the selected text itself.
            Instance.Project.ExecuteScripts.Clear();
            if (Instance.Project.ExecuteScripts != null && !dbOnly)
            {
                foreach (var scriptFileList in Instance.Project.ScriptListSet)
                {
                    foreach (var scriptFileListItem in scriptFileList.Scripts)
                    {
                        if (scriptFileListItem.Checked)
                        {
                            Instance.Project.ExecuteScripts.Add(scriptFileListItem);

                            if (File.Exists(scriptFileListItem.Filename) && !scriptFileListItem.IsLoaded)
                            {
                                scriptFileListItem.ScriptText = File.ReadAllText(scriptFileListItem.Filename);
                                scriptFileListItem.IsLoaded = true;
                            }

                            try
                            {
                                string file = SaveScripts(scriptFileListItem);
                                // SaveScripts returns an empty string after a caught write
                                // failure. The item's Filename then becomes empty, so File.Exists
                                // below is false and the item is not counted, though it stays in
                                // ExecuteScripts.
                                scriptFileListItem.Filename = file;
                            }
                            catch (Exception ex)
                            {
                                MetroMessage.Message(null, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                isErrorCatched = true;
                                // On an uncaught save error the count is zeroed and break leaves
                                // only the current list. Later lists still run through the loop
                                // and can bring the count above zero again, in which case the
                                // error no longer blocks the run.
                                scriptsCorrect = 0;
                                break;
                            }

                            // Counted only when a file exists after saving. Example: three checked
                            // items where one save returned an empty path give a count of 2.
                            if (File.Exists(scriptFileListItem.Filename))
                            {
                                scriptsCorrect++;
                            }
                        }
                    }
                }
            }

            // Choice of message: after a save error, the wrong-path text; otherwise a
            // please-select text. Each comes in an execute and a parse wording, chosen by
            // m_compileOnly.
            if (scriptsCorrect == 0 && !dbOnly)
            {
                if (isErrorCatched)
                {
                    if (!m_compileOnly)
                    {
                        MetroMessage.Info(this, GuiStrings.ExecutionFailedDueToWrongPath);
                    }
                    else
                    {
                        MetroMessage.Info(this, GuiStrings.ParsingFailedDueToWrongPath);
                    }
                    return false;
                }
                
                if (!m_compileOnly)
                {
                    MetroMessage.Info(this, GuiStrings.PleaseSelectScriptsToExecute);
                    return false;
                }
                else
                {
                    MetroMessage.Info(this, GuiStrings.PleaseSelectScriptsToParse);
                    return false;
                }
            }
            // Counts lists that have at least one checked database, because of the break after the
            // first hit, not databases. Only zero or non-zero matters. Example: one list with 5
            // checked and one with none gives 1.
            if (!Instance.Project.SelectedDatabaseListSet.Lists.Count.Equals(0))
            {
                foreach (var list in Instance.Project.SelectedDatabaseListSet.Lists)
                {
                    foreach (var database in list.Databases)
                    {
                        if (database.Checked)
                        {
                            selectedDatabases++;
                            break;
                        }
                    }
                }
            }

            if (selectedDatabases == 0)
            {
                MetroMessage.Info(this, GuiStrings.PleaseSelectDatabasesToExecute);
                return false;
            }

            return true;
        }

        private void ClearExecutionStatistic() => scriptExecutionStatistics.Clear();

        /// <summary>
        /// Replaces the project of the stored form with a new, empty one. ClearAll depends on this
        /// running before its Clear calls.
        /// </summary>
        private void ClearLists()
        {
            s_instance.Project = new PropagateProject();
        }

        /// <summary>
        /// Passes an empty string where StatusBarInfo passes a count, so the labels show no number
        /// before a project is loaded.
        /// </summary>
        private void ClearStatusBarInfo()
        {
            bsiDatabases.Caption = string.Format(GuiStrings.DatabasesLabel, string.Empty);
            bsiServers.Caption = string.Format(GuiStrings.ServersLabel, string.Empty);
            bsiScripts.Caption = string.Format(GuiStrings.ScriptsLabel, string.Empty);
        }

        /// <summary>
        /// Runs when the dock manager closes a panel, so a panel shut with its own close button
        /// also unchecks its ribbon toggle.
        /// </summary>
        private void dockManager_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            bbScriptsPanel.Checked = dpScripts.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
            bbDatabasesPanel.Checked = dpDatabases.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
            bbResultsPanel.Checked = dpResults.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
        }

        /// <summary>
        /// Starts drag mode for the left panels. LeftPanels_MouseUp ends it.
        /// </summary>
        private void LeftPanels_MouseDown(object sender, MouseEventArgs e) => m_doRefresh = true;

        /// <summary>
        /// Repaints the editor and the results panel on every mouse move over the panel. Unlike the
        /// left panels, there is no drag check.
        /// </summary>
        private void DpResults_MouseMove(object sender, MouseEventArgs e)
        {
            scriptEditor.Refresh();
            dpResults.Refresh();
        }

        /// <summary>
        /// Opens the project wizard in edit mode. The status captions are saved before the wizard
        /// is constructed and restored right after it, so any change the constructor makes to them
        /// is undone.
        /// </summary>
        private void EditProject()
        {
            SaveStatusBarCaptions();

            using (var wizard = new NewProjectWizard(true))
            {
                // Title example: project title Sales and extension X give the EditProject text
                // followed by " - Sales.X".
                wizard.Text = GuiStrings.EditProject + " - " + 
                    Project.ProjectTitle + "." + Project.ProjectExtension;
                RestoreStatusBarCaptions();
                wizard.InitializeEditProject();
                // Only OK marks the project Modified. Any other result leaves the state unchanged.
                if (wizard.ShowDialog(this) == DialogResult.OK)
                {
                    Project.State = ProjectState.Modified;
                }
            }
        }

        /// <summary>
        /// Handler for OnStartWork. It runs the executor on whichever thread raises that event.
        /// </summary>
        private void ExecuteScriptsThread(ScriptExecutor executor)
        {
            executor.Execute();
        }

        /// <summary>
        /// With no recent projects, one placeholder item is added without a click handler.
        /// Otherwise there is one item per entry, whose caption is the file path that
        /// BbRecProj_ItemClick later loads.
        /// </summary>
        private void InitializeRecentProjects()
        {
            if (GuiOptions.Instance.RecentProjects.Count.Equals(0))
            {
                var item = new BarButtonItem();
                item.Caption = GuiStrings.NoRecentProjects;
                item.Glyph = Icons.ModuleGERM_WHITE_drip_16x16.Small();
                pmOpenProject.AddItem(item);
            }
            else
            {
                foreach (var file in GuiOptions.Instance.RecentProjects)
                {
                    var item = new DevExpress.XtraBars.BarButtonItem();
                    item.Caption = file.FilePath;
                    item.Glyph = Icons.ModuleGERM_WHITE_drip_16x16.Small();
                    item.ItemClick += BbRecProj_ItemClick;
                    pmOpenProject.AddItem(item);
                }
            }
        }

        /// <summary>
        /// Unlike OpenProject, the save prompt also appears when the state is Opened. Yes saves, No
        /// goes on without saving, and anything else aborts. PropagateProject.New is a static call,
        /// and the state is read back through Project; the panels are shown only when that state is
        /// Modified.
        /// </summary>
        private void NewProject()
        {
            if (Instance.Project != null)
            {
                if (Project.State == ProjectState.Modified ||
                    Project.State == ProjectState.Opened)
                {
                    var result = MetroMessage.Question(this, GuiStrings.SaveChanges, MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Yes)
                    {
                        Project.SerializeProjectFile();
                    }
                    else if (result != DialogResult.No)
                    {
                        return;
                    }
                }
            }

            PropagateProject.New();
            if (Project.State == ProjectState.Modified)
            {
                ShowOrHide(true);
            }
        }

        /// <summary>
        /// Opening a project: a prompt appears only in the Modified state. Yes saves, No clears
        /// everything through ClearAll, and anything else aborts. A state still New after
        /// LoadProjectFile means nothing was loaded, so the method stops before touching recent
        /// projects or panels.
        /// </summary>
        private void OpenProject()
        {
            if (Instance.Project != null)
            {
                if (Project.State == ProjectState.Modified)
                {
                    var result = MetroMessage.Question(this, GuiStrings.SaveChanges, MessageBoxButtons.YesNoCancel);

                    if (result == DialogResult.Yes)
                    {
                        Project.SerializeProjectFile();
                    }
                    else if (result == DialogResult.No)
                    {
                        ClearAll();
                    }
                    else
                    {
                        return;
                    }
                }
            }

            Project.LoadProjectFile();

            if (Project.State == ProjectState.New)
            {
                return;
            }

            // The path goes into the recent projects only after a load that changed the state.
            GuiOptions.Instance.RecentProjects.Add(Project.ProjectPath);

            // Only the LastProject start type forces the state to Opened here. Otherwise the state
            // left by LoadProjectFile decides whether the panels appear, and any state other than
            // Opened stops the method.
            if (GuiOptions.Instance.StartType == StartType.LastProject)
            {
                Project.State = ProjectState.Opened;
            }

            if (Project.State == ProjectState.Opened)
            {
                ShowOrHide(true);
            }
            else
            {
                return;
            }

            ClearEditorText();
            FillPanels();
            StatusBarInfo();
            // Widens the whole left dock area to 340 pixels when the script tree is narrower. The
            // root panel gets 341.
            if (scripts.Size.Width < 340)
            {
                scripts.Width = 340;
                dockPanel2_Container.Width = 340;
                dpScripts.Width = 340;
                dpDatabases.Width = 340;
                panelContainer1.Width = 340;
                dockManager.RootPanels[0].Width = 341;
            }
        }

        /// <summary>
        /// Repaints only while a mouse button is held on a left panel, as tracked by m_doRefresh.
        /// </summary>
        private void LeftPanels_MouseMove(object sender, EventArgs e)
        {
            if (m_doRefresh)
            {
                dpScripts.Refresh();
                dpDatabases.Refresh();
                scriptEditor.Refresh();
            }
        }

        /// <summary>
        /// Single dispatcher for every ribbon item, keyed on the item Name set in
        /// InitializeComponent. Renaming an item there disconnects it from its case. Items with no
        /// case here, such as the list dropdown parents bbNewList, barButtonItem4, barButtonItem6
        /// and bbEdit, do nothing.
        /// </summary>
        private void rcMainRibbon_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "bbNewProject":
                    NewProject();
                    break;
                case "bbSaveProject":
                    // Save is refused when any selected database list reports
                    // ContainsAzureInteractive. Otherwise all scripts are written, then the
                    // project file. A failure in either shows the exception text and then the
                    // wrong-path notice.
                    try
                    {
                        if (!m_project.SelectedDatabaseListSet.Lists.Any(x => x.ContainsAzureInteractive))
                        {
                            SaveAllScripts();
                            Project.SerializeProjectFile();
                        }
                        else
                        {
                            MetroMessage.Info(this, GuiStrings.SaveAzureMFA);
                        }
                    }
                    catch (Exception ex)
                    {
                        MetroMessage.Message(null, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        MetroMessage.Info(this, GuiStrings.SaveProjectFailedDueToWrongPath);
                    }
                    
                    break;
                case "bbEditProject":
                    EditProject();
                    break;
                case "bbSaveAsProject":
                    // Save As checks the same condition but has no try block around it.
                    if (!m_project.SelectedDatabaseListSet.Lists.Any(x => x.ContainsAzureInteractive))
                    {
                        Project.SaveAsProject();
                    }
                    else
                    {
                        MetroMessage.Info(this, GuiStrings.SaveAzureMFA);
                    }
                    break;
                case "bbOpenProject":
                    OpenProject();
                    break;
                // The script tree and the counts are refreshed after the dialog closes, whatever
                // its result.
                case "bbNewScriptList":
                    using (var newForm = new AddScriptListForm())
                    {
                        newForm.ShowDialog(this);
                    }

                    scripts.FillTree();
                    StatusBarInfo();
                    break;
                case "bbNewDbList":
                    databaseListControl.AddDeploymentList();
                    StatusBarInfo();
                    break;
                case "bbSaveScriptList":
                    scripts.DoSaveScriptList();
                    break;
                case "bbSaveAsScriptList":
                    scripts.DoSaveScriptListAs();
                    break;
                case "bbSaveAsDbList":
                    databaseListControl.DoSaveDatabaseListAs();
                    break;
                case "bbSaveDbList":
                    databaseListControl.SaveDatabaseList();
                    break;
                case "bbOpenScriptList":
                    scripts.DoOpenScriptList();
                    break;
                case "bbOpenDbList":
                    databaseListControl.OpenDatabaseListOnly();
                    StatusBarInfo();
                    break;
                case "bbExecute":
                    DoExecuteScripts(false);
                    break;
                case "bbParse":
                    DoExecuteScripts(true);
                    break;
                case "bbCheckConnection":
                    databaseListControl.CheckConnection();
                    break;
                case "bbEditScriptsList":
                    using (var editScriptListForm = new EditListForm(false, true))
                    {
                        editScriptListForm.ShowDialog(this);
                    }
                    break;
                case "bbEditDbList":
                    // Opens the list editor on the project's ExecutionList, with the name of the
                    // first selected database list, or null when there is none.
                    using (var editForm = new EditListForm(
                        m_project.ExecutionList,
                        m_project.SelectedDatabaseListSet.FirstOrDefault()?.Name,
                        true))
                    {
                        editForm.ShowDialog(this);
                    }
                    // The window's Add, Remove and Insert change the project's lists at once.
                    databaseListControl.FillTree();

                    break;
                case "bbNewScript":
                    scripts.DoCreateNewScript();
                    StatusBarInfo();
                    break;
                case "bbAddScript":
                    scripts.DoAddScripts();
                    StatusBarInfo();
                    break;
                case "bbAddDatabase":
                    databaseListControl.DoAddDatabase();
                    StatusBarInfo();
                    break;
                case "bbOptions":
                    ShowOptions();
                    break;
                case "bbViewByScripts":
                    ShowResultsByScripts();
                    break;
                case "bbViewByDatabases":
                    ShowResultsByDatabase();
                    break;
                case "bbScriptsPanel":
                    ShowScriptsDockPanel();
                    break;
                case "bbDatabasesPanel":
                    ShowDatabasesDockPanel();
                    break;
                case "bbResultsPanel":
                    ShowResultsDockPanel();
                    break;
                case "bbCombineScriptsList":
                    using (var combine = new CombineListsFormDx())
                    {
                        combine.ShowDialog(this);
                    }

                    break;
                // Reordering is done by the script tree control on its own selection.
                case "bbMoveUp":
                    scripts.MoveUp();
                    break;
                case "bbMoveDown":
                    scripts.MoveDown();
                    break;
                // Collapses the ribbon. The expand/collapse button enabled in the constructor lets
                // the user expand it again.
                case "bbMinimizeRibbon":
                    Ribbon.Minimized = true;
                    break;
            }
        }

        /// <summary>
        /// An empty selection makes sqlText empty, so DoExecuteScripts then runs all checked
        /// scripts instead of the selection.
        /// </summary>
        private void ScriptEditor_OnExecuteSelected(object sender, string text) => DoExecuteScripts(compileOnly: false, sqlText: text);

        private void ScriptEditor_OnParseSelected(object sender, string text) => DoExecuteScripts(compileOnly: true, sqlText: text);

        /// <summary>
        /// Prompts only when the project is Modified and has at least one database list or script
        /// list; an empty modified project closes silently. Yes saves, using Save As when there is
        /// no path yet, and also saves the options. Cancel keeps the window open, and No closes
        /// without saving.
        /// </summary>
        private void ScriptsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Project != null && Project.State == ProjectState.Modified)
            {
                if (Instance.Project.SelectedDatabaseListSet.Lists.Count > 0 ||
                    Instance.Project.ScriptListSet.ScriptListSet.Count > 0)
                {
                    var result = MetroMessage.Question(this, GuiStrings.SaveChanges, MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(Project.ProjectPath))
                            {
                                Project.SaveAsProject();
                            }
                            else
                            {
                                Project.SerializeProjectFile();
                            }
                            GuiOptions.Instance.Save();
                        }
                        catch (Exception ex)
                        {
                            // The window stays open so that the changes are not lost.
                            MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
                            e.Cancel = true;
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing in design mode. Creates the documents subfolder, restores the saved dock
        /// layout, seeds ScriptCounter and fills in empty file-name templates. An exception at any
        /// step skips the steps after it without a message, but ShowOrHide(false) still runs.
        /// </summary>
        private void ScriptsForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            try
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory($"{Environment.GetFolderPath(Environment.SpecialFolder.Personal)}\\{"SelsaRen"}\\{"SelsaRen Propagate"}");
                if (File.Exists(Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "Layout.xml")))
                {
                    dockManager.RestoreLayoutFromXml(
                        Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "Layout.xml"));
                }
                // Seeds the counter only while it is 0. For i from 1 up to the number of files in
                // the export folder, the highest i with scriptN.sql present wins. Example: 4
                // files, among them script1.sql and script3.sql, give 3. A file numbered above the
                // file count is never checked. A missing export folder makes GetFiles throw, which
                // skips the template defaults below.
                if (GuiOptions.Instance.ScriptCounter == 0)
                {
                    var fileCount = Directory.GetFiles(GuiOptions.Instance.DefaultExportLocation).Length;
                    for (var i = 1; i <= fileCount; i++)
                    {
                        if (File.Exists(Path.Combine(GuiOptions.Instance.DefaultExportLocation, string.Format("script{0}.sql", i))))
                        {
                            GuiOptions.Instance.ScriptCounter = i;
                        }
                    }
                }

                // Each template that is empty gets a default built around the date and time
                // tokens. Templates that are already set are kept.
                if (string.IsNullOrEmpty(GuiOptions.Instance.DatabaseListTemplate))
                {
                    GuiOptions.Instance.DatabaseListTemplate = "Database_list_%date%_%time%";
                }

                if (string.IsNullOrEmpty(GuiOptions.Instance.ScriptListTemplate))
                {
                    GuiOptions.Instance.ScriptListTemplate = "Script_list_%date%_%time%";
                }

                if (string.IsNullOrEmpty(GuiOptions.Instance.TextTemplate))
                {
                    GuiOptions.Instance.TextTemplate = "Execution_results_%date%_%time%";
                }

                if (string.IsNullOrEmpty(GuiOptions.Instance.ExcelTemplate))
                {
                    GuiOptions.Instance.ExcelTemplate = "Execution_results_%date%_%time%";
                }

                if (string.IsNullOrEmpty(GuiOptions.Instance.CSVTemplate))
                {
                    GuiOptions.Instance.CSVTemplate = "Execution_results_%date%_%time%";
                }
            }
            catch
            {
            }

            // Always starts with panels and project groups hidden. Shown later opens a project and
            // shows them.
            ShowOrHide(false);
        }
        /// <summary>
        /// Ends the drag repaint that LeftPanels_MouseDown started.
        /// </summary>
        private void LeftPanels_MouseUp(object sender, MouseEventArgs e) => m_doRefresh = false;

        /// <summary>
        /// Runs when the window first appears. Declining the trial notice closes the form, as does
        /// an update check returning true. Otherwise StartType decides between a new project, the
        /// most recent project, or nothing.
        /// </summary>
        private void ScriptsForm_Shown(object sender, EventArgs e)
        {
            if (!ActivationUI.ShowTrialNotice(this, ActivationManager.Instance()))
            {
                Close();
                return;
            }

            if (ProductUpdater.CheckForUpdatesAndRenewalAtStartup(this, GuiOptions.Instance, 
                ActivationManager.Instance()))
            {
                Close();
                return;
            }

            switch (GuiOptions.Instance.StartType)
            {
                // After New, the panels show and the form's root list is attached only for the
                // Opened or Modified state. Any other state leaves things as Load left them.
                case StartType.NewProject:
                    PropagateProject.New();
                    if (Project != null && Project.State == ProjectState.Opened)
                    {
                        ShowOrHide(true);
                        Instance.Project.RootList = m_rootList;
                    }
                    else if (Project != null && Project.State == ProjectState.Modified)
                    {
                        ShowOrHide(true);
                        Instance.Project.RootList = m_rootList;
                    }
                    break;
                case StartType.LastProject:
                    try
                    {
                        // RecentProjects[0] is treated as the last project. LoadRecentProject
                        // shows its own load errors.
                        if (GuiOptions.Instance.RecentProjects != null && GuiOptions.Instance.RecentProjects.Count > 0)
                        {
                            // Loading the last project is followed by showing the panels,
                            // attaching the root list, clearing the editor and refilling the
                            // trees. An exception anywhere in these steps skips the rest.
                            Project.LoadRecentProject(GuiOptions.Instance.RecentProjects[0].FilePath);
                            ShowOrHide(true);
                            Instance.Project.RootList = m_rootList;

                            ClearEditorText();
                            FillPanels();
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                    break;
                // Any other start type keeps everything hidden, the same state Load left.
                default:
                    ShowOrHide(false);
                    break;
            }
        }

        /// <summary>
        /// Assigns images to labels, ribbon buttons and status items. When a property is set twice,
        /// the later value stays: bbViewByScripts ends with the plain Large image.
        /// </summary>
        private void SetIcons()
        {
            lblScriptsIcon.Image = Icons.ModuleScript_MultipleScripts_16x16.Small();
            lblServersIcon.Image = Icons.ServerHP_16x16.Small();
            lblDatabasesIcon.Image = Icons.ModuleDatabaseMeta_16x16.Small();
            bbNewProject.LargeGlyph = Icons.ModulePropagateCreateProject_32x32.Ribbon();
            bbSaveAsProject.Glyph = Icons.ModulePropagateProjectSave_16x16.Ribbon();
            bbSaveAsProject.LargeGlyph = Icons.ModulePropagateProjectSave_16x16.RibbonMenu();
            bbSaveProject.LargeGlyph = Icons.ModulePropagateProjectSave_32x32.Ribbon();
            bbOpenProject.LargeGlyph = Icons.ModuleGERM_WHITE_drip_32x32.Ribbon();
            bbNewList.LargeGlyph = Icons.ModulePropagateListCreate_32x32.Ribbon();
            bbNewScriptList.Glyph = Icons.ModuleScript_Create_List_32x32.Large(Overlays.symbolPlus, OverlayDock.BottomLeft);
            bbNewDbList.Glyph = Icons.ModuleDatabaseMeta_Create_List_32x32.Large(Overlays.symbolPlus, OverlayDock.BottomLeft);
            barButtonItem4.LargeGlyph = Icons.ModulePropagateListSave_32x32.Large(Overlays.symbolRight, OverlayDock.BottomLeft);
            bbSaveScriptList.Glyph = Icons.ModulePropagateListSave_32x32.Large(Overlays.symbolRight, OverlayDock.BottomLeft);
            bbSaveDbList.Glyph = Icons.ModulePropagateProjectSave_32x32.Large(Overlays.symbolLeft, OverlayDock.TopRight);
            bbSaveAsScriptList.Glyph = Icons.ModulePropagateProjectSave_32x32.Large(Overlays.symbolForwardClassic, OverlayDock.TopRight);
            bbSaveAsDbList.Glyph = Icons.ModulePropagateProjectSave_32x32.Large(Overlays.symbolForwardClassic, OverlayDock.TopRight);
            bbOpenScriptList.Glyph = Icons.ModuleGERM_WHITE_drip_32x32.Large(Overlays.symbolForwardClassic, OverlayDock.TopRight);
            barButtonItem6.LargeGlyph = Icons.ModuleGERM_WHITE_drip_32x32.Large();
            bbOpenDbList.Glyph = Icons.ModuleGERM_WHITE_drip_32x32.Large(Overlays.symbolLeft, OverlayDock.TopRight);
            bbExecute.LargeGlyph = Icons.ModulePropagateRun_32x32.Ribbon();
            bbParse.LargeGlyph = Icons.ParseQuery_32x32.Ribbon();
            bbOptions.LargeGlyph = Icons.ModuleAdminApex_32x32.Ribbon();
            bbEditDbList.Glyph = Icons.ModuleDatabaseMeta_Create_List_32x32.Large(Overlays.symbolDown, OverlayDock.BottomLeft);
            bbCheckConnection.LargeGlyph = Icons.ServerCheck_32x32.Ribbon();
            bbEdit.LargeGlyph = Icons.ModulePropagateListSave_32x32.Large(Overlays.symbolDown, OverlayDock.BottomLeft);
            bbEditScriptsList.Glyph = Icons.ModuleScript_Create_List_32x32.Large(Overlays.symbolDown, OverlayDock.BottomLeft);
            bbCombineScriptsList.LargeGlyph = Icons.ModuleScript_Combine_32x32.Large();
            bbResultsPanel.LargeGlyph = Icons.ModuleBanner_32x32.Large(Overlays.symbolFlag90, OverlayDock.Center, OverlaySize.small);
            bbViewByScripts.LargeGlyph = Icons.ModuleScript_Full_View_32x32.Ribbon();
            bbViewByDatabases.LargeGlyph = Icons.ModuleDatabaseMeta_32x32.Ribbon();
            bbAddScript.LargeGlyph = Icons.ModuleScript_Add_32x32.Ribbon();
            bbScriptsPanel.LargeGlyph = Icons.ModuleBanner_32x32.Large(Overlays.symbolForwardClassic, OverlayDock.Center);
            bbDatabasesPanel.LargeGlyph = Icons.ModuleBanner_32x32.Large(Overlays.symbolLeft, OverlayDock.Center);
            bsiServers.Glyph = Icons.ServerHP_16x16.RibbonSmall();
            bsiDatabases.Glyph = Icons.ModuleDatabaseMeta_16x16.RibbonSmall();
            bsiScripts.Glyph = Icons.ModuleScript_MultipleScripts_16x16.RibbonSmall();
            bbNewScript.LargeGlyph = Icons.ModuleScript_MultipleScripts_16x16.Large(Overlays.symbolPlus, OverlayDock.BottomLeft);
            bbMoveUp.Glyph = Icons.ModuleScript_MultipleScripts_16x16.Small(Overlays.symbolUp, OverlayDock.TopLeft);
            bbMoveDown.Glyph = Icons.ModuleScript_MultipleScripts_16x16.Small(Overlays.symbolArrowDown, OverlayDock.TopLeft);
            bbAddDatabase.LargeGlyph = Icons.ModuleDatabaseMeta_16x16.Large(Overlays.symbolStar, OverlayDock.BottomLeft);
            bbViewByScripts.LargeGlyph = Icons.ModuleScript_Full_View_32x32.Large();
            bbEditProject.LargeGlyph = Icons.ModulePropagateProjectCreate_32x32.Ribbon();
        }

        /// <summary>
        /// The panel is shown or hidden according to the toggle's Checked value.
        /// </summary>
        private void ShowDatabasesDockPanel()
        {
            dpDatabases.Visibility = bbDatabasesPanel.Checked ?
                DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        }

        /// <summary>
        /// Opens the options dialog modally and disposes of it when it closes.
        /// </summary>
        private void ShowOptions()
        {
            using (var options = new OptionsFormDx())
            {
                options.ShowDialog(this);
            }
        }

        /// <summary>
        /// Switches between the no-project state and the project-open state. When hidden, the left
        /// and results panels, the Save and Edit project buttons and the line captions are cleared.
        /// When visible, the layout is first restored from the saved file, with errors ignored,
        /// then the scripts and databases panels are shown; the results panel is not shown here.
        /// </summary>
        private void ShowOrHide(bool visible = false)
        {
            if (!visible)
            {
                dpScripts.Hide();
                dpResults.Hide();
                dpDatabases.Hide();
                bbSaveProject.Visibility = BarItemVisibility.Never;
                bbEditProject.Visibility = BarItemVisibility.Never;
                bsiLines.Caption = string.Format(GuiStrings.Line, string.Empty);
                bsiLineCount.Caption = string.Format(GuiStrings.LinesCount, string.Empty);
            }
            else
            {
                try
                {
                    // Restoring the layout can also bring back the results panel if it was visible
                    // when the layout was saved.
                    dockManager.RestoreLayoutFromXml(Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "Layout.xml"));
                }
                catch
                {
                    // ignored
                }
            }

            if (visible)
            {
                bbSaveProject.Visibility = BarItemVisibility.Always;
                bbEditProject.Visibility = BarItemVisibility.Always;
                dpScripts.Show();
                dpDatabases.Show();
                // Starting caption values, shown until the editor reports a position and a line
                // count.
                bsiLines.Caption = string.Format(GuiStrings.Line, 0);
                bsiLineCount.Caption = string.Format(GuiStrings.LinesCount, 1);
            }

            scriptEditor.Visible = visible;
            ribbonPage3.Visible = visible;
            ribbonPage4.Visible = visible;
            // Home groups by index: 1 is Script, 2 is Database, 3 is Actions. Projects (0) and
            // Tools (4) stay visible, so reordering the groups in InitializeComponent changes
            // which ones hide.
            ribbonPage1.Groups[1].Visible = visible;
            ribbonPage1.Groups[2].Visible = visible;
            ribbonPage1.Groups[3].Visible = visible;
            CheckButtons();
        }

        /// <summary>
        /// Acts only when the database view toggle is now checked, and then unchecks the scripts
        /// toggle, so the two behave like a pair. Clearing this toggle does nothing.
        /// </summary>
        private void ShowResultsByDatabase()
        {
            if (bbViewByDatabases.Checked)
            {
                scriptExecutionStatistics.ViewByDatabases();
                bbViewByScripts.Checked = false;
            }
        }

        /// <summary>
        /// Acts only when the scripts toggle is checked. If ViewByScripts on the statistics control
        /// returns false, the toggles fall back to the database view.
        /// </summary>
        private void ShowResultsByScripts()
        {
            if (bbViewByScripts.Checked)
            {
                if (scriptExecutionStatistics.ViewByScripts())
                {
                    bbViewByScripts.Checked = true;
                    bbViewByDatabases.Checked = false;
                }
                else
                {
                    bbViewByDatabases.Checked = true;
                    bbViewByScripts.Checked = false;
                }
            }
        }

        /// <summary>
        /// After setting visibility, resets the splitter of the statistics control. That control is
        /// found as the first child of the panel's first child, so the cast depends on the layout
        /// built in InitializeComponent.
        /// </summary>
        private void ShowResultsDockPanel()
        {
            if (!bbResultsPanel.Checked)
            {
                dpResults.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
            else
            {
                dpResults.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }

            ((dpResults.Controls[0].Controls[0]) as ScriptExecutionStatistics).ResetSplitContainerPosition();
        } 

        /// <summary>
        /// The panel is shown or hidden according to the toggle's Checked value.
        /// </summary>
        private void ShowScriptsDockPanel()
        {
            if (bbScriptsPanel.Checked)
            {
                dpScripts.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }
            else
            {
                dpScripts.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Designer

        private System.Windows.Forms.Label lblServers;
        private System.Windows.Forms.Label lblDatabases;
        private System.Windows.Forms.Label lblScripts;
        private System.Windows.Forms.TableLayoutPanel pnlBottom;
        private System.Windows.Forms.Label lblDatabasesIcon;
        private System.Windows.Forms.Label lblServersIcon;
        private System.Windows.Forms.Label lblScriptsIcon;
        private System.Windows.Forms.Label lblSpace;
        private System.Windows.Forms.Label lblSpace2;
        /// <summary>
        /// Main ribbon. Its ItemClick handler is the single entry point for ribbon commands.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl rcMainRibbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarButtonItem bbNewProject;
        private DevExpress.XtraBars.BarButtonItem bbSaveAsProject;
        private DevExpress.XtraBars.BarButtonItem bbSaveProject;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.PopupMenu pmSaveProject;
        private DevExpress.XtraBars.BarButtonItem bbOpenProject;
        private DevExpress.XtraBars.BarButtonItem bbEditProject;
        private DevExpress.XtraBars.BarButtonItem bbNewList;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.PopupMenu pmNewList;
        private DevExpress.XtraBars.BarButtonItem bbNewScriptList;
        private DevExpress.XtraBars.BarButtonItem bbNewDbList;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.PopupMenu pmSaveList;
        private DevExpress.XtraBars.BarButtonItem bbSaveScriptList;
        private DevExpress.XtraBars.BarButtonItem bbSaveAsScriptList;
        private DevExpress.XtraBars.BarButtonItem bbOpenScriptList;
        private DevExpress.XtraBars.BarButtonItem bbSaveDbList;
        private DevExpress.XtraBars.BarButtonItem bbSaveAsDbList;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.PopupMenu pmOpenList;
        private DevExpress.XtraBars.BarButtonItem bbOpenDbList;
        private DevExpress.XtraBars.BarButtonItem bbExecute;
        private DevExpress.XtraBars.BarButtonItem bbParse;
        private DevExpress.XtraBars.BarButtonItem bbOptions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem bbEditDbList;
        private DevExpress.XtraBars.BarButtonItem bbCheckConnection;
        private DevExpress.XtraBars.BarButtonItem bbEdit;
        private DevExpress.XtraBars.PopupMenu pmEditLists;
        private DevExpress.XtraBars.BarButtonItem bbEditScriptsList;
        private DevExpress.XtraBars.BarButtonItem bbCombineScriptsList;
        /// <summary>
        /// Check items rather than buttons. Their Checked state drives panel and view visibility.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bbResultsPanel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarCheckItem bbViewByScripts;
        private DevExpress.XtraBars.BarCheckItem bbViewByDatabases;
        /// <summary>
        /// Owns the left container and the hidden bottom results panel. Its layout is saved to and
        /// restored from the same file in the app data folder.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dpResults;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraBars.Docking.DockPanel dpScripts;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private ScriptsDx scripts;
        private DevExpress.XtraBars.Docking.DockPanel dpDatabases;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private ScriptExecutionStatistics scriptExecutionStatistics;
        /// <summary>
        /// Internal, unlike the other controls, so other classes in the assembly can reach the
        /// database tree through Instance.
        /// </summary>
        internal DatabaseListDx databaseListControl;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem bbAddScript;
        private DevExpress.XtraBars.PopupMenu pmAddScript;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarCheckItem bbScriptsPanel;
        private DevExpress.XtraBars.BarCheckItem bbDatabasesPanel;
        private ScriptEditor scriptEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit3;
        /// <summary>
        /// bsiLines and bsiLineCount show the editor position. The server, database and script
        /// items show the counts written by StatusBarInfo.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem bsiLines;
        private DevExpress.XtraBars.BarStaticItem bsiServers;
        private DevExpress.XtraBars.BarStaticItem bsiDatabases;
        private DevExpress.XtraBars.BarStaticItem bsiScripts;
        private DevExpress.XtraBars.BarStaticItem bsiLineCount;
        /// <summary>
        /// Left container holding the databases panel and the scripts panel. OpenProject widens it
        /// when the script tree is narrow.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.Utils.WorkspaceManager workspaceManager;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.BarButtonItem bbNewScript;
        private DevExpress.XtraBars.BarButtonItem bbMoveUp;
        private DevExpress.XtraBars.BarButtonItem bbMoveDown;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        private DevExpress.XtraBars.BarButtonItem bbAddDatabase;
        private DevExpress.XtraBars.PopupMenu pmMainRibbon;
        /// <summary>
        /// Filled only by InitializeRecentProjects, which runs in the constructor.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu pmOpenProject;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the ribbon with Home, List and View pages, the status bar, the editor filling the
        /// center, and a dock manager with the left container and the hidden bottom results panel.
        /// The item Names set here are the keys that rcMainRibbon_ItemClick switches on.
        /// ApplyUILanguage later replaces many captions, and the constructor resets HelpButton.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var superToolTip1 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            var superToolTip2 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            var superToolTip3 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            var superToolTip4 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            var superToolTip5 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            var superToolTip6 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            var superToolTip7 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            var superToolTip8 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            var superToolTip9 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            var superToolTip10 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            var superToolTip11 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            var superToolTip12 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            var superToolTip13 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            var superToolTip14 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            var superToolTip15 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            var superToolTip16 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            var superToolTip17 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            var superToolTip18 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            var superToolTip19 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            var superToolTip20 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            var superToolTip21 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            var superToolTip22 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            var superToolTip23 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            var pushTransition1 = new DevExpress.Utils.Animation.PushTransition();
            lblServers = new System.Windows.Forms.Label();
            lblDatabases = new System.Windows.Forms.Label();
            lblScripts = new System.Windows.Forms.Label();
            pnlBottom = new System.Windows.Forms.TableLayoutPanel();
            lblScriptsIcon = new System.Windows.Forms.Label();
            lblSpace2 = new System.Windows.Forms.Label();
            lblDatabasesIcon = new System.Windows.Forms.Label();
            lblSpace = new System.Windows.Forms.Label();
            lblServersIcon = new System.Windows.Forms.Label();
            rcMainRibbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(components);
            bbNewProject = new DevExpress.XtraBars.BarButtonItem();
            bbSaveAsProject = new DevExpress.XtraBars.BarButtonItem();
            bbSaveProject = new DevExpress.XtraBars.BarButtonItem();
            pmSaveProject = new DevExpress.XtraBars.PopupMenu(components);
            bbOpenProject = new DevExpress.XtraBars.BarButtonItem();
            pmOpenProject = new DevExpress.XtraBars.PopupMenu(components);
            bbNewList = new DevExpress.XtraBars.BarButtonItem();
            pmNewList = new DevExpress.XtraBars.PopupMenu(components);
            bbNewScriptList = new DevExpress.XtraBars.BarButtonItem();
            bbNewDbList = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            pmSaveList = new DevExpress.XtraBars.PopupMenu(components);
            bbSaveScriptList = new DevExpress.XtraBars.BarButtonItem();
            bbSaveDbList = new DevExpress.XtraBars.BarButtonItem();
            bbSaveAsScriptList = new DevExpress.XtraBars.BarButtonItem();
            bbSaveAsDbList = new DevExpress.XtraBars.BarButtonItem();
            bbOpenScriptList = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            pmOpenList = new DevExpress.XtraBars.PopupMenu(components);
            bbOpenDbList = new DevExpress.XtraBars.BarButtonItem();
            bbExecute = new DevExpress.XtraBars.BarButtonItem();
            bbParse = new DevExpress.XtraBars.BarButtonItem();
            bbOptions = new DevExpress.XtraBars.BarButtonItem();
            bbEditDbList = new DevExpress.XtraBars.BarButtonItem();
            bbCheckConnection = new DevExpress.XtraBars.BarButtonItem();
            bbEdit = new DevExpress.XtraBars.BarButtonItem();
            pmEditLists = new DevExpress.XtraBars.PopupMenu(components);
            bbEditScriptsList = new DevExpress.XtraBars.BarButtonItem();
            bbCombineScriptsList = new DevExpress.XtraBars.BarButtonItem();
            bbResultsPanel = new DevExpress.XtraBars.BarCheckItem();
            bbViewByScripts = new DevExpress.XtraBars.BarCheckItem();
            bbViewByDatabases = new DevExpress.XtraBars.BarCheckItem();
            bbAddScript = new DevExpress.XtraBars.BarButtonItem();
            pmAddScript = new DevExpress.XtraBars.PopupMenu(components);
            bbScriptsPanel = new DevExpress.XtraBars.BarCheckItem();
            bbDatabasesPanel = new DevExpress.XtraBars.BarCheckItem();
            bsiLines = new DevExpress.XtraBars.BarStaticItem();
            bsiServers = new DevExpress.XtraBars.BarStaticItem();
            bsiDatabases = new DevExpress.XtraBars.BarStaticItem();
            bsiScripts = new DevExpress.XtraBars.BarStaticItem();
            bsiLineCount = new DevExpress.XtraBars.BarStaticItem();
            bbNewScript = new DevExpress.XtraBars.BarButtonItem();
            bbMoveUp = new DevExpress.XtraBars.BarButtonItem();
            bbMoveDown = new DevExpress.XtraBars.BarButtonItem();
            bbAddDatabase = new DevExpress.XtraBars.BarButtonItem();
            bbEditProject = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            pmMainRibbon = new DevExpress.XtraBars.PopupMenu(components);
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            toolTipController1 = new DevExpress.Utils.ToolTipController(components);
            scriptEditor = new ScriptEditor();
            dockManager = new DevExpress.XtraBars.Docking.DockManager(components);
            dpResults = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            scriptExecutionStatistics = new ScriptExecutionStatistics();
            panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            dpDatabases = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            databaseListControl = new DatabaseListDx(true);
            dpScripts = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            scripts = new ScriptsDx(true);
            workspaceManager = new DevExpress.Utils.WorkspaceManager(components);
            pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rcMainRibbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmSaveProject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmOpenProject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmNewList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmSaveList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmOpenList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmEditLists).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmAddScript).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pmMainRibbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager).BeginInit();
            dpResults.SuspendLayout();
            dockPanel3_Container.SuspendLayout();
            panelContainer1.SuspendLayout();
            dpDatabases.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            dpScripts.SuspendLayout();
            dockPanel2_Container.SuspendLayout();
            SuspendLayout();
            // 
            // lblServers
            // 
            lblServers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblServers.AutoSize = true;
            lblServers.BackColor = Color.Transparent;
            lblServers.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblServers.ForeColor = Color.FromArgb(68, 68, 68);
            lblServers.Location = new Point(25, 0);
            lblServers.Name = "lblServers";
            lblServers.Size = new Size(55, 32);
            lblServers.TabIndex = 1;
            lblServers.Text = "Servers: 0";
            lblServers.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDatabases
            // 
            lblDatabases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblDatabases.AutoSize = true;
            lblDatabases.BackColor = Color.Transparent;
            lblDatabases.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDatabases.ForeColor = Color.FromArgb(68, 68, 68);
            lblDatabases.Location = new Point(127, 0);
            lblDatabases.Name = "lblDatabases";
            lblDatabases.Size = new Size(72, 32);
            lblDatabases.TabIndex = 4;
            lblDatabases.Text = "Databases: 0";
            lblDatabases.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScripts
            // 
            lblScripts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblScripts.AutoSize = true;
            lblScripts.BackColor = Color.Transparent;
            lblScripts.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblScripts.ForeColor = Color.FromArgb(68, 68, 68);
            lblScripts.Location = new Point(1300, 0);
            lblScripts.Name = "lblScripts";
            lblScripts.Size = new Size(53, 32);
            lblScripts.TabIndex = 7;
            lblScripts.Text = "Scripts: 0";
            lblScripts.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlBottom
            // 
            pnlBottom.ColumnCount = 8;
            pnlBottom.ColumnStyles.Add(new ColumnStyle());
            pnlBottom.ColumnStyles.Add(new ColumnStyle());
            pnlBottom.ColumnStyles.Add(new ColumnStyle());
            pnlBottom.ColumnStyles.Add(new ColumnStyle());
            pnlBottom.ColumnStyles.Add(new ColumnStyle());
            pnlBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            pnlBottom.ColumnStyles.Add(new ColumnStyle());
            pnlBottom.ColumnStyles.Add(new ColumnStyle());
            pnlBottom.Controls.Add(lblScripts, 7, 0);
            pnlBottom.Controls.Add(lblScriptsIcon, 6, 0);
            pnlBottom.Controls.Add(lblSpace2, 5, 0);
            pnlBottom.Controls.Add(lblDatabases, 4, 0);
            pnlBottom.Controls.Add(lblDatabasesIcon, 3, 0);
            pnlBottom.Controls.Add(lblSpace, 2, 0);
            pnlBottom.Controls.Add(lblServers, 1, 0);
            pnlBottom.Controls.Add(lblServersIcon, 0, 0);
            pnlBottom.Dock = DockStyle.Fill;
            pnlBottom.Location = new Point(8, 5);
            pnlBottom.Margin = new Padding(0);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.RowCount = 1;
            pnlBottom.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            pnlBottom.Size = new Size(1356, 32);
            pnlBottom.TabIndex = 4;
            // 
            // lblScriptsIcon
            // 
            lblScriptsIcon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            lblScriptsIcon.BackColor = Color.Transparent;
            lblScriptsIcon.ForeColor = Color.FromArgb(68, 68, 68);
            lblScriptsIcon.Location = new Point(1278, 0);
            lblScriptsIcon.Name = "lblScriptsIcon";
            lblScriptsIcon.Size = new Size(16, 32);
            lblScriptsIcon.TabIndex = 6;
            lblScriptsIcon.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSpace2
            // 
            lblSpace2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            lblSpace2.AutoSize = true;
            lblSpace2.BackColor = Color.Transparent;
            lblSpace2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSpace2.ForeColor = Color.FromArgb(68, 68, 68);
            lblSpace2.Location = new Point(1259, 0);
            lblSpace2.Name = "lblSpace2";
            lblSpace2.Size = new Size(13, 32);
            lblSpace2.TabIndex = 5;
            lblSpace2.Text = "  ";
            lblSpace2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDatabasesIcon
            // 
            lblDatabasesIcon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            lblDatabasesIcon.BackColor = Color.Transparent;
            lblDatabasesIcon.ForeColor = Color.FromArgb(68, 68, 68);
            lblDatabasesIcon.Location = new Point(105, 0);
            lblDatabasesIcon.Name = "lblDatabasesIcon";
            lblDatabasesIcon.Size = new Size(16, 32);
            lblDatabasesIcon.TabIndex = 3;
            lblDatabasesIcon.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSpace
            // 
            lblSpace.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            lblSpace.AutoSize = true;
            lblSpace.BackColor = Color.Transparent;
            lblSpace.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSpace.ForeColor = Color.FromArgb(68, 68, 68);
            lblSpace.Location = new Point(86, 0);
            lblSpace.Name = "lblSpace";
            lblSpace.Size = new Size(13, 32);
            lblSpace.TabIndex = 2;
            lblSpace.Text = "  ";
            lblSpace.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblServersIcon
            // 
            lblServersIcon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            lblServersIcon.BackColor = Color.Transparent;
            lblServersIcon.ForeColor = Color.FromArgb(68, 68, 68);
            lblServersIcon.Location = new Point(3, 0);
            lblServersIcon.Name = "lblServersIcon";
            lblServersIcon.Size = new Size(16, 32);
            lblServersIcon.TabIndex = 0;
            lblServersIcon.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rcMainRibbon
            // 
            rcMainRibbon.Controller = barAndDockingController1;
            rcMainRibbon.ExpandCollapseItem.Id = 0;
            rcMainRibbon.Items.AddRange(new BarItem[]
            {
                rcMainRibbon.ExpandCollapseItem,
                rcMainRibbon.SearchEditItem,
                bbNewProject,
                bbSaveAsProject,
                bbSaveProject,
                bbOpenProject,
                bbNewList,
                bbNewScriptList,
                bbNewDbList,
                barButtonItem4,
                bbSaveScriptList,
                bbSaveAsScriptList,
                bbSaveDbList,
                bbSaveAsDbList,
                bbOpenScriptList,
                barButtonItem6,
                bbOpenDbList,
                bbExecute,
                bbParse,
                bbOptions,
                bbEditDbList,
                bbCheckConnection,
                bbEdit,
                bbEditScriptsList,
                bbCombineScriptsList,
                bbResultsPanel,
                bbViewByScripts,
                bbViewByDatabases,
                bbAddScript,
                bbScriptsPanel,
                bbDatabasesPanel,
                bsiLines,
                bsiServers,
                bsiDatabases,
                bsiScripts,
                bsiLineCount,
                bbNewScript,
                bbMoveUp,
                bbMoveDown,
                bbAddDatabase,
                bbEditProject
            });
            rcMainRibbon.Location = new Point(0, 0);
            rcMainRibbon.MaxItemId = 77;
            rcMainRibbon.Name = "rcMainRibbon";
            rcMainRibbon.Pages.AddRange(new RibbonPage[] { ribbonPage1, ribbonPage4, ribbonPage3 });
            rcMainRibbon.SetPopupContextMenu(rcMainRibbon, pmMainRibbon);
            rcMainRibbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
                repositoryItemPictureEdit1,
                repositoryItemPictureEdit2,
                repositoryItemPictureEdit3
            });
            rcMainRibbon.RibbonStyle = RibbonControlStyle.Office2013;
            rcMainRibbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            rcMainRibbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            rcMainRibbon.ShowQatLocationSelector = false;
            rcMainRibbon.ShowToolbarCustomizeItem = false;
            rcMainRibbon.Size = new Size(1229, 158);
            rcMainRibbon.StatusBar = ribbonStatusBar1;
            rcMainRibbon.Toolbar.ShowCustomizeItem = false;
            rcMainRibbon.ItemClick += rcMainRibbon_ItemClick;
            // 
            // barAndDockingController1
            // 
            barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // bbNewProject
            // 
            bbNewProject.Caption = "New";
            bbNewProject.Id = 1;
            bbNewProject.Name = "bbNewProject";
            toolTipItem1.Text = Tooltips.CreateNewProject;
            superToolTip1.Items.Add(toolTipItem1);
            bbNewProject.SuperTip = superToolTip1;
            // 
            // bbSaveAsProject
            // 
            bbSaveAsProject.Caption = GuiStrings.SaveAs;
            bbSaveAsProject.Id = 5;
            bbSaveAsProject.Name = "bbSaveAsProject";
            // 
            // bbSaveProject
            // 
            bbSaveProject.ButtonStyle = BarButtonStyle.DropDown;
            bbSaveProject.Caption = GuiStrings.Save;
            bbSaveProject.DropDownControl = pmSaveProject;
            bbSaveProject.Id = 6;
            bbSaveProject.Name = "bbSaveProject";
            bbSaveProject.PaintStyle = BarItemPaintStyle.Caption;
            toolTipItem2.Text = Tooltips.SaveProject;
            superToolTip2.Items.Add(toolTipItem2);
            bbSaveProject.SuperTip = superToolTip2;
            // 
            // pmSaveProject
            // 
            pmSaveProject.ItemLinks.Add(bbSaveAsProject);
            pmSaveProject.Name = "pmSaveProject";
            pmSaveProject.Ribbon = rcMainRibbon;
            // 
            // bbOpenProject
            // 
            bbOpenProject.ButtonStyle = BarButtonStyle.DropDown;
            bbOpenProject.Caption = GuiStrings.Open;
            bbOpenProject.DropDownControl = pmOpenProject;
            bbOpenProject.Id = 7;
            bbOpenProject.Name = "bbOpenProject";
            toolTipItem3.Text = Tooltips.OpenProject;
            superToolTip3.Items.Add(toolTipItem3);
            bbOpenProject.SuperTip = superToolTip3;
            // 
            // pmOpenProject
            // 
            pmOpenProject.Name = "pmOpenProject";
            pmOpenProject.Ribbon = rcMainRibbon;
            // 
            // bbNewList
            // 
            bbNewList.ActAsDropDown = true;
            bbNewList.ButtonStyle = BarButtonStyle.DropDown;
            bbNewList.Caption = GuiStrings.New;
            bbNewList.DropDownControl = pmNewList;
            bbNewList.Id = 8;
            bbNewList.Name = "bbNewList";
            toolTipItem4.Text = Tooltips.NewList;
            superToolTip4.Items.Add(toolTipItem4);
            bbNewList.SuperTip = superToolTip4;
            // 
            // pmNewList
            // 
            pmNewList.ItemLinks.Add(bbNewScriptList);
            pmNewList.ItemLinks.Add(bbNewDbList);
            pmNewList.Name = "pmNewList";
            pmNewList.Ribbon = rcMainRibbon;
            // 
            // bbNewScriptList
            // 
            bbNewScriptList.Id = 9;
            bbNewScriptList.Name = "bbNewScriptList";
            // 
            // bbNewDbList
            // 
            bbNewDbList.Id = 10;
            bbNewDbList.Name = "bbNewDbList";
            // 
            // barButtonItem4
            // 
            barButtonItem4.ActAsDropDown = true;
            barButtonItem4.ButtonStyle = BarButtonStyle.DropDown;
            barButtonItem4.Caption = GuiStrings.Save;
            barButtonItem4.DropDownControl = pmSaveList;
            barButtonItem4.Id = 11;
            barButtonItem4.Name = "barButtonItem4";
            toolTipItem5.Text = Tooltips.SaveList;
            superToolTip5.Items.Add(toolTipItem5);
            barButtonItem4.SuperTip = superToolTip5;
            // 
            // pmSaveList
            // 
            pmSaveList.ItemLinks.Add(bbSaveScriptList);
            pmSaveList.ItemLinks.Add(bbSaveDbList);
            pmSaveList.Name = "pmSaveList";
            pmSaveList.Ribbon = rcMainRibbon;
            // 
            // bbSaveScriptList
            // 
            bbSaveScriptList.Id = 12;
            bbSaveScriptList.Name = "bbSaveScriptList";
            // 
            // bbSaveDbList
            // 
            bbSaveDbList.Id = 14;
            bbSaveDbList.Name = "bbSaveDbList";
            // 
            // bbSaveAsScriptList
            // 
            bbSaveAsScriptList.Caption = GuiStrings.SaveScriptListAs;
            bbSaveAsScriptList.Id = 13;
            bbSaveAsScriptList.Name = "bbSaveAsScriptList";
            // 
            // bbSaveAsDbList
            // 
            bbSaveAsDbList.Caption = GuiStrings.SaveDatabaseListAs;
            bbSaveAsDbList.Id = 15;
            bbSaveAsDbList.Name = "bbSaveAsDbList";
            // 
            // bbOpenScriptList
            // 
            bbOpenScriptList.Id = 16;
            bbOpenScriptList.Name = "bbOpenScriptList";
            // 
            // barButtonItem6
            // 
            barButtonItem6.ActAsDropDown = true;
            barButtonItem6.ButtonStyle = BarButtonStyle.DropDown;
            barButtonItem6.Caption = "Open";
            barButtonItem6.DropDownControl = pmOpenList;
            barButtonItem6.Id = 17;
            barButtonItem6.Name = "barButtonItem6";
            toolTipItem6.Text = Tooltips.OpenList;
            superToolTip6.Items.Add(toolTipItem6);
            barButtonItem6.SuperTip = superToolTip6;
            // 
            // pmOpenList
            // 
            pmOpenList.ItemLinks.Add(bbOpenScriptList);
            pmOpenList.ItemLinks.Add(bbOpenDbList);
            pmOpenList.Name = "pmOpenList";
            pmOpenList.Ribbon = rcMainRibbon;
            // 
            // bbOpenDbList
            // 
            bbOpenDbList.Caption = GuiStrings.OpenDatabaseList;
            bbOpenDbList.Id = 18;
            bbOpenDbList.Name = "bbOpenDbList";
            // 
            // bbExecute
            // 
            bbExecute.Caption = GuiStrings.Execute;
            bbExecute.Id = 20;
            bbExecute.Name = "bbExecute";
            toolTipItem7.Text = Tooltips.ExecuteScript;
            superToolTip7.Items.Add(toolTipItem7);
            bbExecute.SuperTip = superToolTip7;
            // 
            // bbParse
            // 
            bbParse.Caption = GuiStrings.Parse;
            bbParse.Id = 21;
            bbParse.Name = "bbParse";
            toolTipItem8.Text = Tooltips.ParseScript;
            superToolTip8.Items.Add(toolTipItem8);
            bbParse.SuperTip = superToolTip8;
            // 
            // bbOptions
            // 
            bbOptions.Caption = GuiStrings.Options;
            bbOptions.Id = 22;
            bbOptions.Name = "bbOptions";
            toolTipItem9.Text = Tooltips.EditAppOptions;
            superToolTip9.Items.Add(toolTipItem9);
            bbOptions.SuperTip = superToolTip9;
            // 
            // bbEditDbList
            // 
            bbEditDbList.Id = 25;
            bbEditDbList.Name = "bbEditDbList";
            // 
            // bbCheckConnection
            // 
            bbCheckConnection.Caption = GuiStrings.CheckConnection;
            bbCheckConnection.Id = 26;
            bbCheckConnection.Name = "bbCheckConnection";
            toolTipItem10.Text = Tooltips.TestConnectionCheckedDb;
            superToolTip10.Items.Add(toolTipItem10);
            bbCheckConnection.SuperTip = superToolTip10;
            // 
            // bbEdit
            // 
            bbEdit.ActAsDropDown = true;
            bbEdit.ButtonStyle = BarButtonStyle.DropDown;
            bbEdit.Caption = GuiStrings.Edit;
            bbEdit.DropDownControl = pmEditLists;
            bbEdit.Id = 27;
            bbEdit.Name = "bbEdit";
            toolTipItem11.Text = Tooltips.EditExternalList;
            superToolTip11.Items.Add(toolTipItem11);
            bbEdit.SuperTip = superToolTip11;
            // 
            // pmEditLists
            // 
            pmEditLists.ItemLinks.Add(bbEditScriptsList);
            pmEditLists.ItemLinks.Add(bbEditDbList);
            pmEditLists.Name = "pmEditLists";
            pmEditLists.Ribbon = rcMainRibbon;
            // 
            // bbEditScriptsList
            // 
            bbEditScriptsList.Id = 28;
            bbEditScriptsList.Name = "bbEditScriptsList";
            // 
            // bbCombineScriptsList
            // 
            bbCombineScriptsList.Caption = GuiStrings.CombineScriptLists;
            bbCombineScriptsList.Id = 29;
            bbCombineScriptsList.Name = "bbCombineScriptsList";
            toolTipItem12.Text = Tooltips.CombineScriptLists;
            superToolTip12.Items.Add(toolTipItem12);
            bbCombineScriptsList.SuperTip = superToolTip12;
            // 
            // bbResultsPanel
            // 
            bbResultsPanel.Caption = GuiStrings.Results;
            bbResultsPanel.Id = 31;
            bbResultsPanel.Name = "bbResultsPanel";
            toolTipItem13.Text = Tooltips.ToggleResultPanel;
            superToolTip13.Items.Add(toolTipItem13);
            bbResultsPanel.SuperTip = superToolTip13;
            // 
            // bbViewByScripts
            // 
            bbViewByScripts.Caption = GuiStrings.ByScripts;
            bbViewByScripts.Id = 33;
            bbViewByScripts.Name = "bbViewByScripts";
            toolTipItem14.Text = Tooltips.DisplayResultsByScripts;
            superToolTip14.Items.Add(toolTipItem14);
            bbViewByScripts.SuperTip = superToolTip14;
            // 
            // bbViewByDatabases
            // 
            bbViewByDatabases.BindableChecked = true;
            bbViewByDatabases.Caption = GuiStrings.ByDatabases;
            bbViewByDatabases.Checked = true;
            bbViewByDatabases.Id = 35;
            bbViewByDatabases.Name = "bbViewByDatabases";
            toolTipItem15.Text = Tooltips.DisplayResultsByDb;
            superToolTip15.Items.Add(toolTipItem15);
            bbViewByDatabases.SuperTip = superToolTip15;
            // 
            // bbAddScript
            // 
            bbAddScript.Caption = GuiStrings.Add;
            bbAddScript.DropDownControl = pmAddScript;
            bbAddScript.Id = 37;
            bbAddScript.Name = "bbAddScript";
            toolTipItem16.Text = Tooltips.AddScripts;
            superToolTip16.Items.Add(toolTipItem16);
            bbAddScript.SuperTip = superToolTip16;
            // 
            // pmAddScript
            // 
            pmAddScript.Name = "pmAddScript";
            pmAddScript.Ribbon = rcMainRibbon;
            // 
            // bbScriptsPanel
            // 
            bbScriptsPanel.Caption = GuiStrings.Scripts;
            bbScriptsPanel.Id = 42;
            bbScriptsPanel.Name = "bbScriptsPanel";
            toolTipItem17.Text = Tooltips.ToggleScriptPanel;
            superToolTip17.Items.Add(toolTipItem17);
            bbScriptsPanel.SuperTip = superToolTip17;
            // 
            // bbDatabasesPanel
            // 
            bbDatabasesPanel.Caption = GuiStrings.Databases;
            bbDatabasesPanel.Id = 44;
            bbDatabasesPanel.Name = "bbDatabasesPanel";
            toolTipItem18.Text = Tooltips.ToggleDbPanel;
            superToolTip18.Items.Add(toolTipItem18);
            bbDatabasesPanel.SuperTip = superToolTip18;
            // 
            // bsiLines
            // 
            bsiLines.Alignment = BarItemLinkAlignment.Right;
            bsiLines.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            bsiLines.Caption = "barStaticItem4";
            bsiLines.Id = 53;
            bsiLines.Name = "bsiLines";
            // 
            // bsiServers
            // 
            bsiServers.Caption = "barStaticItem6";
            bsiServers.Id = 55;
            bsiServers.Name = "bsiServers";
            // 
            // bsiDatabases
            // 
            bsiDatabases.Caption = "barStaticItem6";
            bsiDatabases.Id = 56;
            bsiDatabases.Name = "bsiDatabases";
            // 
            // bsiScripts
            // 
            bsiScripts.Caption = "barStaticItem1";
            bsiScripts.Id = 57;
            bsiScripts.Name = "bsiScripts";
            // 
            // bsiLineCount
            // 
            bsiLineCount.Alignment = BarItemLinkAlignment.Right;
            bsiLineCount.Caption = "barStaticItem1";
            bsiLineCount.Id = 58;
            bsiLineCount.Name = "bsiLineCount";
            // 
            // bbNewScript
            // 
            bbNewScript.Caption = GuiStrings.New;
            bbNewScript.Id = 71;
            bbNewScript.Name = "bbNewScript";
            toolTipItem19.Text = Tooltips.CreateNewScript;
            superToolTip19.Items.Add(toolTipItem19);
            bbNewScript.SuperTip = superToolTip19;
            // 
            // bbMoveUp
            // 
            bbMoveUp.Caption = GuiStrings.MoveUp;
            bbMoveUp.Id = 72;
            bbMoveUp.Name = "bbMoveUp";
            toolTipItem20.Text = Tooltips.MoveScriptUp;
            superToolTip20.Items.Add(toolTipItem20);
            bbMoveUp.SuperTip = superToolTip20;
            // 
            // bbMoveDown
            // 
            bbMoveDown.Caption = "Move down";
            bbMoveDown.Id = 73;
            bbMoveDown.Name = "bbMoveDown";
            toolTipItem21.Text = Tooltips.MoveScriptDown;
            superToolTip21.Items.Add(toolTipItem21);
            bbMoveDown.SuperTip = superToolTip21;
            // 
            // bbAddDatabase
            // 
            bbAddDatabase.Caption = GuiStrings.Add;
            bbAddDatabase.Id = 74;
            bbAddDatabase.Name = "bbAddDatabase";
            toolTipItem22.Text = Tooltips.AddDatabase_s_;
            superToolTip22.Items.Add(toolTipItem22);
            bbAddDatabase.SuperTip = superToolTip22;
            // 
            // bbEditProject
            // 
            bbEditProject.Caption = GuiStrings.Edit;
            bbEditProject.Id = 77;
            bbEditProject.Name = "bbEditProject";
            toolTipItem23.Text = Tooltips.EditCurrentProject;
            superToolTip23.Items.Add(toolTipItem23);
            bbEditProject.SuperTip = superToolTip23;
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[]
            {
                ribbonPageGroup1,
                ribbonPageGroup7,
                ribbonPageGroup8,
                ribbonPageGroup5,
                ribbonPageGroup6
            });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Home";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            ribbonPageGroup1.ItemLinks.Add(bbNewProject, "NEWPROJECT");
            ribbonPageGroup1.ItemLinks.Add(bbOpenProject);
            ribbonPageGroup1.ItemLinks.Add(bbEditProject);
            ribbonPageGroup1.ItemLinks.Add(bbSaveProject);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Projects";
            // 
            // ribbonPageGroup7
            // 
            ribbonPageGroup7.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            ribbonPageGroup7.ItemLinks.Add(bbNewScript);
            ribbonPageGroup7.ItemLinks.Add(bbAddScript);
            ribbonPageGroup7.Name = "ribbonPageGroup7";
            ribbonPageGroup7.Text = "Script";
            // 
            // ribbonPageGroup8
            // 
            ribbonPageGroup8.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            ribbonPageGroup8.ItemLinks.Add(bbAddDatabase, true);
            ribbonPageGroup8.ItemLinks.Add(bbCheckConnection, true);
            ribbonPageGroup8.Name = "ribbonPageGroup8";
            ribbonPageGroup8.Text = "Database";
            // 
            // ribbonPageGroup5
            // 
            ribbonPageGroup5.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            ribbonPageGroup5.ItemLinks.Add(bbExecute);
            ribbonPageGroup5.ItemLinks.Add(bbParse);
            ribbonPageGroup5.Name = "ribbonPageGroup5";
            ribbonPageGroup5.Text = "Actions";
            // 
            // ribbonPageGroup6
            // 
            ribbonPageGroup6.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            ribbonPageGroup6.ItemLinks.Add(bbOptions);
            ribbonPageGroup6.Name = "ribbonPageGroup6";
            ribbonPageGroup6.Text = "Tools";
            // 
            // ribbonPage4
            // 
            ribbonPage4.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup2 });
            ribbonPage4.Name = "ribbonPage4";
            ribbonPage4.Text = "List";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            ribbonPageGroup2.ItemLinks.Add(bbNewList);
            ribbonPageGroup2.ItemLinks.Add(barButtonItem6);
            ribbonPageGroup2.ItemLinks.Add(bbEdit);
            ribbonPageGroup2.ItemLinks.Add(bbCombineScriptsList, true);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "List";
            // 
            // ribbonPage3
            // 
            ribbonPage3.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup4, ribbonPageGroup9 });
            ribbonPage3.Name = "ribbonPage3";
            ribbonPage3.Text = "View";
            // 
            // ribbonPageGroup4
            // 
            ribbonPageGroup4.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            ribbonPageGroup4.ItemLinks.Add(bbViewByScripts);
            ribbonPageGroup4.ItemLinks.Add(bbViewByDatabases);
            ribbonPageGroup4.Name = "ribbonPageGroup4";
            ribbonPageGroup4.Text = "Results";
            // 
            // ribbonPageGroup9
            // 
            ribbonPageGroup9.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            ribbonPageGroup9.ItemLinks.Add(bbScriptsPanel);
            ribbonPageGroup9.ItemLinks.Add(bbDatabasesPanel);
            ribbonPageGroup9.ItemLinks.Add(bbResultsPanel);
            ribbonPageGroup9.Name = "ribbonPageGroup9";
            ribbonPageGroup9.Text = "Panels";
            // 
            // pmMainRibbon
            // 
            pmMainRibbon.Name = "pmMainRibbon";
            pmMainRibbon.Ribbon = rcMainRibbon;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemPictureEdit2
            // 
            repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // repositoryItemPictureEdit3
            // 
            repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            // 
            // ribbonStatusBar1
            // 
            ribbonStatusBar1.ItemLinks.Add(bsiLineCount);
            ribbonStatusBar1.ItemLinks.Add(bsiLines);
            ribbonStatusBar1.ItemLinks.Add(bsiServers, true);
            ribbonStatusBar1.ItemLinks.Add(bsiDatabases);
            ribbonStatusBar1.ItemLinks.Add(bsiScripts);
            ribbonStatusBar1.Location = new Point(0, 689);
            ribbonStatusBar1.Name = "ribbonStatusBar1";
            ribbonStatusBar1.Ribbon = rcMainRibbon;
            ribbonStatusBar1.Size = new Size(1229, 24);
            ribbonStatusBar1.ToolTipController = toolTipController1;
            // 
            // scriptEditor
            // 
            scriptEditor.Dock = DockStyle.Fill;
            scriptEditor.isModifiedText = false;
            scriptEditor.Location = new Point(370, 158);
            scriptEditor.Margin = new Padding(0, 3, 0, 4);
            scriptEditor.Name = "scriptEditor";
            scriptEditor.Size = new Size(859, 531);
            scriptEditor.TabIndex = 15;
            // 
            // dockManager
            // 
            dockManager.Form = this;
            dockManager.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dpResults });
            dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { panelContainer1 });
            dockManager.TopZIndexControls.AddRange(new string[]
            {
                "DevExpress.XtraBars.BarDockControl",
                "DevExpress.XtraBars.StandaloneBarDockControl",
                "System.Windows.Forms.StatusBar",
                "System.Windows.Forms.MenuStrip",
                "System.Windows.Forms.StatusStrip",
                "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonControl",
                "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
                "DevExpress.XtraBars.Navigation.TileNavPane",
                "DevExpress.XtraBars.TabFormControl"
            });
            dockManager.ClosedPanel += dockManager_ClosedPanel;
            // 
            // dpResults
            // 
            dpResults.Controls.Add(dockPanel3_Container);
            dpResults.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            dpResults.ID = new Guid("cf7f29a5-3c12-408a-8cce-de9bf45e0e8e");
            dpResults.Location = new Point(256, 419);
            dpResults.Name = "dpResults";
            dpResults.OriginalSize = new Size(200, 321);
            dpResults.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            dpResults.SavedIndex = 2;
            dpResults.Size = new Size(833, 321);
            dpResults.Text = "Results";
            dpResults.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // dockPanel3_Container
            // 
            dockPanel3_Container.Controls.Add(scriptExecutionStatistics);
            dockPanel3_Container.Location = new Point(5, 29);
            dockPanel3_Container.Name = "dockPanel3_Container";
            dockPanel3_Container.Size = new Size(823, 287);
            dockPanel3_Container.TabIndex = 0;
            // 
            // scriptExecutionStatistics
            // 
            scriptExecutionStatistics.AutoSize = true;
            scriptExecutionStatistics.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            scriptExecutionStatistics.Dock = DockStyle.Fill;
            scriptExecutionStatistics.Location = new Point(0, 0);
            scriptExecutionStatistics.Margin = new Padding(3, 4, 3, 4);
            scriptExecutionStatistics.Name = "scriptExecutionStatistics";
            scriptExecutionStatistics.Size = new Size(823, 287);
            scriptExecutionStatistics.TabIndex = 0;
            // 
            // panelContainer1
            // 
            panelContainer1.Controls.Add(dpDatabases);
            panelContainer1.Controls.Add(dpScripts);
            panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            panelContainer1.ID = new Guid("127012f5-ccc0-49c3-b2d5-0fcb3c9fe868");
            panelContainer1.Location = new Point(0, 158);
            panelContainer1.Margin = new Padding(0, 3, 3, 3);
            panelContainer1.Name = "panelContainer1";
            panelContainer1.OriginalSize = new Size(370, 200);
            panelContainer1.Size = new Size(370, 531);
            panelContainer1.Text = "panelContainer1";
            // 
            // dpDatabases
            // 
            dpDatabases.Controls.Add(dockPanel1_Container);
            dpDatabases.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dpDatabases.ID = new Guid("40d67d76-68e3-4c6d-b7f8-555e5048cf0d");
            dpDatabases.Location = new Point(0, 0);
            dpDatabases.Margin = new Padding(0, 3, 3, 3);
            dpDatabases.Name = "dpDatabases";
            dpDatabases.Options.ShowMaximizeButton = false;
            dpDatabases.OriginalSize = new Size(370, 269);
            dpDatabases.Size = new Size(370, 265);
            dpDatabases.Text = "Databases";
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Controls.Add(databaseListControl);
            dockPanel1_Container.Location = new Point(3, 26);
            dockPanel1_Container.Margin = new Padding(0, 3, 3, 3);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new Size(363, 235);
            dockPanel1_Container.TabIndex = 0;
            // 
            // databaseListControl
            // 
            databaseListControl.ContextMenuIsEdit = false;
            databaseListControl.Dock = DockStyle.Fill;
            databaseListControl.FilePath = null;
            databaseListControl.Location = new Point(0, 0);
            databaseListControl.Margin = new Padding(0, 4, 3, 4);
            databaseListControl.Name = "databaseListControl";
            databaseListControl.Padding = new Padding(0, 7, 0, 0);
            databaseListControl.Size = new Size(363, 235);
            databaseListControl.TabIndex = 0;
            // 
            // dpScripts
            // 
            dpScripts.Controls.Add(dockPanel2_Container);
            dpScripts.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dpScripts.ID = new Guid("eeb10ee1-a729-4d05-b75b-21141311f2f4");
            dpScripts.Location = new Point(0, 265);
            dpScripts.Margin = new Padding(0, 20, 3, 3);
            dpScripts.Name = "dpScripts";
            dpScripts.Options.ShowMaximizeButton = false;
            dpScripts.OriginalSize = new Size(330, 270);
            dpScripts.Size = new Size(370, 266);
            dpScripts.Text = "Scripts";
            // 
            // dockPanel2_Container
            // 
            dockPanel2_Container.Controls.Add(scripts);
            dockPanel2_Container.Location = new Point(3, 26);
            dockPanel2_Container.Margin = new Padding(0, 10, 3, 3);
            dockPanel2_Container.Name = "dockPanel2_Container";
            dockPanel2_Container.Size = new Size(363, 237);
            dockPanel2_Container.TabIndex = 0;
            // 
            // scripts
            // 
            scripts.DisableNewScriptItem = false;
            scripts.Dock = DockStyle.Fill;
            scripts.Location = new Point(0, 0);
            scripts.Margin = new Padding(0, 10, 3, 4);
            scripts.Name = "scripts";
            scripts.Padding = new Padding(0, 7, 0, 0);
            scripts.Size = new Size(363, 237);
            scripts.TabIndex = 0;
            // 
            // workspaceManager
            // 
            workspaceManager.TargetControl = this;
            workspaceManager.TransitionType = pushTransition1;
            // 
            // ScriptsForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1229, 713);
            Controls.Add(scriptEditor);
            Controls.Add(panelContainer1);
            Controls.Add(ribbonStatusBar1);
            Controls.Add(rcMainRibbon);
            Font = new Font("Tahoma", 8F);
            HelpButton = true;
            Margin = new Padding(0, 2, 3, 2);
            MinimumSize = new Size(892, 600);
            Name = "ScriptsForm";
            Ribbon = rcMainRibbon;
            StartPosition = FormStartPosition.CenterScreen;
            StatusBar = ribbonStatusBar1;
            Tag = "";
            Text = "SelsaRen Propagate";
            FormClosing += ScriptsForm_FormClosing;
            Load += ScriptsForm_Load;
            Shown += ScriptsForm_Shown;
            pnlBottom.ResumeLayout(false);
            pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)rcMainRibbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmSaveProject).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmOpenProject).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmNewList).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmSaveList).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmOpenList).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmEditLists).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmAddScript).EndInit();
            ((System.ComponentModel.ISupportInitialize)pmMainRibbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager).EndInit();
            dpResults.ResumeLayout(false);
            dockPanel3_Container.ResumeLayout(false);
            dockPanel3_Container.PerformLayout();
            panelContainer1.ResumeLayout(false);
            dpDatabases.ResumeLayout(false);
            dockPanel1_Container.ResumeLayout(false);
            dpScripts.ResumeLayout(false);
            dockPanel2_Container.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Carries an editor and a script item into the background thread that EditScript starts.
        /// Load reads the file when needed and then opens the item in the editor.
        /// </summary>
        private class ScriptLoader
        {
            public ScriptLoader(ScriptEditor editor)
            {
                Editor = editor;
            }

            public ScriptEditor Editor { get; }

            /// <summary>
            /// Must be set before Load runs. Load uses it without a null check.
            /// </summary>
            public ScriptFileListItem ScriptToLoad { get; set; }

            public void Load()
            {
                // Scripts that were never saved, and scripts already loaded, keep their in-memory
                // text with any unsaved edits. Other scripts are read from disk in the project
                // encoding. A file that cannot be read (deleted or locked) keeps the item's text
                // and the editor's content; the user is told why.
                if (!ScriptToLoad.IsNew && !ScriptToLoad.IsLoaded)
                {
                    string text = ScriptToLoad.ScriptText;
                    try
                    {
                        // The item holds no text while the read is in progress. The copy kept in
                        // text is put back if the read fails.
                        ScriptToLoad.ScriptText = string.Empty;
                        // The encoding is looked up from the PropagateEncoding option. An unknown
                        // value throws, and that is handled like a failed read: the old text stays
                        // and a warning is shown.
                        ScriptToLoad.ScriptText = File.ReadAllText(ScriptToLoad.Filename, System.Text.Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding));
                        ScriptToLoad.IsLoaded = true;
                    }
                    catch (Exception ex)
                    {
                        ScriptToLoad.ScriptText = text;
                        // Shown from the loader thread, with the editor as owner.
                        MetroMessage.Warning(Editor, ex.Message, MessageBoxButtons.OK);
                        return;
                    }
                }

                // Reached for new items, for items already loaded and for items just read. The
                // editor receives the item itself.
                Editor.OpenFile(ScriptToLoad);
            }
        }

    }
}
