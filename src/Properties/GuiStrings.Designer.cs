namespace SelsaRen.Propagate.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GuiStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GuiStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelsaRen.Propagate.Properties.GuiStrings", typeof(GuiStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        internal static string AddDbs {
            get {
                return ResourceManager.GetString("AddDbs", resourceCulture);
            }
        }
        
        internal static string AddScripts {
            get {
                return ResourceManager.GetString("AddScripts", resourceCulture);
            }
        }
        
        internal static string BackCaption {
            get {
                return ResourceManager.GetString("BackCaption", resourceCulture);
            }
        }
        
        internal static string ByDatabases {
            get {
                return ResourceManager.GetString("ByDatabases", resourceCulture);
            }
        }
        
        internal static string ByScripts {
            get {
                return ResourceManager.GetString("ByScripts", resourceCulture);
            }
        }
        
        internal static string CheckAll {
            get {
                return ResourceManager.GetString("CheckAll", resourceCulture);
            }
        }
        
        internal static string CheckConnection {
            get {
                return ResourceManager.GetString("CheckConnection", resourceCulture);
            }
        }
        
        internal static string CheckConnections {
            get {
                return ResourceManager.GetString("CheckConnections", resourceCulture);
            }
        }
        
        internal static string CheckSelected {
            get {
                return ResourceManager.GetString("CheckSelected", resourceCulture);
            }
        }
        
        internal static string CheckUncheck {
            get {
                return ResourceManager.GetString("CheckUncheck", resourceCulture);
            }
        }
        
        internal static string CloseEditProject {
            get {
                return ResourceManager.GetString("CloseEditProject", resourceCulture);
            }
        }
        
        internal static string CloseWizardConfirmation {
            get {
                return ResourceManager.GetString("CloseWizardConfirmation", resourceCulture);
            }
        }
        
        internal static string CollapseAll {
            get {
                return ResourceManager.GetString("CollapseAll", resourceCulture);
            }
        }
        
        internal static string CombineScriptLists {
            get {
                return ResourceManager.GetString("CombineScriptLists", resourceCulture);
            }
        }
        
        internal static string CombineScriptSave {
            get {
                return ResourceManager.GetString("CombineScriptSave", resourceCulture);
            }
        }
        
        internal static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        internal static string CopyLeft {
            get {
                return ResourceManager.GetString("CopyLeft", resourceCulture);
            }
        }
        
        internal static string CopyRight {
            get {
                return ResourceManager.GetString("CopyRight", resourceCulture);
            }
        }
        
        internal static string CreateNewScriptList {
            get {
                return ResourceManager.GetString("CreateNewScriptList", resourceCulture);
            }
        }
        
        internal static string DatabaseDefaultEmpty {
            get {
                return ResourceManager.GetString("DatabaseDefaultEmpty", resourceCulture);
            }
        }
        
        internal static string DatabaseList {
            get {
                return ResourceManager.GetString("DatabaseList", resourceCulture);
            }
        }
        
        internal static string DatabaseListCannotBeEmpty {
            get {
                return ResourceManager.GetString("DatabaseListCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string DatabaseListNotLoaded {
            get {
                return ResourceManager.GetString("DatabaseListNotLoaded", resourceCulture);
            }
        }
        
        internal static string Databases {
            get {
                return ResourceManager.GetString("Databases", resourceCulture);
            }
        }
        
        internal static string DatabasesLabel {
            get {
                return ResourceManager.GetString("DatabasesLabel", resourceCulture);
            }
        }
        
        internal static string DbListAlreadyOpened {
            get {
                return ResourceManager.GetString("DbListAlreadyOpened", resourceCulture);
            }
        }
        
        internal static string DBListNotSelectedAdd {
            get {
                return ResourceManager.GetString("DBListNotSelectedAdd", resourceCulture);
            }
        }
        
        internal static string DBListNotSelectedEdit {
            get {
                return ResourceManager.GetString("DBListNotSelectedEdit", resourceCulture);
            }
        }
        
        internal static string DBListNotSelectedInsert {
            get {
                return ResourceManager.GetString("DBListNotSelectedInsert", resourceCulture);
            }
        }
        
        internal static string DBListNotSelectedRemove {
            get {
                return ResourceManager.GetString("DBListNotSelectedRemove", resourceCulture);
            }
        }
        
        internal static string DBListNotSelectedSave {
            get {
                return ResourceManager.GetString("DBListNotSelectedSave", resourceCulture);
            }
        }
        
        internal static string DBNotSelectedRemove {
            get {
                return ResourceManager.GetString("DBNotSelectedRemove", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string EditDatabaseList {
            get {
                return ResourceManager.GetString("EditDatabaseList", resourceCulture);
            }
        }
        
        internal static string EditProject {
            get {
                return ResourceManager.GetString("EditProject", resourceCulture);
            }
        }
        
        internal static string EditSelectedDbList {
            get {
                return ResourceManager.GetString("EditSelectedDbList", resourceCulture);
            }
        }
        
        internal static string EditSelectedScriptList {
            get {
                return ResourceManager.GetString("EditSelectedScriptList", resourceCulture);
            }
        }
        
        internal static string Execute {
            get {
                return ResourceManager.GetString("Execute", resourceCulture);
            }
        }
        
        internal static string ExecuteScripts {
            get {
                return ResourceManager.GetString("ExecuteScripts", resourceCulture);
            }
        }
        
        internal static string ExecutionFailedDueToWrongPath {
            get {
                return ResourceManager.GetString("ExecutionFailedDueToWrongPath", resourceCulture);
            }
        }
        
        internal static string ExpandAll {
            get {
                return ResourceManager.GetString("ExpandAll", resourceCulture);
            }
        }
        
        internal static string ExpandCollapse {
            get {
                return ResourceManager.GetString("ExpandCollapse", resourceCulture);
            }
        }
        
        internal static string HelpButton {
            get {
                return ResourceManager.GetString("HelpButton", resourceCulture);
            }
        }
        
        internal static string Insert {
            get {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }
        
        internal static string InsertDbsFromList {
            get {
                return ResourceManager.GetString("InsertDbsFromList", resourceCulture);
            }
        }
        
        internal static string InsertScriptsFromList {
            get {
                return ResourceManager.GetString("InsertScriptsFromList", resourceCulture);
            }
        }
        
        internal static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }
        
        internal static string LinesCount {
            get {
                return ResourceManager.GetString("LinesCount", resourceCulture);
            }
        }
        
        internal static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        internal static string Move {
            get {
                return ResourceManager.GetString("Move", resourceCulture);
            }
        }
        
        internal static string MoveDown {
            get {
                return ResourceManager.GetString("MoveDown", resourceCulture);
            }
        }
        
        internal static string MoveLeft {
            get {
                return ResourceManager.GetString("MoveLeft", resourceCulture);
            }
        }
        
        internal static string MoveRight {
            get {
                return ResourceManager.GetString("MoveRight", resourceCulture);
            }
        }
        
        internal static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }
        
        internal static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        internal static string NewDbList {
            get {
                return ResourceManager.GetString("NewDbList", resourceCulture);
            }
        }
        
        internal static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
            }
        }
        
        internal static string NextCaption {
            get {
                return ResourceManager.GetString("NextCaption", resourceCulture);
            }
        }
        
        internal static string NoRecentProjects {
            get {
                return ResourceManager.GetString("NoRecentProjects", resourceCulture);
            }
        }
        
        internal static string NotConnectedToDb {
            get {
                return ResourceManager.GetString("NotConnectedToDb", resourceCulture);
            }
        }
        
        internal static string OnlyOneScriptCanBeSaved {
            get {
                return ResourceManager.GetString("OnlyOneScriptCanBeSaved", resourceCulture);
            }
        }
        
        internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        internal static string OpenDatabaseList {
            get {
                return ResourceManager.GetString("OpenDatabaseList", resourceCulture);
            }
        }
        
        internal static string OpenDbList {
            get {
                return ResourceManager.GetString("OpenDbList", resourceCulture);
            }
        }
        
        internal static string OpenScriptList {
            get {
                return ResourceManager.GetString("OpenScriptList", resourceCulture);
            }
        }
        
        internal static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        internal static string Parse {
            get {
                return ResourceManager.GetString("Parse", resourceCulture);
            }
        }
        
        internal static string ParseScripts {
            get {
                return ResourceManager.GetString("ParseScripts", resourceCulture);
            }
        }
        
        internal static string ParsingFailedDueToWrongPath {
            get {
                return ResourceManager.GetString("ParsingFailedDueToWrongPath", resourceCulture);
            }
        }
        
        internal static string PleaseSelectDatabasesToExecute {
            get {
                return ResourceManager.GetString("PleaseSelectDatabasesToExecute", resourceCulture);
            }
        }
        
        internal static string PleaseSelectScript {
            get {
                return ResourceManager.GetString("PleaseSelectScript", resourceCulture);
            }
        }
        
        internal static string PleaseSelectScriptList {
            get {
                return ResourceManager.GetString("PleaseSelectScriptList", resourceCulture);
            }
        }
        
        internal static string PleaseSelectScriptListToAdd {
            get {
                return ResourceManager.GetString("PleaseSelectScriptListToAdd", resourceCulture);
            }
        }
        
        internal static string PleaseSelectScriptListToInsert {
            get {
                return ResourceManager.GetString("PleaseSelectScriptListToInsert", resourceCulture);
            }
        }
        
        internal static string PleaseSelectScriptsToExecute {
            get {
                return ResourceManager.GetString("PleaseSelectScriptsToExecute", resourceCulture);
            }
        }
        
        internal static string PleaseSelectScriptsToParse {
            get {
                return ResourceManager.GetString("PleaseSelectScriptsToParse", resourceCulture);
            }
        }
        
        internal static string ProblemConnectingToDatabases {
            get {
                return ResourceManager.GetString("ProblemConnectingToDatabases", resourceCulture);
            }
        }
        
        internal static string ProjectExt {
            get {
                return ResourceManager.GetString("ProjectExt", resourceCulture);
            }
        }
        
        internal static string ProjectTitleTemplate {
            get {
                return ResourceManager.GetString("ProjectTitleTemplate", resourceCulture);
            }
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        internal static string RemoveAll {
            get {
                return ResourceManager.GetString("RemoveAll", resourceCulture);
            }
        }
        
        internal static string RemoveDatabaseConfirmation {
            get {
                return ResourceManager.GetString("RemoveDatabaseConfirmation", resourceCulture);
            }
        }
        
        internal static string RemoveDatabaseListConfirmation {
            get {
                return ResourceManager.GetString("RemoveDatabaseListConfirmation", resourceCulture);
            }
        }
        
        internal static string RemoveItems {
            get {
                return ResourceManager.GetString("RemoveItems", resourceCulture);
            }
        }
        
        internal static string RemoveList {
            get {
                return ResourceManager.GetString("RemoveList", resourceCulture);
            }
        }
        
        internal static string RemoveScriptConfirmation {
            get {
                return ResourceManager.GetString("RemoveScriptConfirmation", resourceCulture);
            }
        }
        
        internal static string RemoveScriptListConfirmation {
            get {
                return ResourceManager.GetString("RemoveScriptListConfirmation", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedDb {
            get {
                return ResourceManager.GetString("RemoveSelectedDb", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedDbList {
            get {
                return ResourceManager.GetString("RemoveSelectedDbList", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedScript {
            get {
                return ResourceManager.GetString("RemoveSelectedScript", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedScriptList {
            get {
                return ResourceManager.GetString("RemoveSelectedScriptList", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedServer {
            get {
                return ResourceManager.GetString("RemoveSelectedServer", resourceCulture);
            }
        }
        
        internal static string RemoveServerConfirmation {
            get {
                return ResourceManager.GetString("RemoveServerConfirmation", resourceCulture);
            }
        }
        
        internal static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SaveAll {
            get {
                return ResourceManager.GetString("SaveAll", resourceCulture);
            }
        }
        
        internal static string SaveAs {
            get {
                return ResourceManager.GetString("SaveAs", resourceCulture);
            }
        }
        
        internal static string SaveAzureMFA {
            get {
                return ResourceManager.GetString("SaveAzureMFA", resourceCulture);
            }
        }
        
        internal static string SaveAzureMFADatabaseList {
            get {
                return ResourceManager.GetString("SaveAzureMFADatabaseList", resourceCulture);
            }
        }
        
        internal static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        internal static string SaveDatabaseListAs {
            get {
                return ResourceManager.GetString("SaveDatabaseListAs", resourceCulture);
            }
        }
        
        internal static string SaveProjectAs {
            get {
                return ResourceManager.GetString("SaveProjectAs", resourceCulture);
            }
        }
        
        internal static string SaveProjectFailedDueToWrongPath {
            get {
                return ResourceManager.GetString("SaveProjectFailedDueToWrongPath", resourceCulture);
            }
        }
        
        internal static string SaveScriptList {
            get {
                return ResourceManager.GetString("SaveScriptList", resourceCulture);
            }
        }
        
        internal static string SaveScriptListAs {
            get {
                return ResourceManager.GetString("SaveScriptListAs", resourceCulture);
            }
        }
        
        internal static string SaveSelectedDbList {
            get {
                return ResourceManager.GetString("SaveSelectedDbList", resourceCulture);
            }
        }
        
        internal static string SaveSelectedScript {
            get {
                return ResourceManager.GetString("SaveSelectedScript", resourceCulture);
            }
        }
        
        internal static string SaveSelectedScriptList {
            get {
                return ResourceManager.GetString("SaveSelectedScriptList", resourceCulture);
            }
        }
        
        internal static string SaveSQLScriptAs {
            get {
                return ResourceManager.GetString("SaveSQLScriptAs", resourceCulture);
            }
        }
        
        internal static string ScriptAdd2NotSelectedList {
            get {
                return ResourceManager.GetString("ScriptAdd2NotSelectedList", resourceCulture);
            }
        }
        
        internal static string ScriptAddNotSelectedList {
            get {
                return ResourceManager.GetString("ScriptAddNotSelectedList", resourceCulture);
            }
        }
        
        internal static string ScriptAlreadyExists {
            get {
                return ResourceManager.GetString("ScriptAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ScriptIsInTheList {
            get {
                return ResourceManager.GetString("ScriptIsInTheList", resourceCulture);
            }
        }
        
        internal static string ScriptList {
            get {
                return ResourceManager.GetString("ScriptList", resourceCulture);
            }
        }
        
        internal static string ScriptListAlreadyExists {
            get {
                return ResourceManager.GetString("ScriptListAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ScriptListCantBeEmpty {
            get {
                return ResourceManager.GetString("ScriptListCantBeEmpty", resourceCulture);
            }
        }
        
        internal static string ScriptListNotSelectedAdd {
            get {
                return ResourceManager.GetString("ScriptListNotSelectedAdd", resourceCulture);
            }
        }
        
        internal static string ScriptListNotSelectedEdit {
            get {
                return ResourceManager.GetString("ScriptListNotSelectedEdit", resourceCulture);
            }
        }
        
        internal static string ScriptListNotSelectedInsert {
            get {
                return ResourceManager.GetString("ScriptListNotSelectedInsert", resourceCulture);
            }
        }
        
        internal static string ScriptListNotSelectedRemove {
            get {
                return ResourceManager.GetString("ScriptListNotSelectedRemove", resourceCulture);
            }
        }
        
        internal static string ScriptListNotSelectedSave {
            get {
                return ResourceManager.GetString("ScriptListNotSelectedSave", resourceCulture);
            }
        }
        
        internal static string ScriptListsEmpty {
            get {
                return ResourceManager.GetString("ScriptListsEmpty", resourceCulture);
            }
        }
        
        internal static string ScriptNotSelectedMoveDown {
            get {
                return ResourceManager.GetString("ScriptNotSelectedMoveDown", resourceCulture);
            }
        }
        
        internal static string ScriptNotSelectedMoveUp {
            get {
                return ResourceManager.GetString("ScriptNotSelectedMoveUp", resourceCulture);
            }
        }
        
        internal static string ScriptNotSelectedRemove {
            get {
                return ResourceManager.GetString("ScriptNotSelectedRemove", resourceCulture);
            }
        }
        
        internal static string ScriptNotSelectedSave {
            get {
                return ResourceManager.GetString("ScriptNotSelectedSave", resourceCulture);
            }
        }
        
        internal static string Scripts {
            get {
                return ResourceManager.GetString("Scripts", resourceCulture);
            }
        }
        
        internal static string ScriptSaveEmpty {
            get {
                return ResourceManager.GetString("ScriptSaveEmpty", resourceCulture);
            }
        }
        
        internal static string ScriptsLabel {
            get {
                return ResourceManager.GetString("ScriptsLabel", resourceCulture);
            }
        }
        
        internal static string ScriptsWillBeSavedBeforeExecution {
            get {
                return ResourceManager.GetString("ScriptsWillBeSavedBeforeExecution", resourceCulture);
            }
        }
        
        internal static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        internal static string SelectDatabaseList {
            get {
                return ResourceManager.GetString("SelectDatabaseList", resourceCulture);
            }
        }
        
        internal static string SelectDatabases {
            get {
                return ResourceManager.GetString("SelectDatabases", resourceCulture);
            }
        }
        
        internal static string SelectScriptFile {
            get {
                return ResourceManager.GetString("SelectScriptFile", resourceCulture);
            }
        }
        
        internal static string SelectScriptListFile {
            get {
                return ResourceManager.GetString("SelectScriptListFile", resourceCulture);
            }
        }
        
        internal static string ServerNotSelected {
            get {
                return ResourceManager.GetString("ServerNotSelected", resourceCulture);
            }
        }
        
        internal static string ServersLabel {
            get {
                return ResourceManager.GetString("ServersLabel", resourceCulture);
            }
        }
        
        internal static string StartupActions {
            get {
                return ResourceManager.GetString("StartupActions", resourceCulture);
            }
        }
        
        internal static string SuccesfullConnectingToDatabases {
            get {
                return ResourceManager.GetString("SuccesfullConnectingToDatabases", resourceCulture);
            }
        }
        
        internal static string SureToRemoveTheseItems {
            get {
                return ResourceManager.GetString("SureToRemoveTheseItems", resourceCulture);
            }
        }
        
        internal static string SureToRemoveThisItem {
            get {
                return ResourceManager.GetString("SureToRemoveThisItem", resourceCulture);
            }
        }
        
        internal static string TheListIsEmpty {
            get {
                return ResourceManager.GetString("TheListIsEmpty", resourceCulture);
            }
        }
        
        internal static string UnableToDecrypt {
            get {
                return ResourceManager.GetString("UnableToDecrypt", resourceCulture);
            }
        }
        
        internal static string UncheckAll {
            get {
                return ResourceManager.GetString("UncheckAll", resourceCulture);
            }
        }
        
        internal static string UncheckSelected {
            get {
                return ResourceManager.GetString("UncheckSelected", resourceCulture);
            }
        }
        
        internal static string UntitledProject {
            get {
                return ResourceManager.GetString("UntitledProject", resourceCulture);
            }
        }
        
        internal static string ViewByDatabases {
            get {
                return ResourceManager.GetString("ViewByDatabases", resourceCulture);
            }
        }
        
        internal static string ViewByScripts {
            get {
                return ResourceManager.GetString("ViewByScripts", resourceCulture);
            }
        }
        
        internal static string WrongPath {
            get {
                return ResourceManager.GetString("WrongPath", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string ListName {
            get {
                return ResourceManager.GetString("ListName", resourceCulture);
            }
        }
        
        internal static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        internal static string Authentication {
            get {
                return ResourceManager.GetString("Authentication", resourceCulture);
            }
        }
        
        internal static string WindowsAuthentication {
            get {
                return ResourceManager.GetString("WindowsAuthentication", resourceCulture);
            }
        }
        
        internal static string SqlServerAuthentication {
            get {
                return ResourceManager.GetString("SqlServerAuthentication", resourceCulture);
            }
        }
        
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        internal static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        internal static string ScriptExecution {
            get {
                return ResourceManager.GetString("ScriptExecution", resourceCulture);
            }
        }
        
        internal static string Defaults {
            get {
                return ResourceManager.GetString("Defaults", resourceCulture);
            }
        }
        
        internal static string ExportFolder {
            get {
                return ResourceManager.GetString("ExportFolder", resourceCulture);
            }
        }
        
        internal static string NameTemplate {
            get {
                return ResourceManager.GetString("NameTemplate", resourceCulture);
            }
        }
        
        internal static string ExcelResults {
            get {
                return ResourceManager.GetString("ExcelResults", resourceCulture);
            }
        }
        
        internal static string TextResults {
            get {
                return ResourceManager.GetString("TextResults", resourceCulture);
            }
        }
        
        internal static string CsvResults {
            get {
                return ResourceManager.GetString("CsvResults", resourceCulture);
            }
        }
        
        internal static string Encoding {
            get {
                return ResourceManager.GetString("Encoding", resourceCulture);
            }
        }
        
        internal static string ErrorHandling {
            get {
                return ResourceManager.GetString("ErrorHandling", resourceCulture);
            }
        }
        
        internal static string ContinueExecuting {
            get {
                return ResourceManager.GetString("ContinueExecuting", resourceCulture);
            }
        }
        
        internal static string SkipScript {
            get {
                return ResourceManager.GetString("SkipScript", resourceCulture);
            }
        }
        
        internal static string StopExecutingDatabase {
            get {
                return ResourceManager.GetString("StopExecutingDatabase", resourceCulture);
            }
        }
        
        internal static string StopExecuting {
            get {
                return ResourceManager.GetString("StopExecuting", resourceCulture);
            }
        }
        
        internal static string ExecuteSelection {
            get {
                return ResourceManager.GetString("ExecuteSelection", resourceCulture);
            }
        }
        
        internal static string ParseSelection {
            get {
                return ResourceManager.GetString("ParseSelection", resourceCulture);
            }
        }
        
        internal static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        internal static string Script {
            get {
                return ResourceManager.GetString("Script", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string ResultsSummary {
            get {
                return ResourceManager.GetString("ResultsSummary", resourceCulture);
            }
        }
        
        internal static string ResultCounts {
            get {
                return ResourceManager.GetString("ResultCounts", resourceCulture);
            }
        }
        
        internal static string ExecutionResults {
            get {
                return ResourceManager.GetString("ExecutionResults", resourceCulture);
            }
        }
        
        internal static string ParseResults {
            get {
                return ResourceManager.GetString("ParseResults", resourceCulture);
            }
        }
        
        internal static string ExportText {
            get {
                return ResourceManager.GetString("ExportText", resourceCulture);
            }
        }
        
        internal static string ExportCsv {
            get {
                return ResourceManager.GetString("ExportCsv", resourceCulture);
            }
        }
        
        internal static string ExportExcel {
            get {
                return ResourceManager.GetString("ExportExcel", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string ResultsExported {
            get {
                return ResourceManager.GetString("ResultsExported", resourceCulture);
            }
        }
        
        internal static string ResultSet {
            get {
                return ResourceManager.GetString("ResultSet", resourceCulture);
            }
        }
    }
}
