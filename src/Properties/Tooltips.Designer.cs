namespace SelsaRen.Propagate.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Tooltips {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Tooltips() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelsaRen.Propagate.Properties.Tooltips", typeof(Tooltips).Assembly);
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

        internal static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        internal static string AboutPropagate {
            get {
                return ResourceManager.GetString("AboutPropagate", resourceCulture);
            }
        }
        
        internal static string Activate {
            get {
                return ResourceManager.GetString("Activate", resourceCulture);
            }
        }
        
        internal static string AddAllScripts {
            get {
                return ResourceManager.GetString("AddAllScripts", resourceCulture);
            }
        }
        
        internal static string AddDatabase_s_ {
            get {
                return ResourceManager.GetString("AddDatabase_s_", resourceCulture);
            }
        }
        
        internal static string AddDatabaseList {
            get {
                return ResourceManager.GetString("AddDatabaseList", resourceCulture);
            }
        }
        
        internal static string AddDatabases {
            get {
                return ResourceManager.GetString("AddDatabases", resourceCulture);
            }
        }
        
        internal static string AddDbToList {
            get {
                return ResourceManager.GetString("AddDbToList", resourceCulture);
            }
        }
        
        internal static string AddExistingScript {
            get {
                return ResourceManager.GetString("AddExistingScript", resourceCulture);
            }
        }
        
        internal static string AddExistingScripts {
            get {
                return ResourceManager.GetString("AddExistingScripts", resourceCulture);
            }
        }
        
        internal static string AddNewList {
            get {
                return ResourceManager.GetString("AddNewList", resourceCulture);
            }
        }
        
        internal static string AddNewScript {
            get {
                return ResourceManager.GetString("AddNewScript", resourceCulture);
            }
        }
        
        internal static string AddNewScriptFromFolder {
            get {
                return ResourceManager.GetString("AddNewScriptFromFolder", resourceCulture);
            }
        }
        
        internal static string AddNewScriptList {
            get {
                return ResourceManager.GetString("AddNewScriptList", resourceCulture);
            }
        }
        
        internal static string AddScripts {
            get {
                return ResourceManager.GetString("AddScripts", resourceCulture);
            }
        }
        
        internal static string AddScriptToList {
            get {
                return ResourceManager.GetString("AddScriptToList", resourceCulture);
            }
        }
        
        internal static string CheckAll {
            get {
                return ResourceManager.GetString("CheckAll", resourceCulture);
            }
        }
        
        internal static string CheckLatestVersion {
            get {
                return ResourceManager.GetString("CheckLatestVersion", resourceCulture);
            }
        }
        
        internal static string CheckSelected {
            get {
                return ResourceManager.GetString("CheckSelected", resourceCulture);
            }
        }
        
        internal static string CheckServerConnection {
            get {
                return ResourceManager.GetString("CheckServerConnection", resourceCulture);
            }
        }
        
        internal static string CollapseAll {
            get {
                return ResourceManager.GetString("CollapseAll", resourceCulture);
            }
        }
        
        internal static string CombineLists {
            get {
                return ResourceManager.GetString("CombineLists", resourceCulture);
            }
        }
        
        internal static string CombineScriptLists {
            get {
                return ResourceManager.GetString("CombineScriptLists", resourceCulture);
            }
        }
        
        internal static string ContactUs {
            get {
                return ResourceManager.GetString("ContactUs", resourceCulture);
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
        
        internal static string CreateNewProject {
            get {
                return ResourceManager.GetString("CreateNewProject", resourceCulture);
            }
        }
        
        internal static string CreateNewScript {
            get {
                return ResourceManager.GetString("CreateNewScript", resourceCulture);
            }
        }
        
        internal static string CreateNewScriptList {
            get {
                return ResourceManager.GetString("CreateNewScriptList", resourceCulture);
            }
        }
        
        internal static string DisplayResultsByDb {
            get {
                return ResourceManager.GetString("DisplayResultsByDb", resourceCulture);
            }
        }
        
        internal static string DisplayResultsByScripts {
            get {
                return ResourceManager.GetString("DisplayResultsByScripts", resourceCulture);
            }
        }
        
        internal static string EditAppOptions {
            get {
                return ResourceManager.GetString("EditAppOptions", resourceCulture);
            }
        }
        
        internal static string EditCurrentProject {
            get {
                return ResourceManager.GetString("EditCurrentProject", resourceCulture);
            }
        }
        
        internal static string EditDatabaseDeployment {
            get {
                return ResourceManager.GetString("EditDatabaseDeployment", resourceCulture);
            }
        }
        
        internal static string EditExternalList {
            get {
                return ResourceManager.GetString("EditExternalList", resourceCulture);
            }
        }
        
        internal static string EditLists {
            get {
                return ResourceManager.GetString("EditLists", resourceCulture);
            }
        }
        
        internal static string EditScript {
            get {
                return ResourceManager.GetString("EditScript", resourceCulture);
            }
        }
        
        internal static string EditSelectedDatabaseList {
            get {
                return ResourceManager.GetString("EditSelectedDatabaseList", resourceCulture);
            }
        }
        
        internal static string Encoding {
            get {
                return ResourceManager.GetString("Encoding", resourceCulture);
            }
        }
        
        internal static string ErrorAbort {
            get {
                return ResourceManager.GetString("ErrorAbort", resourceCulture);
            }
        }
        
        internal static string ErrorHandling {
            get {
                return ResourceManager.GetString("ErrorHandling", resourceCulture);
            }
        }
        
        internal static string ExecuteScript {
            get {
                return ResourceManager.GetString("ExecuteScript", resourceCulture);
            }
        }
        
        internal static string ExecuteScripts {
            get {
                return ResourceManager.GetString("ExecuteScripts", resourceCulture);
            }
        }
        
        internal static string ExpandAll {
            get {
                return ResourceManager.GetString("ExpandAll", resourceCulture);
            }
        }
        
        internal static string GetHelp {
            get {
                return ResourceManager.GetString("GetHelp", resourceCulture);
            }
        }
        
        internal static string GetUpdates {
            get {
                return ResourceManager.GetString("GetUpdates", resourceCulture);
            }
        }
        
        internal static string InsertDatabaseFromList {
            get {
                return ResourceManager.GetString("InsertDatabaseFromList", resourceCulture);
            }
        }
        
        internal static string InsertDbFromList {
            get {
                return ResourceManager.GetString("InsertDbFromList", resourceCulture);
            }
        }
        
        internal static string InsertFromList {
            get {
                return ResourceManager.GetString("InsertFromList", resourceCulture);
            }
        }
        
        internal static string InsertScriptFromList {
            get {
                return ResourceManager.GetString("InsertScriptFromList", resourceCulture);
            }
        }
        
        internal static string InsertScriptFromListTT {
            get {
                return ResourceManager.GetString("InsertScriptFromListTT", resourceCulture);
            }
        }
        
        internal static string InsertScriptsFromList {
            get {
                return ResourceManager.GetString("InsertScriptsFromList", resourceCulture);
            }
        }
        
        internal static string ListType {
            get {
                return ResourceManager.GetString("ListType", resourceCulture);
            }
        }
        
        internal static string MoveDownSelectedScript {
            get {
                return ResourceManager.GetString("MoveDownSelectedScript", resourceCulture);
            }
        }
        
        internal static string MoveDownTT {
            get {
                return ResourceManager.GetString("MoveDownTT", resourceCulture);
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
        
        internal static string MoveScriptDown {
            get {
                return ResourceManager.GetString("MoveScriptDown", resourceCulture);
            }
        }
        
        internal static string MoveScriptUp {
            get {
                return ResourceManager.GetString("MoveScriptUp", resourceCulture);
            }
        }
        
        internal static string MoveUpSelectedScript {
            get {
                return ResourceManager.GetString("MoveUpSelectedScript", resourceCulture);
            }
        }
        
        internal static string MoveUpTT {
            get {
                return ResourceManager.GetString("MoveUpTT", resourceCulture);
            }
        }
        
        internal static string NewDatabaseList {
            get {
                return ResourceManager.GetString("NewDatabaseList", resourceCulture);
            }
        }
        
        internal static string NewList {
            get {
                return ResourceManager.GetString("NewList", resourceCulture);
            }
        }
        
        internal static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
            }
        }
        
        internal static string NewScript {
            get {
                return ResourceManager.GetString("NewScript", resourceCulture);
            }
        }
        
        internal static string OpenContactsPage {
            get {
                return ResourceManager.GetString("OpenContactsPage", resourceCulture);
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
        
        internal static string OpenHelpInBrowser {
            get {
                return ResourceManager.GetString("OpenHelpInBrowser", resourceCulture);
            }
        }
        
        internal static string OpenList {
            get {
                return ResourceManager.GetString("OpenList", resourceCulture);
            }
        }
        
        internal static string OpenLists {
            get {
                return ResourceManager.GetString("OpenLists", resourceCulture);
            }
        }
        
        internal static string OpenProductPage {
            get {
                return ResourceManager.GetString("OpenProductPage", resourceCulture);
            }
        }
        
        internal static string OpenProject {
            get {
                return ResourceManager.GetString("OpenProject", resourceCulture);
            }
        }
        
        internal static string OpenScriptList {
            get {
                return ResourceManager.GetString("OpenScriptList", resourceCulture);
            }
        }
        
        internal static string OpenScriptListTT {
            get {
                return ResourceManager.GetString("OpenScriptListTT", resourceCulture);
            }
        }
        
        internal static string OpenSupportInBrowser {
            get {
                return ResourceManager.GetString("OpenSupportInBrowser", resourceCulture);
            }
        }
        
        internal static string ParseScript {
            get {
                return ResourceManager.GetString("ParseScript", resourceCulture);
            }
        }
        
        internal static string ParseScripts {
            get {
                return ResourceManager.GetString("ParseScripts", resourceCulture);
            }
        }
        
        internal static string ProductPage {
            get {
                return ResourceManager.GetString("ProductPage", resourceCulture);
            }
        }
        
        internal static string RefreshServers {
            get {
                return ResourceManager.GetString("RefreshServers", resourceCulture);
            }
        }
        
        internal static string RemoveDatabaseDeployment {
            get {
                return ResourceManager.GetString("RemoveDatabaseDeployment", resourceCulture);
            }
        }
        
        internal static string RemoveDbList {
            get {
                return ResourceManager.GetString("RemoveDbList", resourceCulture);
            }
        }
        
        internal static string RemoveScript {
            get {
                return ResourceManager.GetString("RemoveScript", resourceCulture);
            }
        }
        
        internal static string RemoveScriptFromList {
            get {
                return ResourceManager.GetString("RemoveScriptFromList", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedDatabaseLists {
            get {
                return ResourceManager.GetString("RemoveSelectedDatabaseLists", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedDatabases {
            get {
                return ResourceManager.GetString("RemoveSelectedDatabases", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedDb {
            get {
                return ResourceManager.GetString("RemoveSelectedDb", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedScript {
            get {
                return ResourceManager.GetString("RemoveSelectedScript", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedScriptTT {
            get {
                return ResourceManager.GetString("RemoveSelectedScriptTT", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedServer {
            get {
                return ResourceManager.GetString("RemoveSelectedServer", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedServers {
            get {
                return ResourceManager.GetString("RemoveSelectedServers", resourceCulture);
            }
        }
        
        internal static string ResetListBeforeChanges {
            get {
                return ResourceManager.GetString("ResetListBeforeChanges", resourceCulture);
            }
        }
        
        internal static string SaveList {
            get {
                return ResourceManager.GetString("SaveList", resourceCulture);
            }
        }
        
        internal static string SaveProject {
            get {
                return ResourceManager.GetString("SaveProject", resourceCulture);
            }
        }
        
        internal static string SaveScriptList {
            get {
                return ResourceManager.GetString("SaveScriptList", resourceCulture);
            }
        }
        
        internal static string SaveScriptListsAndDatabases {
            get {
                return ResourceManager.GetString("SaveScriptListsAndDatabases", resourceCulture);
            }
        }
        
        internal static string SaveSelectedDatabaseList {
            get {
                return ResourceManager.GetString("SaveSelectedDatabaseList", resourceCulture);
            }
        }
        
        internal static string SendLog {
            get {
                return ResourceManager.GetString("SendLog", resourceCulture);
            }
        }
        
        internal static string SendLogs {
            get {
                return ResourceManager.GetString("SendLogs", resourceCulture);
            }
        }
        
        internal static string ShowResults {
            get {
                return ResourceManager.GetString("ShowResults", resourceCulture);
            }
        }
        
        internal static string StartupActions {
            get {
                return ResourceManager.GetString("StartupActions", resourceCulture);
            }
        }
        
        internal static string SuportCenter {
            get {
                return ResourceManager.GetString("SuportCenter", resourceCulture);
            }
        }
        
        internal static string TestConnectionCheckedDb {
            get {
                return ResourceManager.GetString("TestConnectionCheckedDb", resourceCulture);
            }
        }
        
        internal static string ToggleDbPanel {
            get {
                return ResourceManager.GetString("ToggleDbPanel", resourceCulture);
            }
        }
        
        internal static string ToggleResultPanel {
            get {
                return ResourceManager.GetString("ToggleResultPanel", resourceCulture);
            }
        }
        
        internal static string ToggleScriptPanel {
            get {
                return ResourceManager.GetString("ToggleScriptPanel", resourceCulture);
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
        
        internal static string ViewByDatabase {
            get {
                return ResourceManager.GetString("ViewByDatabase", resourceCulture);
            }
        }
        
        internal static string ViewByScripts {
            get {
                return ResourceManager.GetString("ViewByScripts", resourceCulture);
            }
        }
    }
}
