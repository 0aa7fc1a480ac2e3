/*
 * Shows deployment database lists as a three-level tree in tlDatabases, with lists at the root,
 * server names below them and databases as leaves, and keeps that tree in step with
 * ScriptsForm.Instance.Project.SelectedDatabaseListSet and the shared GuiOptions.Instance server
 * and list sets. Each node's Tag marks its level: a DeploymentDatabaseList, a server-name string
 * or a DeploymentDatabase. Handlers branch on that type and find the matching model objects by
 * list name and database name. Toolbar buttons and context-menu items lead into shared routines.
 * Some change the model and rebuild the whole tree with FillTree; others edit nodes and model side
 * by side through appendDatabases, InsertDatabases, removeDatabaseFromList and CheckNodeState.
 * Lists are read from and written to .axdlf files as XML, and most changes mark the project
 * Modified and refresh the main form's status bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.UI.Controls;
using SelsaRen.Propagate.UI.Controls.Dialogs;
using SelsaRen.Propagate.UI.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace
{
    public partial class DatabaseListDx : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private members

        /// <summary>
        /// barManager
        /// </summary>
        private DevExpress.XtraBars.BarManager m_barManager = new DevExpress.XtraBars.BarManager();
        /// <summary>
        /// List of servers
        /// </summary>
        private List<string> m_servers = new List<string>();
        /// <summary>
        /// AXDLF files filter
        /// </summary>
        private const string AXDLF_FILES = "Database list file (*.axdlf)|*.axdlf";

        /// <summary>
        /// Control information
        /// </summary>
        private int m_progressPosition = 1;

        /// <summary>
        /// Create check state for the tree list node
        /// </summary>
        private bool m_treeNotYetChanged = true;

        /// <summary>
        /// ConnectionChecker instance
        /// </summary>
        private ConnectionChecker m_connectionChecker;

        #endregion

        #region Initialization

        /// <summary>
        /// Default constructor
        /// </summary>
        public DatabaseListDx()
        {
            // Creates the designer controls, including the single "<Create database list>"
            // placeholder row. Every later step reads tlDatabases or barAndDockingController1,
            // which stay null until this call.
            InitializeComponent();
            // The field-created BarManager is given the same controller as the designer's
            // barManager1, which the designer set up with icon scaling turned off.
            m_barManager.Controller = barAndDockingController1;

            // The state images are set up in a fixed order, because that order fixes their
            // indexes: 0 for a list, 1 for a database and 2 for a server. FillTree,
            // appendDatabases and InsertDatabases use exactly these numbers.
            DevExpress.Utils.ImageCollection ic = new DevExpress.Utils.ImageCollection();
            ic.Clear();
            Bitmap bitmap;

            bitmap = Icons.DatabaseList.Small();
            // The collection's image size comes from the list icon, so the database and server
            // icons are drawn at that same size.
            ic.ImageSize = new Size(bitmap.Width, bitmap.Height);
            ic.Images.Add(bitmap, "Database list");
            ic.Images.Add(Icons.Database.Small(), "Database");
            ic.Images.Add(Icons.Server.Small(), "Server");
            // From here on a node shows the icon whose index is in its StateImageIndex.
            tlDatabases.StateImageList = ic;

            // Sets the placeholder look: no checkboxes, grey italic text and single selection
            // without focus highlight. tlDatabases_NodeChanged undoes these settings on the first
            // node change.
            tlDatabases.OptionsView.ShowCheckBoxes = false;
            tlDatabases.Appearance.Row.FontStyleDelta = FontStyle.Italic;
            tlDatabases.OptionsSelection.MultiSelect = false;
            tlDatabases.OptionsSelection.EnableAppearanceFocusedCell = false;
            tlDatabases.OptionsSelection.EnableAppearanceFocusedRow = false;
            tlDatabases.Appearance.Row.ForeColor = System.Drawing.Color.Gray;
            // With false, the check and uncheck handlers also write their results into the
            // project's database lists. With true, only the tree changes.
            ContextMenuIsEdit = false;
        }

        /// <summary>
        /// Constructor with visibility parameter
        /// </summary>
        /// <param name="visible">Bars visibility</param>
        public DatabaseListDx(bool visible)
        {
            // This constructor also sets the toolbar glyphs through SetBarIcons. The parameterless
            // constructor sets none and leaves both bars hidden, as the designer made them.
            InitializeComponent();
            SetBarIcons();
            m_barManager.Controller = barAndDockingController1;
            // Both toolbars follow the one flag. The designer creates them hidden, so passing
            // false keeps the control bar-less.
            bar1.Visible = visible;
            bar2.Visible = visible;
            // Adds a gap of 7 above the control and 6 above the layout's content. The
            // parameterless constructor leaves both paddings at their designer values.
            Padding = new Padding(0, 7, 0, 0);
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 6, 0);

            // Same image set and placeholder appearance as in the parameterless constructor, so
            // both constructors start in the same pre-change state.
            DevExpress.Utils.ImageCollection ic = new DevExpress.Utils.ImageCollection();
            ic.Clear();
            Bitmap bitmap;

            bitmap = Icons.DatabaseList.Small();
            ic.ImageSize = new Size(bitmap.Width, bitmap.Height);
            ic.Images.Add(bitmap, "Database list");
            ic.Images.Add(Icons.Database.Small(), "Database");
            ic.Images.Add(Icons.Server.Small(), "Server");
            tlDatabases.StateImageList = ic;

            tlDatabases.OptionsView.ShowCheckBoxes = false;
            tlDatabases.Appearance.Row.FontStyleDelta = FontStyle.Italic;
            tlDatabases.OptionsSelection.MultiSelect = false;
            tlDatabases.OptionsSelection.EnableAppearanceFocusedCell = false;
            tlDatabases.OptionsSelection.EnableAppearanceFocusedRow = false;
            tlDatabases.Appearance.Row.ForeColor = System.Drawing.Color.Gray;
            // Starts outside edit mode. A hosting form that edits a single list sets the property
            // to true after construction.
            ContextMenuIsEdit = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Signal if the context menu will be in edit phase
        /// </summary>
        public bool ContextMenuIsEdit { get; set; }

        /// <summary>
        /// Get the list tree in forms
        /// </summary>
        public DevExpress.XtraTreeList.TreeList DatabaseTreeList
        {
            // Hands out the control itself, so a caller works on the same nodes, checks and
            // selection that this class reads.
            get
            {
                return tlDatabases;
            }
        }

        /// <summary>
        /// Path of database list
        /// </summary>
        public string FilePath
        {
            // Set when a list file is opened through OpenDatabaseListOnly or OpenListForEdit.
            // ResetList reads it back and refuses to run while it is empty.
            get;
            set;
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Add database deployment list to default list
        /// </summary>
        /// <param name="ddl">Database list</param>
        internal void addDeploymentList(DeploymentDatabaseList ddl)
        {
            // The list joins the project's selected set only. No tree node is created here, so the
            // caller has to append one to make the list visible.
            ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Add(ddl);
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
        }

        /// <summary>
        /// Add database to the selected database list
        /// </summary>
        /// <param name="db">Deployment database</param>
        internal void AddToDatabaseList(DeploymentDatabase db)
        {
            // Adds to the project's SelectedDatabaseList, the list that editDeploymentList,
            // OpenListForEdit or ResetList last put there. It does not touch the tree or the
            // project state.
            ScriptsForm.Instance.Project.SelectedDatabaseList.Add(db);
        }

        /// <summary>
        /// Add database deployment list
        /// </summary>
        public void AddDeploymentList()
        {
            // While m_treeNotYetChanged is still true, the tree holds only the designer's placeholder row, which
            // has no Tag. It is cleared so it never sits beside real list nodes. Later calls keep
            // the lists already shown.
            if(m_treeNotYetChanged)
            {
                tlDatabases.Nodes.Clear();
            }

            // These two hold the new list node and a null parent. A null parent makes AppendNode
            // create a root-level node.
            TreeListNode tln = null;
            TreeListNode root = null;
            // Takes a snapshot of the global server list before the dialog opens. After the
            // dialog, every snapshot server whose name is no longer in the global list is added
            // back.
            var Servers = new SelsaRen.Propagate.Core.ServerList();
            foreach (var item in GuiOptions.Instance.ServerList.Servers)
            {
                Servers.AddServer(item);
            }

            DatabaseDeploymentListFormDx addDbListForm = new DatabaseDeploymentListFormDx();
            // The dialog is modal and owned by the main form. Only OK creates a list; Cancel still
            // runs the server restore and the status refresh below.
            if (addDbListForm.ShowDialog(ScriptsForm.Instance) == System.Windows.Forms.DialogResult.OK)
            {
                addDeploymentList(addDbListForm.List);
                // The same list object goes into both the project's selected set and the global
                // list set, so a later change to it is seen through both.
                GuiOptions.Instance.DeploymentDatabaseListSet.Lists.Add(addDbListForm.List);

                // The node's first cell holds the list object at first. SetValue on the next line
                // replaces it with the list's name.
                tln = tlDatabases.AppendNode((new object[] { addDbListForm.List }), root);
                tln.SetValue(0, addDbListForm.List.Name);
                tln.Checked = true;
                tln.StateImageIndex = 0;
                // The Tag marks this as a list node for every handler that branches on Tag type.
                tln.Tag = addDbListForm.List;
                // Builds the server and database children beneath the new list node from the
                // list's contents.
                appendDatabases(tln, addDbListForm.List);
                tlDatabases.Selection.UnselectAll();
                tlDatabases.ExpandAll();
                ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            }
            addDbListForm.Dispose();

            ///Add server automatically
            foreach (var item in Servers.Servers)
            {
                // Each server is handled in its own try, so a failure while adding one server does
                // not stop the rest.
                try
                {
                    // Servers are compared by ServerName only. A snapshot entry is re-added only
                    // when no server of that name remains.
                    if (GuiOptions.Instance.ServerList.Servers.Find(m => m.ServerName.Equals(item.ServerName)) == null)
                    {
                        GuiOptions.Instance.ServerList.AddServer(item);
                    }
                }
                catch
                {
                    //ignored
                }
            }

            // Refreshes the main form's status bar after the tree and server list have changed.
            ScriptsForm.Instance.StatusBarInfo();
            CheckNodeState(tlDatabases.Nodes);
        }

        /// <summary>
        /// Check all nodes in TreeList
        /// </summary>
        public void CheckAllNodes(object sender, EventArgs e)
        {
            if (tlDatabases.Nodes.Count > 0)
            {
                // Checks every node in the tree. The loops below copy the new state into the
                // project model, one database at a time.
                tlDatabases.CheckAll();
                foreach (TreeListNode tlnList in tlDatabases.Nodes)
                {
                    foreach (TreeListNode tlnServer in tlnList.Nodes)//Server nodes
                    {
                        foreach (TreeListNode tlnDatabase in tlnServer.Nodes)//Database nodes
                        {
                            // In edit mode only the tree is changed. Otherwise each database's
                            // model entry is found by list name, taken from the server node's
                            // parent, and then by database name.
                            if (!tlnDatabase.HasChildren && !ContextMenuIsEdit)//if the node has no children, all were visited
                            {//set check of the node in the database deployment list
                                // Database matching uses the name only, so the first model entry
                                // with that name in the list is the one updated.
                                ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                                    .Find(l => l.Name.Equals(((DeploymentDatabaseList)tlnServer.ParentNode.Tag).Name))
                                    //Parent tln
                                    .Databases.Find(d => d.DatabaseName.Equals(((DeploymentDatabase)tlnDatabase.Tag).DatabaseName)).Checked = true;   //The db tln  
                            }
                        }
                    }
                }
            }
            // The project is marked Modified even when the tree holds no nodes.
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Check database connections from list
        /// </summary>
        public void CheckConnection()
        {
            // Rebuilds the project's execution list first. Its Databases collection is what the
            // connection check runs over.
            ScriptsForm.Instance.Project.CreateExecutionList();
            if (ScriptsForm.Instance.Project.ExecutionList.Databases == null || ScriptsForm.Instance.Project.ExecutionList.Databases.Count == 0)
            {
                // With no databases to check, an info message is shown and no progress dialog
                // opens.
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.NotConnectedToDb);
                return;
            }

            // Kept in a field so Pf_OnProgressUpdate can reach the checker while the progress
            // dialog runs. Each run counts its progress from 1 again.
            m_progressPosition = 1;
            // A new checker is created on every run, so an earlier run's checker is never reused.
            m_connectionChecker = new ConnectionChecker(ScriptsForm.Instance.Project.ExecutionList.Databases);

            // The progress form is given the checker. The using block disposes it once the modal
            // dialog closes.
            using (SelsaRen.Common.UI.Forms.ProgressForm pf = new SelsaRen.Common.UI.Forms.ProgressForm(m_connectionChecker, true))
            {
                // Each progress update from the form advances m_progressPosition through
                // Pf_OnProgressUpdate.
                pf.OnProgressUpdate += new Action(Pf_OnProgressUpdate);

                // Blocks until the progress dialog closes. CheckConnection returns only after
                // that.
                pf.ShowDialog();
            }
        }

        /// <summary>
        /// Check all selected nodes
        /// </summary>
        public void CheckSelected(object sender, EventArgs e)
        {
            // Walks every selected node, whether it is a list, a server or a database.
            foreach (TreeListNode tlnSelected in tlDatabases.Selection)
            {
                tlnSelected.Checked = true;
                // A selected database node updates the model. Its list is the root node's Tag, and
                // the database is matched by name. Server and list then take their state from
                // their own children.
                if (tlnSelected.Tag is DeploymentDatabase && !ContextMenuIsEdit)
                {
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                        .Find(l => (l.Name.Equals(((DeploymentDatabaseList)tlnSelected.RootNode.Tag).Name)))
                        .Databases.Find(d => (d.DatabaseName.Equals(((DeploymentDatabase)tlnSelected.Tag).DatabaseName))).Checked = true;
                }
                // The parent's state is summed from its direct children. For a database node the
                // parent is its server node.
                if (tlnSelected.ParentNode != null)
                {
                    tlnSelected.ParentNode.CheckState = CheckNodeState(tlnSelected.ParentNode.Nodes);
                }
                // The root list node is summed after the server, so its result already includes
                // the server state just computed.
                if (tlnSelected.RootNode != null)
                {
                    tlnSelected.RootNode.CheckState = CheckNodeState(tlnSelected.RootNode.Nodes);
                }
            }
            // The project is marked Modified once after the loop, even when nothing was selected.
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Collapse all nodes
        /// </summary>
        public void CollapseAll(object sender, EventArgs e)
        {
            // Collapses every node in the tree.
            tlDatabases.CollapseAll();
            // Helper.SetScrollBar is given the tree again after the number of visible rows has
            // changed.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Add database to database deployment list
        /// </summary>
        public void DoAddDatabase()
        {
            // Works from the focused node. With no focused node, only the select-a-list message is
            // shown.
            if (tlDatabases.FocusedNode != null)                                       //If a tln is selected
            {
                if (tlDatabases.FocusedNode.Tag is DeploymentDatabaseList)
                {
                    // A list node is itself the target list.
                    AddDatabaseToList(tlDatabases.FocusedNode.Tag as DeploymentDatabaseList);       //The tln is the list the db is added to
                }
                else if (tlDatabases.FocusedNode.Tag is DeploymentDatabase)
                {
                    // A database node reaches its list through two parents: database to server,
                    // then server to list.
                    AddDatabaseToList(tlDatabases.FocusedNode.ParentNode.ParentNode.Tag as DeploymentDatabaseList);
                }
                else
                {
                    // Any other node is treated as a server node, whose parent is the list.
                    AddDatabaseToList(tlDatabases.FocusedNode.ParentNode.Tag as DeploymentDatabaseList);
                }
                // The tree is rebuilt from the model, so it shows what AddDatabaseToList actually
                // stored. The edit window shows only its one list, as the project now holds it.
                if (ContextMenuIsEdit)
                    OpenDatabaseFromList(ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Find(d => d.Name.Equals((tlDatabases.Nodes.FirstNode.Tag as DeploymentDatabaseList).Name)));
                else
                    FillTree();
                // Marked Modified after the tree has been rebuilt, whatever the add dialog
                // returned.
                ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
                ScriptsForm.Instance.StatusBarInfo();
            }
            else
            {
                // Reached only when nothing in the tree has focus.
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.SelectDatabaseList);
            }
        }

        /// <summary>
        /// Insert database list
        /// </summary>
        public void DoInsertFromList(bool isEditList = false)
        {
            // The using block disposes the dialog whether or not a file is chosen.
            using (axOpenFileDialog openDialog = new axOpenFileDialog())
            {
                // A fresh list that holds only the file's contents. It is never added to the
                // project itself; only its databases are.
                DeploymentDatabaseList tmpList = new DeploymentDatabaseList();
                openDialog.Filter = AXDLF_FILES;
                openDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                if (openDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // In edit mode the single root list is the target. Otherwise the focused node
                    // is, and it must carry a DeploymentDatabaseList Tag, because the cast below
                    // requires one.
                    TreeListNode searchList = isEditList ? tlDatabases.Nodes.FirstNode : tlDatabases.FocusedNode;
                    // The file is read with the encoding named in GuiOptions.PropagateEncoding
                    // before the XML is parsed.
                    tmpList.LoadFromXml(File.ReadAllText(openDialog.FileName, Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding)));
                    // The target model list is looked up in the project by the node's list name.
                    var databaseListToSearch = ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Find(x => x.Name.Equals(((DeploymentDatabaseList)searchList.Tag).Name));
                    foreach (var db in tmpList.Databases)
                    {
                        // Only databases the list does not already hold are added, so inserting
                        // the same file twice adds nothing the second time.
                        if (!databaseListToSearch.IsDatabaseExists(db))
                        {
                            ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Find(x => x.Name.Equals(((DeploymentDatabaseList)searchList.Tag).Name)).Databases.Add(db);
                            try
                            {
                                // A server is registered only when no server of that name is
                                // known. Any failure here is ignored for that database alone.
                                if (GuiOptions.Instance.ServerList.Servers.Find(m => m.ServerName.Equals(db.ServerName)) == null)
                                {
                                    GuiOptions.Instance.ServerList.AddServer(db.DatabaseInfo);
                                }
                            }
                            catch
                            {
                                //ignored
                            }
                        }
                    }

                    // Tree nodes are added for the file's databases. InsertDatabases skips names
                    // already under a server node, so the tree avoids the same duplicates that the
                    // model avoided above.
                    InsertDatabases(searchList, tmpList);
                    ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
                }
            }
            // The status bar and the focused node's check state are refreshed even when the file
            // dialog was cancelled.
            ScriptsForm.Instance.StatusBarInfo();
            if (tlDatabases.FocusedNode != null)
            {
                // The focused node takes its state from its direct children only.
                tlDatabases.FocusedNode.CheckState = CheckNodeState(tlDatabases.FocusedNode.Nodes);
            }
        }

        /// <summary>
        /// Remove database from database deployment list
        /// </summary>
        public void DoRemoveDatabaseFromList()
        {
            // Nothing is removed unless the answer is Yes.
            DialogResult dr = MetroMessage.Question(this, SelsaRen.Propagate.Properties.GuiStrings.RemoveDatabaseConfirmation, MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                TreeListNode tln;
                // Model entries are removed first, while every selected node and its parents are
                // still in the tree.
                foreach (TreeListNode tlnDatabase in tlDatabases.Selection)
                {//this is to prevent exception when deleting more databases at once
                    // Only database nodes are handled. A selected server or list node is left
                    // alone here.
                    if (tlnDatabase.Tag is DeploymentDatabase)
                    {
                        //delete the selected database from the list of databases
                        removeDatabaseFromList(tlnDatabase.ParentNode.ParentNode.Tag as DeploymentDatabaseList
                               , tlnDatabase.Tag as DeploymentDatabase);
                    }
                }
                // The cells are read after the model changes. Their nodes are deleted one by one
                // in the loop below.
                List<TreeListCell> selectedCells = tlDatabases.GetSelectedCells();
                tln = new TreeListNode();
                foreach (var cell in selectedCells)
                {

                    //due of the exception when the node is removed before accessing it in for each loop,
                    //the tree nodes are first removed from the list, and then removed from the tree list control
                    if (cell.Node.Tag is DeploymentDatabase)
                    {
                        // The server node is taken before the delete, because the database node is
                        // gone afterwards.
                        tln = cell.Node.ParentNode != null ? cell.Node.ParentNode : null;
                        // Removes the database node from the tree.
                        tlDatabases.DeleteNode(cell.Node);
                        // A server left without databases is deleted too. With two databases under
                        // one server both selected, the first delete leaves one child and the
                        // second removes the server node.
                        if (tln != null && !tln.HasChildren)
                            tlDatabases.DeleteNode(tln);
                    }
                }
                // Marked Modified only on the Yes path.
                ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            }
            else if (dr == DialogResult.No)
            {
                // On No the status bar is not refreshed, since nothing changed.
                return;
            }
            // Reached after Yes, or after any answer other than No.
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Save database deployment list as it is
        /// </summary>
        public void DoSaveDatabaseListAs(bool isEditing = false)
        {
            // Edit mode saves the single root list. Otherwise the focused node is used.
            TreeListNode tln = isEditing ? tlDatabases.Nodes.FirstNode : tlDatabases.FocusedNode;
            // Comes out null when there is no node or when the node is a server or database node;
            // both cases return without a message.
            var listOfDeployments = tln?.Tag as DeploymentDatabaseList;
            if (listOfDeployments == null)
                return;

            // A list holding any Azure interactive database is not written; an info message is
            // shown instead.
            if (listOfDeployments.Any(x => x.IsAzureInteractive))
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.SaveAzureMFADatabaseList);

                return;
            }
            using (axSaveFileDialog sfd = new axSaveFileDialog())
            {
                sfd.Filter = AXDLF_FILES;
                sfd.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                // The file-name template from the options is the starting suggestion.
                var fileName = GuiOptions.Instance.DatabaseListTemplate;
                // The template is used only for an unnamed list. %date% becomes eight digits
                // (yyyyMMdd). %time% becomes HH-mm-ss, a 24-hour clock, so 03:05:09 and 15:05:09
                // give 03-05-09 and 15-05-09. Any failure keeps the raw template.
                if (string.IsNullOrEmpty(listOfDeployments.Name))
                {
                    try
                    {
                        fileName = fileName.Replace("%date%", DateTime.Today.ToString("yyyyMMdd"));
                        fileName = fileName.Replace("%time%", DateTime.Now.ToString("HH-mm-ss"));
                    }
                    catch
                    {
                        //ignored
                    }
                }
                else fileName = listOfDeployments.Name;
                // The dialog opens with the list's own name or the filled template.
                sfd.FileName = $"{fileName}";
                // Shown without an owner window. Cancel leaves the list unchanged.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Path and name are set before the write, so they keep the chosen file whether
                    // or not the write succeeds. For example, "C:\Lists\Prod.axdlf" gives the name
                    // "Prod".
                    listOfDeployments.DatabaseListPath = sfd.FileName;
                    listOfDeployments.Name = System.IO.Path.GetFileNameWithoutExtension(sfd.FileName);
                    try
                    {
                        // The list is turned into XML for the chosen file and written there.
                        Helper.SaveXmlDocument(listOfDeployments.ParseToXml(sfd.FileName), sfd.FileName);
                        // The node label takes the new name only after a successful write.
                        tln.SetValue(0, System.IO.Path.GetFileNameWithoutExtension(sfd.FileName));
                    }
                    catch (Exception ex)
                    {
                        // A failed write shows the exception text as a warning.
                        MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Edit database deployment list
        /// </summary>
        /// <param name="tlnList">Database list node</param>
        public void editDeploymentList(TreeListNode tlnList)
        {

            var Servers = new SelsaRen.Propagate.Core.ServerList();
            var dbListSet = new DeploymentDatabaseListSet();
            foreach (DeploymentDatabaseList item in ScriptsForm.Instance.Project.SelectedDatabaseListSet)
            {
                dbListSet.Lists.Add(item);
            }
            foreach (var item in GuiOptions.Instance.ServerList.Servers)
            {
                Servers.AddServer(item);
            }

            // The edit form is given the list object the node carries, along with false.
            EditListForm editingForm = new EditListForm(tlnList.Tag as DeploymentDatabaseList, false);
            // The project's current list becomes the one being edited, so AddToDatabaseList and
            // similar calls act on it while the form is open.
            ScriptsForm.Instance.Project.SelectedDatabaseList = tlnList.Tag as DeploymentDatabaseList;
            editingForm.Text = SelsaRen.Propagate.Properties.GuiStrings.EditDatabaseList;
            // Stops tree redraws until EndUpdate, which runs after both the OK and the Cancel
            // path.
            tlDatabases.BeginUpdate();
            if (editingForm.ShowDialog() == DialogResult.OK)
            {
                // The edited list's node is found by its Id and emptied of its server and database
                // children.
                tlDatabases.FindNode(n => (n.Id).Equals(tlnList.Id)).Nodes.Clear();
                // Sets the label of the focused node. EditDeploymentList passes the focused node
                // as tlnList, so in that path both are the same node.
                tlDatabases.FocusedNode.SetValue(0, editingForm.EditingDatabaseList.Name);
                ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
                // The whole tree is then rebuilt from the project's selected set.
                FillTree();
            }
            // The form is disposed on both the OK and the Cancel path.
            editingForm.Dispose();
            ScriptsForm.Instance.StatusBarInfo();
            // Ends the update begun above so the tree redraws.
            tlDatabases.EndUpdate();
            tlDatabases.Refresh();

            // The passed node takes its state from its own children, if it still has any.
            if (tlnList.Nodes.Count > 0)
            {
                tlnList.CheckState = CheckNodeState(tlnList.Nodes);
            }
        }

        /// <summary>
        /// Edit selected database deployment list
        /// </summary>
        public void EditDeploymentList(object sender, EventArgs e)
        {
            // Edits whatever node has focus.
            editDeploymentList(tlDatabases.FocusedNode);
            // Helper.SetScrollBar is given the tree after the edit has finished.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Expand all nodes
        /// </summary>
        public void ExpandAll(object sender, EventArgs e)
        {
            // Expands every node in the tree.
            tlDatabases.ExpandAll();
            // Helper.SetScrollBar is given the tree again after the number of visible rows has
            // changed.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Fill tree list
        /// </summary>
        public void FillTree()
        {
            // Removes every node, the designer placeholder included, so the tree then mirrors only
            // the project's selected set.
            tlDatabases.Nodes.Clear();
            // With no lists, the tree stays empty and only the expand, scroll and status steps
            // run.
            if (!ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Count.Equals(0))
            {
                foreach (DeploymentDatabaseList list in ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists)
                {
                    TreeListNode root = null;
                    // One root node per list, in the order of the set.
                    TreeListNode tln = tlDatabases.AppendNode((new object[] { list }), root);
                    tln.Tag = list;
                    tln.StateImageIndex = 0;
                    // The label is the list's name; the Tag keeps the list object.
                    tln.SetValue(0, list.Name);
                    // Builds the servers and databases under the list.
                    appendDatabases(tln, list);
                    // The list node takes its state from its server nodes. appendDatabases adds
                    // servers as checked, so one or more servers give Checked and none gives
                    // Unchecked.
                    tln.CheckState = CheckNodeState(tln.Nodes);
                }
            }
            // Everything is expanded after a rebuild.
            tlDatabases.ExpandAll();
            Helper.SetScrollBar(tlDatabases);

            // Refreshes the main form's status bar after the rebuild.
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Get server nodes from TreeList
        /// </summary>
        /// <returns>Server nodes</returns>
        public List<String> GetServerNodes()
        {
            // An empty tree gives an empty list, not null.
            if (tlDatabases.Nodes.Count < 1)
            {
                return new List<string>();
            }
            List<String> serverList = new List<string>();
            // Looks only at server nodes, the second level under each list.
            foreach (TreeListNode tlnList in tlDatabases.Nodes)
            {
                foreach (TreeListNode tlnServer in tlnList.Nodes)
                {
                    // A server counts when its node is checked or indeterminate.
                    if (tlnServer.Tag is String && tlnServer.CheckState != CheckState.Unchecked)
                    {
                        // Names are kept unique: when two lists both hold server "A", "A" appears
                        // once.
                        if (!serverList.Contains(tlnServer.Tag as String))
                        {
                            serverList.Add(tlnServer.Tag as String);
                        }
                    }
                }
            }
            // The names come in the order first met, list by list.
            return serverList;
        }

        /// <summary>
        /// Open database deployment list from database deployment list navigation form
        /// </summary>
        /// <param name="list"></param>
        public void OpenDatabaseFromList(SelsaRen.Propagate.Core.DeploymentDatabaseList list)
        {
            // A null list leaves the tree as it is.
            if (list == null)
                return;

            // Every other list is removed from the tree, so only this one is shown.
            tlDatabases.Nodes.Clear();
            TreeListNode root = null;
            TreeListNode tln = tlDatabases.AppendNode((new object[] { list }), root);
            tln.Tag = list;
            tln.StateImageIndex = 0;
            tln.SetValue(0, list.Name);
            appendDatabases(tln, list);
            // The list node takes its state from its server nodes.
            tln.CheckState = CheckNodeState(tln.Nodes);

            tlDatabases.ExpandAll();
            Helper.SetScrollBar(tlDatabases);

            // One try covers the whole loop, so the first failure stops the registration of the
            // databases after it.
            try
            {
                // Servers are registered from the list just opened.
                foreach (DeploymentDatabase item in list.Databases)
                {
                    // Every database's connection info is offered to the global server list.
                    GuiOptions.Instance.ServerList.AddServer(item.DatabaseInfo);
                }
            }
            catch
            {
                //ignored
            }
            // Refreshes the status bar whether the registration finished or not.
            ScriptsForm.Instance.StatusBarInfo();

        }

        /// <summary>
        /// Open list with data without deployment
        /// </summary>
        public void OpenDatabaseListOnly()
        {
            // The using block disposes the dialog whether or not a file is chosen.
            using (axOpenFileDialog itemOpenDialog = new axOpenFileDialog())
            {
                itemOpenDialog.Filter = AXDLF_FILES;
                itemOpenDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;

                if (itemOpenDialog.ShowDialog() == DialogResult.OK)
                {
                    // FilePath is set before the duplicate check, so it holds this file even when
                    // the list is turned away as already open.
                    FilePath = itemOpenDialog.FileName;

                    var deployments = new DeploymentDatabaseList();
                    // Read with the default encoding, unlike the insert paths, which use
                    // PropagateEncoding.
                    string xmlfile = File.ReadAllText(itemOpenDialog.FileName);
                    deployments.LoadFromXml(xmlfile);
                    // The list's name is always taken from the file name, whatever the XML holds.
                    deployments.Name = Path.GetFileNameWithoutExtension(itemOpenDialog.FileName);
                    // A list counts as already open when a root node shows the same name text.
                    if (tlDatabases.Nodes.FirstOrDefault(t => t.GetDisplayText(0).Equals(deployments.Name)) != null)
                    {
                        MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DbListAlreadyOpened);
                        return;
                    }
                    // Added to both the project set and the global set before the tree is rebuilt
                    // from the project set.
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Add(deployments);
                    GuiOptions.Instance.DeploymentDatabaseListSet.Lists.Add(deployments);
                    FillTree();
                    ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
                    // One try covers the whole loop, so the first failure stops the registration
                    // of the databases after it.
                    try
                    {
                        // Servers are registered from the list just opened.
                        foreach (DeploymentDatabase item in deployments.Databases)
                        {
                            GuiOptions.Instance.ServerList.AddServer(item.DatabaseInfo);
                        }
                    }
                    catch
                    {
                        //ignored
                    }
                    // The status bar is refreshed only when a file was opened.
                    ScriptsForm.Instance.StatusBarInfo();
                }
            }
        }

        /// <summary>
        /// Open list for editing without deployment
        /// </summary>
        public void OpenListForEdit()
        {
            // The using block disposes the dialog whether or not a file is chosen.
            using (axOpenFileDialog itemOpenDialog = new axOpenFileDialog())
            {
                itemOpenDialog.Filter = AXDLF_FILES;
                itemOpenDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;

                if (itemOpenDialog.ShowDialog() == DialogResult.OK)
                {
                    // Remembered for ResetList, which reloads from this path.
                    FilePath = itemOpenDialog.FileName;
                    // The global servers and lists are emptied before the file is parsed in, so
                    // afterwards they hold only this file's contents.
                    GuiOptions.Instance.ServerList.Servers.Clear();
                    GuiOptions.Instance.DeploymentDatabaseListSet.Lists.Clear();
                    // Fills the global list set from the file's XML.
                    GuiOptions.Instance.DeploymentDatabaseListSet.ParseFromXml(File.ReadAllText(itemOpenDialog.FileName), itemOpenDialog.FileName);
                    // The project's set and its current list are emptied as well.
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Clear();
                    ScriptsForm.Instance.Project.SelectedDatabaseList.Clear();
                    // The first list parsed from the file becomes the project's current list. The
                    // file must hold at least one list.
                    ScriptsForm.Instance.Project.SelectedDatabaseList = GuiOptions.Instance.DeploymentDatabaseListSet.Lists[0];
                    // The list remembers the file it came from.
                    ScriptsForm.Instance.Project.SelectedDatabaseList.DatabaseListPath = itemOpenDialog.FileName;
                    // As in ResetList, the list joins the selected set, where a check in the tree
                    // looks it up by name.
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Add(ScriptsForm.Instance.Project.SelectedDatabaseList);
                    // The tree is not cleared first, so the new node is appended after any nodes
                    // already shown.
                    TreeListNode root = null;
                    TreeListNode tln = tlDatabases.AppendNode((new object[] { ScriptsForm.Instance.Project.SelectedDatabaseList }), root);
                    tln.Tag = ScriptsForm.Instance.Project.SelectedDatabaseList;
                    tln.StateImageIndex = 0;
                    tln.SetValue(0, ScriptsForm.Instance.Project.SelectedDatabaseList.Name);
                    appendDatabases(tln, ScriptsForm.Instance.Project.SelectedDatabaseList);
                    // The new list node takes its state from its server nodes.
                    tln.CheckState = CheckNodeState(tln.Nodes);

                    tlDatabases.ExpandAll();
                    Helper.SetScrollBar(tlDatabases);
                    ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
                    try
                    {
                        // The servers are filled again, this time from the file's first list only.
                        foreach (DeploymentDatabase item in GuiOptions.Instance.DeploymentDatabaseListSet.Lists[0].Databases)
                        {
                            GuiOptions.Instance.ServerList.AddServer(item.DatabaseInfo);
                        }
                    }
                    catch
                    {
                        //ignored
                    }
                    // The status bar is refreshed only when a file was opened.
                    ScriptsForm.Instance.StatusBarInfo();
                }
            }
        }

        /// <summary>
        /// Remove selected servers
        /// </summary>
        public void removeSelectedServer()
        {
            // Get IsRightSelection item
            var (anySelected, serversSelected) = this.IsRightSelection(typeof(string));
            // The pair is read from IsRightSelection, which looks for selected server nodes, with
            // Tag type string, and counts at most two.
            if (!anySelected)
            {
                // With no server selected, only an info message is shown.
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.ServerNotSelected);
                return;
            }


            // The question turns plural when two servers were found.
            if (MetroMessage.Question(this, GetMetroMessage(SelsaRen.Propagate.Properties.GuiStrings.RemoveServerConfirmation, serversSelected), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The selected cells are read before any model change. Their server nodes are
                // deleted in the second loop.
                var cells = tlDatabases.GetSelectedCells();

                // Only selected server nodes are handled.
                foreach (TreeListNode tln in tlDatabases.Selection)
                {
                    if (tln.Tag is String)
                    {
                        if (tln.HasChildren)
                        {
                            foreach (TreeListNode tlnChild in tln.Nodes)
                            {
                                // Each database's connection info is removed from the global
                                // server list, if that list holds it.
                                if (GuiOptions.Instance.ServerList.Servers.Contains((tlnChild.Tag as DeploymentDatabase).DatabaseInfo))
                                {
                                    GuiOptions.Instance.ServerList.RemoveServer((tlnChild.Tag as DeploymentDatabase).DatabaseInfo);
                                }
                                // The database also leaves its list, which is the server node's
                                // parent Tag.
                                removeDatabaseFromList(tln.ParentNode.Tag as DeploymentDatabaseList, tlnChild.Tag as DeploymentDatabase);
                            }
                        }
                        // The name also leaves m_servers, the server names seen in inserts.
                        m_servers.Remove(tln.Tag as String);
                    }
                }

                // Deleting a server node also takes its database children out of the tree.
                foreach (var cell in cells)
                {
                    if (cell.Node.Tag is string)
                    {
                        tlDatabases.DeleteNode(cell.Node);
                    }
                }
                // Refreshes the status bar only when servers were removed.
                ScriptsForm.Instance.StatusBarInfo();
            }
        }

        /// <summary>
        /// Reset list to default
        /// </summary>
        public void ResetList()
        {
            // Needs a file opened earlier through OpenDatabaseListOnly or OpenListForEdit.
            if (string.IsNullOrEmpty(this.FilePath))
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DatabaseDefaultEmpty);
                return;
            }

            // Same reload as OpenListForEdit: the global servers and lists are rebuilt from the
            // file.
            GuiOptions.Instance.ServerList.Servers.Clear();
            GuiOptions.Instance.DeploymentDatabaseListSet.Lists.Clear();
            GuiOptions.Instance.DeploymentDatabaseListSet.ParseFromXml(File.ReadAllText(this.FilePath), this.FilePath);
            ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Clear();
            ScriptsForm.Instance.Project.SelectedDatabaseList.Clear();
            // The file's first list becomes current again. The file must still hold at least one
            // list.
            ScriptsForm.Instance.Project.SelectedDatabaseList = GuiOptions.Instance.DeploymentDatabaseListSet.Lists[0];
            ScriptsForm.Instance.Project.SelectedDatabaseList.DatabaseListPath = this.FilePath;
            // The project set holds only the reloaded list.
            ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Add(ScriptsForm.Instance.Project.SelectedDatabaseList);
            // Unlike OpenListForEdit, the tree is rebuilt from scratch, so it shows only the
            // reloaded list.
            FillTree();
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            try
            {
                // Servers are filled from the first list's databases. One failure ends the loop.
                foreach (DeploymentDatabase item in GuiOptions.Instance.DeploymentDatabaseListSet.Lists[0].Databases)
                {
                    GuiOptions.Instance.ServerList.AddServer(item.DatabaseInfo);
                }
            }
            catch
            {
                //ignored
            }
            // Refreshes the status bar after the reload.
            ScriptsForm.Instance.StatusBarInfo();

        }

        /// <summary>
        /// Click to save all lists
        /// </summary>
        public void SaveAllLists(object sender, EventArgs e)
        {
            // Menu wrapper for SaveLists.
            SaveLists();
        }

        /// <summary>
        /// Save selected list according to selection
        /// </summary>
        public void SaveDatabaseList()
        {
            // Needs a focused node, and that node must be a list node.
            if (tlDatabases.FocusedNode == null)
            {
                MetroMessage.Warning(this, SelsaRen.Propagate.Properties.GuiStrings.SelectDatabaseList, MessageBoxButtons.OK);
                return;
            }
            var listToSave = tlDatabases.FocusedNode.Tag as DeploymentDatabaseList;
            if (listToSave == null)
            {
                MetroMessage.Warning(this, SelsaRen.Propagate.Properties.GuiStrings.SelectDatabaseList, MessageBoxButtons.OK);
                return;
            }

            // A list holding any Azure interactive database is not written; an info message is
            // shown instead.
            if (listToSave.Any(x => x.IsAzureInteractive))
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.SaveAzureMFADatabaseList);

                return;
            }

            // A list without a path gets one built from the template. A list with a path is
            // written back to it.
            if (string.IsNullOrEmpty(listToSave.DatabaseListPath))
            {
                string fileName = GuiOptions.Instance.DatabaseListTemplate;
                try
                {
                    // Same placeholder rules as in DoSaveDatabaseListAs: eight-digit date, 24-hour
                    // HH-mm-ss time, and the raw template if replacement fails.
                    fileName = fileName.Replace("%date%", DateTime.Today.ToString("yyyyMMdd"));
                    fileName = fileName.Replace("%time%", DateTime.Now.ToString("HH-mm-ss"));
                }
                catch
                {

                }
                // The template result becomes a path in the default export folder. A template
                // "List_%time%" at 14:30:05 gives "List_14-30-05.axdlf" there.
                listToSave.DatabaseListPath = $"{GuiOptions.Instance.DefaultExportLocation}\\{fileName}.axdlf";
                try
                {
                    // The path is set before the write, so it stays set whether or not the write
                    // succeeds. StreamWriter replaces any existing file with that name.
                    using (StreamWriter sw = new StreamWriter(listToSave.DatabaseListPath))
                    {
                        // Here the XML is made with the export folder as argument, while the Save
                        // As paths pass the target file name.
                        sw.Write(listToSave.ParseToXml(GuiOptions.Instance.DefaultExportLocation));
                    }
                }
                catch (Exception ex)
                {
                    // A failed write shows the exception text as a warning.
                    MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
                }
            }
            else
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(listToSave.DatabaseListPath))
                    {
                        // Overwrites the file the list already points to.
                        sw.Write(listToSave.ParseToXml(GuiOptions.Instance.DefaultExportLocation));
                    }
                }
                catch (Exception ex)
                {
                    // A failed write shows the exception text as a warning.
                    MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Save database deployment list with another name
        /// </summary>
        public void SaveDatabaseListAsOnly(object sender, EventArgs e)
        {
            // Menu wrapper for DoSaveDatabaseListAs outside edit mode.
            DoSaveDatabaseListAs();
        }

        /// <summary>
        /// Save single database list
        /// </summary>
        public void SaveDatabaseListOnly(object sender, EventArgs e)
        {
            // Menu wrapper for SaveDatabaseList, which saves the focused list.
            SaveDatabaseList();
        }

        /// <summary>
        /// Set bar icons
        /// </summary>
        public void SetBarIcons()
        {
            // Gives each toolbar button its glyph. Only the constructor that takes a visibility
            // flag calls this.
            this.bbOpenDatabaseList.Glyph = Icons.List.Small(Overlays.OpenFolder, OverlayDock.BottomLeft);
            this.bbEditDatabaseList.Glyph = Icons.DatabaseList.Small(Overlays.Edit, OverlayDock.TopRight);
            this.btnAddDatabase.Glyph = Icons.Database.Small(Overlays.Add, OverlayDock.TopLeft);
            this.btnInsert.Glyph = Icons.Database.Small(Overlays.ImportFromFile);
            this.btnRemove.Glyph = Icons.Database.Small(Overlays.Delete);
            this.btnSave.Glyph = Icons.DatabaseList.Small(Overlays.SaveToFile);
            this.btnCheckConnection.Glyph = Icons.Check.Button();
            this.btnRefresh.Glyph = Icons.Reload.Button();
            this.btnCheckSelected.Glyph = Icons.CheckBox.Button();
            this.btnUncheckSelected.Glyph = Icons.UncheckBox.Button();
            this.btnExpandAll.Glyph = Icons.Expand.Button();
            this.btnCollapseAll.Glyph = Icons.Collapse.Button();
            this.btnCheckAll.Glyph = Icons.CheckBoxes.Button();
            this.btnUncheckAll.Glyph = Icons.UncheckBoxesEmpty.Button();
            this.btnNewDatabaseList.Glyph = Icons.DatabaseList.Small(Overlays.Create, OverlayDock.TopLeft);
            this.btnRemoveList.Glyph = Icons.DatabaseList.Small(Overlays.Delete);
            this.btnRemoveServer.Glyph = Icons.Server.Small(Overlays.Delete);
        }

        /// <summary>
        /// Uncheck all nodes in TreeList
        /// </summary>
        public void UncheckAllNodes(object sender, EventArgs e)
        {
            // Nothing is unchecked in an empty tree, but the project is still marked Modified
            // below.
            if (tlDatabases.Nodes.Count > 0)
            {
                // Unchecks every node. The loops below copy the new state into the project model.
                tlDatabases.UncheckAll();
                foreach (TreeListNode tlnList in tlDatabases.Nodes)
                {
                    foreach (TreeListNode tlnServer in tlnList.Nodes)//Server nodes
                    {
                        foreach (TreeListNode tlnDatabase in tlnServer.Nodes)//Database nodes
                        {
                            // In edit mode only the tree changes, as in CheckAllNodes.
                            if (!tlnDatabase.HasChildren && !ContextMenuIsEdit)//if the node has no children, all were visited
                            {//set check of the node in the database deployment list
                                // The database is matched by name only, so the first model entry
                                // with that name in the list is the one updated.
                                ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                                    .Find(l => l.Name.Equals(((DeploymentDatabaseList)tlnServer.ParentNode.Tag).Name))
                                    //Parent tln
                                    .Databases.Find(d => d.DatabaseName.Equals(((DeploymentDatabase)tlnDatabase.Tag).DatabaseName)).Checked = false;   //The db tln
                            }
                        }
                    }
                }
            }
            // The project is marked Modified even when the tree holds no nodes.
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Uncheck all selected nodes
        /// </summary>
        public void UncheckSelected(object sender, EventArgs e)
        {
            // Mirror of CheckSelected, with false in place of true.
            foreach (TreeListNode tlnSelected in tlDatabases.Selection)
            {
                tlnSelected.Checked = false;
                // In edit mode only the tree changes; otherwise the model entry is found through
                // the root list name and the database name.
                if (tlnSelected.Tag is DeploymentDatabase && !ContextMenuIsEdit)
                {
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                        .Find(l => (l.Name.Equals(((DeploymentDatabaseList)tlnSelected.RootNode.Tag).Name)))
                        .Databases.Find(d => (d.DatabaseName.Equals(((DeploymentDatabase)tlnSelected.Tag).DatabaseName))).Checked = false;
                }
                // The server, then the list, take their state from their direct children, the same
                // order as in CheckSelected.
                if (tlnSelected.ParentNode != null)
                {
                    tlnSelected.ParentNode.CheckState = CheckNodeState(tlnSelected.ParentNode.Nodes);
                }
                if (tlnSelected.RootNode != null)
                {
                    tlnSelected.RootNode.CheckState = CheckNodeState(tlnSelected.RootNode.Nodes);
                }
            }
            // The project is marked Modified once after the loop, even when nothing was selected.
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            ScriptsForm.Instance.StatusBarInfo();
        }

        #endregion

        #region Control methods

        /// <summary>
        /// Add databases to the focused database list from context menu
        /// </summary>
        private void AddDatabase(object sender, EventArgs e)
        {
            // The menu item adds only when the focused node is a list node. Otherwise it just
            // refreshes the status bar and scroll bar.
            if (tlDatabases.FocusedNode.Tag is DeploymentDatabaseList)
            {
                DoAddDatabase();
            }
            // Refreshes the status bar whether or not anything was added.
            ScriptsForm.Instance.StatusBarInfo();
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Create new database list from context menu
        /// </summary>
        private void AddDatabaseFromContext(object sender, EventArgs e)
        {
            // The context menu's "new list" runs the same path as the toolbar button.
            AddDeploymentList();
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Add database to the database deployment list
        /// </summary>
        /// <param name="ddl">Database deployment list</param>
        private void AddDatabaseToList(DeploymentDatabaseList ddl)
        {
            // The using block disposes the add form after the loop has read its results.
            using (AddDatabaseFormDx dbForm = new AddDatabaseFormDx())
            {
                // The dialog's result is not looked at; whatever DatabasesList holds once it
                // closes is processed.
                dbForm.ShowDialog(this);

                foreach (DeploymentDatabase db in dbForm.DatabasesList)
                {
                    // The target list is looked up in the project by ddl's name, so the project's
                    // copy is changed even when ddl is a different object with the same name.
                    if (!ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Find(d => d.Name.Equals(ddl.Name)).IsDatabaseExists(db))
                    {
                        // Only databases the list does not already hold are added.
                        ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Find(d => d.Name.Equals(ddl.Name)).Databases.Add(db);
                    }
                    // Servers are compared here by whole DatabaseInfo, while the insert paths
                    // compare by ServerName.
                    if (!GuiOptions.Instance.ServerList.Servers.Contains(db.DatabaseInfo))
                    {
                        GuiOptions.Instance.ServerList.AddServer(db.DatabaseInfo);
                    }
                }
                // Marked Modified once after the add form has been processed.
                ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            }
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Add Databases to tree list
        /// </summary>
        /// <param name="tln">Tree list node</param>
        /// <param name="ddl">Deployment database list</param>
        private void appendDatabases(TreeListNode tln, DeploymentDatabaseList ddl)
        {
            // Gathers the distinct server names in the order first met: databases on A, B and A
            // give servers A and B.
            List<string> serverNames = new List<string>();
            // The list is enumerated directly; it yields its DeploymentDatabase entries.
            foreach (DeploymentDatabase db in ddl)
            {
                if (!serverNames.Contains(db.ServerName))
                {
                    serverNames.Add(db.ServerName);
                }
            }
            foreach (var server in serverNames)
            {
                var tlnServer = tlDatabases.FindNode(n => (n.Tag).ToString() == server);
                // A new server node is appended under the list for every distinct name.
                tlnServer = tlDatabases.AppendNode(new object[] { server }, tln);
                // Index 2 is the server icon, and the Tag is the server-name string that the
                // handlers test for.
                tlnServer.StateImageIndex = 2;
                tlnServer.Tag = server;
                // Server nodes start checked whatever the state of their databases.
                tlnServer.Checked = true;
                // Every server walks the whole database list, so the work grows with servers times
                // databases.
                foreach (DeploymentDatabase db in ddl.Databases)
                {
                    if (db.ServerName.Equals(server))
                    {
                        if (!tln.HasChildren)//If the parent does not have children, appending them and setting label and tags
                        {
                            // Appends the database under its server node.
                            TreeListNode tlnDatabase = tlDatabases.AppendNode(new object[] { db }, tlnServer);
                            tlnDatabase.SetValue(0, db.DatabaseName);
                            tlnDatabase.Tag = db;
                            // The model's Checked flag sets each database node's first check
                            // state.
                            tlnDatabase.Checked = db.Checked;
                            // Index 1 is the database icon.
                            tlnDatabase.StateImageIndex = 1;
                        }
                        else
                        {
                            TreeListNode tlnDatabase = tlDatabases.AppendNode(new object[] { db }, tlnServer);
                            tlnDatabase.SetValue(0, db.DatabaseName);
                            tlnDatabase.Tag = db;
                            tlnDatabase.Checked = db.Checked;
                            tlnDatabase.StateImageIndex = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edit selected database list with dialog
        /// </summary>
        private void bbEditDatabaseList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Editing needs exactly one selected cell, and that cell must belong to a list node.
            if (tlDatabases.GetSelectedCells().Count == 1)
            {
                if (tlDatabases.GetSelectedCells()[0].Node.Tag is DeploymentDatabaseList)
                {
                    try
                    {
                        if (tlDatabases.GetSelectedCells().Count > 1)
                        {
                            return;
                        }
                        // The focused node is what is edited. Any exception from the edit is
                        // caught and dropped by the empty catch below.
                        editDeploymentList(tlDatabases.FocusedNode);
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // Shown when the one selected cell is not a list node.
                    MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedEdit);
                    return;
                }
            }
            else
            {
                // Shown when there is no selected cell or more than one.
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedEdit);
            }
        }

        /// <summary>
        /// Open database deployment list
        /// </summary>
        private void bbOpenDatabaseList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens a list file beside the lists already shown.
            OpenDatabaseListOnly();
            // Helper.SetScrollBar is given the tree after the new list has been added.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Add new database to deployment list
        /// </summary>
        private void btnAddDatabase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exactly one selected cell is required.
            if (tlDatabases.GetSelectedCells().Count != 1)
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedAdd);
                return;
            }

            // The focused node must be a list node; DoAddDatabase then adds to that list.
            if (tlDatabases.FocusedNode.Tag is DeploymentDatabaseList)
            {
                DoAddDatabase();
            }
            else
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedAdd);
            }
            // Refreshes the status bar and scroll bar on every path past the first check.
            ScriptsForm.Instance.StatusBarInfo();
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Check all nodes in TreeList
        /// </summary>
        private void btnCheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (tlDatabases.Nodes.Count > 0)
            {
                // Unlike CheckAllNodes, the toolbar version does not test ContextMenuIsEdit, so it
                // always writes to the model.
                tlDatabases.CheckAll();
                foreach (TreeListNode tlnList in tlDatabases.Nodes)
                {
                    foreach (TreeListNode tlnServer in tlnList.Nodes)//Server nodes
                    {
                        foreach (TreeListNode tlnDatabase in tlnServer.Nodes)//Database nodes
                        {
                            if (!tlnDatabase.HasChildren)//if the node has no children, all were visited
                            {//set check of the node in the database deployment list
                                // The database is matched by name only, so the first model entry
                                // with that name in the list is the one updated.
                                ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                                    .Find(l => l.Name.Equals(((DeploymentDatabaseList)tlnServer.ParentNode.Tag).Name))
                                    //Parent tln
                                    .Databases.Find(d => d.DatabaseName.Equals(((DeploymentDatabase)tlnDatabase.Tag).DatabaseName)).Checked = true;   //The db tln
                            }
                        }
                    }
                }
            }
            // The project is marked Modified even when the tree holds no nodes.
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Check all databases from list
        /// </summary>
        private void btnCheckConnection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the same check as the context menu item.
            CheckConnection();
        }

        /// <summary>
        /// Check only selected databases
        /// </summary>
        private void btnCheckSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same steps as CheckSelected: each selected node is checked, and a database node also
            // updates the model unless in edit mode.
            foreach (TreeListNode tlnSelected in tlDatabases.Selection)
            {
                tlnSelected.Checked = true;
                // A selected database node updates the model. Its list is the root node's Tag, and
                // the database is matched by name. Server and list then take their state from
                // their own children.
                if (tlnSelected.Tag is DeploymentDatabase && !ContextMenuIsEdit)
                {
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                        .Find(l => (l.Name.Equals(((DeploymentDatabaseList)tlnSelected.RootNode.Tag).Name)))
                        .Databases.Find(d => (d.DatabaseName.Equals(((DeploymentDatabase)tlnSelected.Tag).DatabaseName))).Checked = true;
                }
                // The server state is summed first, then the list, so the list sees the new server
                // state.
                if (tlnSelected.ParentNode != null)
                {
                    tlnSelected.ParentNode.CheckState = CheckNodeState(tlnSelected.ParentNode.Nodes);
                }
                if (tlnSelected.RootNode != null)
                {
                    tlnSelected.RootNode.CheckState = CheckNodeState(tlnSelected.RootNode.Nodes);
                }
            }
            // The project is marked Modified once after the loop, even when nothing was selected.
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Collapse all databases
        /// </summary>
        private void btnCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Collapses every node in the tree.
            tlDatabases.CollapseAll();
            // Helper.SetScrollBar is given the tree after the visible rows have changed.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Expand all databases
        /// </summary>
        private void btnExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Expands every node in the tree.
            tlDatabases.ExpandAll();
            // Helper.SetScrollBar is given the tree after the visible rows have changed.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Insert database list
        /// </summary>
        private void btnInsert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // At least one node must be selected, and the focused node must be a list node.
            if (tlDatabases.Selection.Count < 1)
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedInsert);
                return;
            }

            if (tlDatabases.FocusedNode.Tag is DeploymentDatabaseList)
            {
                using (axOpenFileDialog openDialog = new axOpenFileDialog())
                {
                    // A fresh list that holds only the file's contents; only its databases join
                    // the project.
                    DeploymentDatabaseList tmpList = new DeploymentDatabaseList();
                    openDialog.Filter = AXDLF_FILES;
                    openDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                    if (openDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Read with the encoding named in GuiOptions.PropagateEncoding, as in
                        // DoInsertFromList.
                        tmpList.LoadFromXml(File.ReadAllText(openDialog.FileName, Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding)));
                        // The target is the project list whose name matches the focused node's
                        // list.
                        var databaseListToSearch = ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Find(x => x.Name.Equals(((DeploymentDatabaseList)tlDatabases.FocusedNode.Tag).Name));
                        foreach (var db in tmpList.Databases)
                        {
                            // Only databases the list does not already hold are added.
                            if (!databaseListToSearch.IsDatabaseExists(db))
                            {
                                ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Find(x => x.Name.Equals(((DeploymentDatabaseList)tlDatabases.FocusedNode.Tag).Name)).Databases.Add(db);
                                try
                                {
                                    // A server is registered only when no server of that name is
                                    // known. A failure here is ignored for that database alone.
                                    if (GuiOptions.Instance.ServerList.Servers.Find(m => m.ServerName.Equals(db.ServerName)) == null)
                                    {
                                        GuiOptions.Instance.ServerList.AddServer(db.DatabaseInfo);
                                    }
                                }
                                catch
                                {
                                    //ignored
                                }
                            }
                        }

                        // Adds the tree nodes under the focused list node, skipping databases
                        // already shown under their server.
                        InsertDatabases(tlDatabases.FocusedNode, tmpList);
                        ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
                    }
                }
                // Runs even when the file dialog was cancelled.
                ScriptsForm.Instance.StatusBarInfo();
                if (tlDatabases.FocusedNode != null)
                {
                    // The focused list node takes its state from its server nodes.
                    tlDatabases.FocusedNode.CheckState = CheckNodeState(tlDatabases.FocusedNode.Nodes);
                }
            }
            else
            {
                // Shown when the focused node is not a list node.
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedInsert);
            }
            // Helper.SetScrollBar is given the tree on every path past the first check.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Add new database to list
        /// </summary>
        private void btnNewDatabaseList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Creates a new list through the list dialog.
            AddDeploymentList();
        }

        /// <summary>
        /// Refresh databases
        /// </summary>
        private void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Connects to each server and drops databases that are no longer on it, from both the
            // tree and the lists.
            this.RemoveDeletedDbsFromServer();
            // Repaints the tree after the removals.
            tlDatabases.Refresh();
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Remove selected database from list
        /// </summary>
        private void btnRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Get isRightSelectedItem
            var (anySelected, databasesSelected) = this.IsRightSelection(typeof(DeploymentDatabase));
            // The pair is read from IsRightSelection, which looks for selected database nodes and
            // counts at most two.
            if (!anySelected)
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBNotSelectedRemove);
                return;
            }

            // Besides a selected database, the focused node must also be a database node.
            if (tlDatabases.FocusedNode.Tag is DeploymentDatabase)
            {
                // The question turns plural when two or more databases are selected.
                DialogResult dr = MetroMessage.Question(this, GetMetroMessage(SelsaRen.Propagate.Properties.GuiStrings.RemoveDatabaseConfirmation, databasesSelected), MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // Each selected database leaves the list object held in its grandparent's Tag.
                    foreach (TreeListNode tln in tlDatabases.Selection)
                    {
                        //delete the selected database from the list of databases
                        if (tln.Tag is DeploymentDatabase)
                        {
                            removeDatabaseFromList(tln.ParentNode.ParentNode.Tag as DeploymentDatabaseList
                                 , tln.Tag as DeploymentDatabase);
                        }
                    }
                    // The tree is rebuilt from the project set rather than edited node by node.
                    FillTree();
                    ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
                }
                else if (dr == DialogResult.No)
                {
                    // On No, nothing changes and the status bar is not refreshed.
                    return;
                }
                // Refreshes the status bar after any answer other than No.
                ScriptsForm.Instance.StatusBarInfo();
            }
            else
            {
                // Shown when the focused node is not a database node.
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBNotSelectedRemove);
            }
            // Helper.SetScrollBar is given the tree after the removal, unless the user answered
            // No.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Remove selected database list
        /// </summary>
        private void btnRemoveList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Get isRightSelectedItem
            var (anySelected, listsSelected) = this.IsRightSelection(typeof(DeploymentDatabaseList));
            // The pair is read from IsRightSelection, which looks for selected list nodes and
            // counts at most two.
            if (!anySelected)
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedRemove);
                return;
            }

            // The question turns plural when two or more lists are selected.
            if (MetroMessage.Question(this, GetMetroMessage(SelsaRen.Propagate.Properties.GuiStrings.RemoveDatabaseListConfirmation, listsSelected), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (tlDatabases.Selection.Count > 0)
                {
                    // First, selected database nodes are removed from their own lists, though only
                    // when paired with a selected list node that is not their own.
                    foreach (TreeListNode tln in tlDatabases.Selection)
                    {
                        //delete each database in the list
                        if (tln.Tag is DeploymentDatabase)
                        {
                            foreach (TreeListNode tlnSelectedList in tlDatabases.Selection)
                            {
                                if (tlnSelectedList.Tag is DeploymentDatabaseList)//If tag is a database list, compare values of IDs
                                {
                                    // Database nodes in list A, with lists A and B both selected,
                                    // are removed from A during the pass for B.
                                    if (!(tln.ParentNode.ParentNode.Tag as DeploymentDatabaseList).Equals((tlnSelectedList.Tag as DeploymentDatabaseList)))//If ID differ, delete
                                    {                                                                                               // else, its database from the same list which
                                        removeDatabaseFromList(tln.ParentNode.ParentNode.Tag as DeploymentDatabaseList              // is selected for deleting from the tln
                                            , tln.Tag as DeploymentDatabase);
                                    }
                                }
                            }
                        }
                    }

                    foreach (TreeListNode tln in tlDatabases.Selection)
                    {
                        if (tln.Tag is DeploymentDatabaseList)
                        {
                            // Each selected list is then removed from the project set by name. The
                            // global list set keeps it.
                            ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                                .Remove(ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                                .Find(m => m.Name.Equals((tln.Tag as DeploymentDatabaseList).Name)));
                        }
                    }

                    // The tree is rebuilt, so it no longer shows the removed lists.
                    FillTree();
                    ScriptsForm.Instance.StatusBarInfo();
                    ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
                }
                else
                {
                    // Reached only when the selection is empty at this point.
                    MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedRemove);
                    return;
                }
                // Helper.SetScrollBar is given the tree after the lists have been removed.
                Helper.SetScrollBar(tlDatabases);
            }
        }

        /// <summary>
        /// Remove selected server from list
        /// </summary>
        private void btnRemoveServer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The toolbar runs the same removal as the context menu item.
            removeSelectedServer();
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Save selected list
        /// </summary>
        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saving needs exactly one selected node.
            if (tlDatabases.Selection.Count == 1)
            {
                // A list holding any Azure interactive database is not written; an info message is
                // shown instead.
                var dblSelectedList = tlDatabases.FocusedNode.Tag as DeploymentDatabaseList;
                if (dblSelectedList != null)
                {
                    if (dblSelectedList.Any(x => x.IsAzureInteractive))
                    {
                        MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.SaveAzureMFADatabaseList);

                        return;
                    }
                }

                // The focused node must be a list node.
                if ((tlDatabases.FocusedNode.Tag as DeploymentDatabaseList) != null)
                {
                    using (axSaveFileDialog fileSave = new axSaveFileDialog())
                    {
                        fileSave.Filter = AXDLF_FILES;
                        fileSave.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                        try
                        {
                            // The list's name is offered as the file name. Path.GetFileName keeps
                            // only the part after the last separator, and any exception leaves the
                            // dialog's file name unset.
                            fileSave.FileName = Path.GetFileName((tlDatabases.FocusedNode.Tag as DeploymentDatabaseList).Name);
                        }
                        catch
                        {

                        }

                        // Cancel leaves the list and its node unchanged.
                        if (fileSave.ShowDialog() == DialogResult.OK)
                        {
                            (tlDatabases.FocusedNode.Tag as DeploymentDatabaseList).DatabaseListPath = fileSave.FileName;
                            (tlDatabases.FocusedNode.Tag as DeploymentDatabaseList).Name = System.IO.Path.GetFileNameWithoutExtension(fileSave.FileName);
                            try
                            {
                                // The XML is made for the chosen file and written there. The path
                                // and name above are set before this write, whatever its result.
                                Helper.SaveXmlDocument((tlDatabases.FocusedNode.Tag as DeploymentDatabaseList).ParseToXml(fileSave.FileName), fileSave.FileName);
                                // The node label follows the file name only after a successful
                                // write.
                                tlDatabases.FocusedNode.SetValue(0, System.IO.Path.GetFileNameWithoutExtension(fileSave.FileName));
                            }
                            catch (Exception ex)
                            {
                                // A failed write shows the exception text as a warning.
                                MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
                            }

                        }
                    }
                }
                else
                {
                    // Shown when the focused node is not a list node.
                    MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedSave);
                    return;
                }
            }
            else
            {
                // Shown when no node or more than one node is selected.
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DBListNotSelectedSave);
            }
        }

        /// <summary>
        /// Uncheck all databases
        /// </summary>
        private void btnUncheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (tlDatabases.Nodes.Count > 0)
            {
                // Unlike UncheckAllNodes, this does not test ContextMenuIsEdit, so the model is
                // always updated.
                tlDatabases.UncheckAll();
                foreach (TreeListNode tlnList in tlDatabases.Nodes)
                {
                    foreach (TreeListNode tlnServer in tlnList.Nodes)//Server nodes
                    {
                        foreach (TreeListNode tlnDatabase in tlnServer.Nodes)//Database nodes
                        {
                            if (!tlnDatabase.HasChildren)//if the node has no children, all were visited
                            {//set check of the node in the database deployment list
                                // The database is matched by name only, so the first model entry
                                // with that name in the list is the one updated.
                                ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                                    .Find(l => l.Name.Equals(((DeploymentDatabaseList)tlnServer.ParentNode.Tag).Name))
                                    //Parent tln
                                    .Databases.Find(d => d.DatabaseName.Equals(((DeploymentDatabase)tlnDatabase.Tag).DatabaseName)).Checked = false;   //The db tln
                            }
                        }
                    }
                }
            }
            // The project is marked Modified even when the tree holds no nodes.
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Uncheck all selected databases
        /// </summary>
        private void btnUncheckSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same steps as UncheckSelected, with false written to nodes and model.
            foreach (TreeListNode tlnSelected in tlDatabases.Selection)
            {
                tlnSelected.Checked = false;
                if (tlnSelected.Tag is DeploymentDatabase && !ContextMenuIsEdit)
                {
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                        .Find(l => (l.Name.Equals(((DeploymentDatabaseList)tlnSelected.RootNode.Tag).Name)))
                        .Databases.Find(d => (d.DatabaseName.Equals(((DeploymentDatabase)tlnSelected.Tag).DatabaseName))).Checked = false;
                }
                // The server state is summed first, then the list, so the list sees the new server
                // state.
                if (tlnSelected.ParentNode != null)
                {
                    tlnSelected.ParentNode.CheckState = CheckNodeState(tlnSelected.ParentNode.Nodes);
                }
                if (tlnSelected.RootNode != null)
                {
                    tlnSelected.RootNode.CheckState = CheckNodeState(tlnSelected.RootNode.Nodes);
                }
            }
            // The project is marked Modified once after the loop, even when nothing was selected.
            ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Check database connections from DatabaseList thread
        /// </summary>
        /// <param name="checker">checker instance</param>
        private void CheckConnectionThread(SelsaRen.Propagate.Core.CheckConnectionHelper checker)
        {
            // CheckConnections returning true leads to the problem message; false leads to the
            // success message.
            if (checker.CheckConnections())
            {
                MetroMessage.Message(this, SelsaRen.Propagate.Properties.GuiStrings.ProblemConnectingToDatabases, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MetroMessage.Message(this, SelsaRen.Propagate.Properties.GuiStrings.SuccesfullConnectingToDatabases, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Check connections to databases
        /// </summary>
        private void checkDatabasesConnection(object sender, EventArgs e)
        {
            // Runs the same check as the toolbar button.
            CheckConnection();
        }

        /// <summary>
        /// Check node state of a list
        /// </summary>
        /// <param name="nodes">Tree list nodes</param>
        /// <returns>CheckState</returns>
        private CheckState CheckNodeState(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            // Summarises only the direct nodes passed in, not their children. No checked node
            // gives Unchecked, all checked gives Checked, and anything between, or any
            // Indeterminate node, gives Indeterminate. With 3 nodes and 1 checked the result is
            // Indeterminate; an empty collection counts 0 and gives Unchecked.
            short checkedCount = 0;
            foreach (TreeListNode tln in nodes)
            {
                if (tln.Checked)
                {
                    checkedCount++;
                }
                else if (tln.CheckState == CheckState.Indeterminate)
                {
                    // Returns at once on the first Indeterminate child; later children are not
                    // counted.
                    return CheckState.Indeterminate;
                }
            }
            if (checkedCount == 0)
            {
                return CheckState.Unchecked;
            }
            else if (checkedCount > 0 && checkedCount < nodes.Count)
            {
                // With 3 nodes and 2 checked, 2 is above 0 and below 3, so the result is
                // Indeterminate.
                return CheckState.Indeterminate;
            }
            // Reached only when every node was counted as checked.
            return CheckState.Checked;
        }

        /// <summary>
        /// Draw empty menu
        /// </summary>
        /// <param name="p"></param>
        private void DrawEmptyMenu(Point p)
        {
            // Menu for a right-click outside any row. A new menu is built on every click.
            TreeListMenu tlm = new TreeListMenu(tlDatabases);
            DevExpress.Utils.Menu.DXMenuItem openListItem = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.OpenDbList, new EventHandler(OpenDatabaseList));
            openListItem.Image = Icons.List.Small(Overlays.OpenFolder, OverlayDock.BottomLeft);
            // Outside edit mode a "new list" entry comes first. The open entry is always present
            // and always last.
            if (!ContextMenuIsEdit)
            {
                DevExpress.Utils.Menu.DXMenuItem newListItem = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.NewDbList, new EventHandler(AddDatabaseFromContext));
                newListItem.Image = Icons.DatabaseList.Small(Overlays.Create, OverlayDock.TopLeft);
                tlm.Items.Add(newListItem);
            }
            tlm.Items.Add(openListItem);
            // Shows the menu at the click position.
            tlm.Show(p);
        }

        /// <summary>
        /// Get item with low tree
        /// </summary>
        private int GetLowerLevel()
        {
            // 100 is the starting value, so with no selected cells the result stays 100 and
            // matches none of the FormNodes levels.
            int lowLevel = 100;
            foreach (var cell in tlDatabases.GetSelectedCells())
            {
                // Keeps the smallest level, the one nearest the root: cells at levels 2 and 1 give
                // 1.
                if (cell.Node.Level < lowLevel)
                {
                    lowLevel = cell.Node.Level;
                }
            }
            return lowLevel;
        }

        private string GetMetroMessage(string s, int n)
        {
            // Only counts above one change the text; IsRightSelection passes at most 2.
            if (n > 1)
            {
                // The text must not be empty here, since its last character is read.
                if (s[s.Length - 1] == '?')
                {
                    // A closing question mark stays last: "Remove server?" becomes "Remove
                    // servers?".
                    s = s.Insert(s.Length - 1, "s");
                }
                else
                {
                    // Otherwise "s" is added at the end: "Remove database" becomes "Remove
                    // databases".
                    s += "s";
                }
            }
            return s;
        }

        /// <summary>
        /// Draw custom context menu (right click) for <see cref="TreeList"/>
        /// </summary>
        /// <param name="e">Mouse coordinates</param>
        private void InitializeMenu(Point e)
        {
            // Every item is built on each right-click; only those matching the selection are added
            // further down.
            TreeListMenu tlm = new TreeListMenu(tlDatabases);

            ///Item for editing
            DevExpress.Utils.Menu.DXMenuItem editListItem = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.EditSelectedDbList, new EventHandler(EditDeploymentList));
            // Edit entry for the list node, used only outside edit mode.
            editListItem.Image = Icons.DatabaseList.Small(Overlays.Edit, OverlayDock.TopRight);

            ///Inserting database list into list
            DevExpress.Utils.Menu.DXMenuItem insert = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.InsertDbsFromList, new EventHandler(insertFromList));
            insert.Image = Icons.Database.Small(Overlays.ImportFromFile);
            // BeginGroup draws a separator above the item.
            insert.BeginGroup = true;

            ///Save list, single list
            DevExpress.Utils.Menu.DXMenuItem saveList = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.SaveSelectedDbList, new EventHandler(SaveDatabaseListAsOnly));
            // The single-list save goes through Save As outside edit mode.
            saveList.Image = Icons.DatabaseList.Small(Overlays.SaveToFile);

            ///Save all lists
            DevExpress.Utils.Menu.DXMenuItem saveAll = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.SaveAll, new EventHandler(SaveAllLists));

            ///Check database connection
            DevExpress.Utils.Menu.DXMenuItem checkDBConnection = new DevExpress.Utils.Menu.DXMenuItem(
                SelsaRen.Propagate.Properties.GuiStrings.CheckConnections.Replace("\n", " "),
                new EventHandler(checkDatabasesConnection));
            // Line breaks in the resource text are turned into spaces so the menu item stays on
            // one line.
            checkDBConnection.Image = Icons.Check.Small();
            checkDBConnection.BeginGroup = true;
            ///Remove item
            string removeString = SelsaRen.Propagate.Properties.GuiStrings.RemoveSelectedDb;
            // Pluralised by selection count alone, whatever kinds of node are selected.
            if (tlDatabases.Selection.Count > 1)
            {
                removeString += "s";
            }
            DevExpress.Utils.Menu.DXMenuItem remove = new DevExpress.Utils.Menu.DXMenuItem(removeString, new EventHandler(removeDatabaseFromTreeList));
            remove.Image = Icons.Database.Small(Overlays.Delete);

            ///Remove all
            DevExpress.Utils.Menu.DXMenuItem removeAll = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.RemoveAll, new EventHandler(RemoveAllDatabases));

            ///Select All
            DevExpress.Utils.Menu.DXMenuItem selectAll = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.SelectAll, new EventHandler(SelectAll));
            // Selects every node in the tree.
            selectAll.Image = Icons.SelectAll.Small();
            selectAll.BeginGroup = true;

            ///Check and uncheck all
            DevExpress.Utils.Menu.DXMenuItem checkAll = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.CheckAll, new EventHandler(CheckAllNodes));
            checkAll.Image = Icons.CheckBoxes.Small();
            checkAll.BeginGroup = true;
            DevExpress.Utils.Menu.DXMenuItem uncheckAll = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.UncheckAll, new EventHandler(UncheckAllNodes));
            uncheckAll.Image = Icons.UncheckBoxesEmpty.Small();

            ///Single check and uncheck selected
            DevExpress.Utils.Menu.DXMenuItem checkSelected = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.CheckSelected, new EventHandler(CheckSelected));
            checkSelected.Image = Icons.CheckBox.Small();
            checkSelected.BeginGroup = true;
            DevExpress.Utils.Menu.DXMenuItem uncheckSelected = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.UncheckSelected, new EventHandler(UncheckSelected));
            uncheckSelected.Image = Icons.UncheckBox.Small();

            ///Pack check items
            DevExpress.Utils.Menu.DXSubMenuItem checkitems = new DevExpress.Utils.Menu.DXSubMenuItem(SelsaRen.Propagate.Properties.GuiStrings.CheckUncheck);
            // The four check entries are grouped into one submenu.
            checkitems.Items.Add(checkAll);
            checkitems.Items.Add(uncheckAll);
            checkitems.Items.Add(checkSelected);
            checkitems.Items.Add(uncheckSelected);

            ///Expand and Collapse control
            DevExpress.Utils.Menu.DXMenuItem collapseAll = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.CollapseAll, new EventHandler(CollapseAll));
            collapseAll.Image = Icons.Collapse.Small();
            DevExpress.Utils.Menu.DXMenuItem expandAll = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.ExpandAll, new EventHandler(ExpandAll));
            expandAll.Image = Icons.Expand.Small();

            ///Pack expand and collapse
            DevExpress.Utils.Menu.DXSubMenuItem expand_collapse = new DevExpress.Utils.Menu.DXSubMenuItem(SelsaRen.Propagate.Properties.GuiStrings.ExpandCollapse);
            // Expand and collapse share one submenu.
            expand_collapse.Items.Add(expandAll);
            expand_collapse.Items.Add(collapseAll);

            //adding new database item
            DevExpress.Utils.Menu.DXMenuItem add = new DevExpress.Utils.Menu.DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.AddDbs, new EventHandler(AddDatabase));
            // Add entry; AddDatabase acts only when the focused node is a list node.
            add.Image = Icons.Database.Small(Overlays.Add, OverlayDock.TopLeft);

            ///Remove item
            string removeServerString = SelsaRen.Propagate.Properties.GuiStrings.RemoveSelectedServer;
            // Pluralised by selection count, as for the database entry.
            if (tlDatabases.Selection.Count > 1)
            {
                removeServerString += "s";
            }
            DevExpress.Utils.Menu.DXMenuItem removeServer = new DevExpress.Utils.Menu.DXMenuItem(removeServerString, new EventHandler(RemoveServer));
            removeServer.Image = Icons.Server.Small(Overlays.Delete);

            // The menu depends on the selected level nearest the root, so a selection of a list
            // and a database gets the list menu.
            int lowestLevel = GetLowerLevel();

            // With no selected cells only the expand and collapse submenu is offered.
            if (tlDatabases.GetSelectedCells().Count > 0)
            {
                // Level compared against FormNodes.DatabaseList: the list menu.
                if (lowestLevel == (int)FormNodes.DatabaseList)
                {
                    // In edit mode the edit and save entries are left out; the rest stay.
                    if (!ContextMenuIsEdit)
                    {
                        tlm.Items.Add(editListItem);
                        tlm.Items.Add(saveList);
                        tlm.Items.Add(saveAll);
                    }
                    tlm.Items.Add(removeAll);
                    tlm.Items.Add(insert);
                    tlm.Items.Add(add);
                    tlm.Items.Add(checkDBConnection);
                    tlm.Items.Add(selectAll);
                    tlm.Items.Add(checkitems);
                    tlm.Items.Add(expand_collapse);
                }
                else if (lowestLevel == (int)FormNodes.Database)
                {
                    // Database-level menu: remove, select and check entries.
                    tlm.Items.Add(remove);
                    tlm.Items.Add(removeAll);
                    tlm.Items.Add(selectAll);
                    tlm.Items.Add(checkitems);
                    tlm.Items.Add(expand_collapse);
                }
                else
                {
                    // Any other level gets the server menu, with the remove-server entry.
                    tlm.Items.Add(removeServer);
                    tlm.Items.Add(selectAll);
                    tlm.Items.Add(checkitems);
                    tlm.Items.Add(expand_collapse);
                }
            }
            else
            {
                tlm.Items.Add(expand_collapse);
            }
            // Shows the menu at the click position.
            tlm.Show(e);
        }

        /// <summary>
        /// Insert databases from TreeList
        /// </summary>
        /// <param name="tln">Tree list node</param>
        /// <param name="ddl">Deployment database list</param>
        private void InsertDatabases(TreeListNode tln, DeploymentDatabaseList ddl)
        {
            // m_servers is a field, so it keeps every server name seen in earlier inserts. The
            // loop below walks only the servers in ddl. Names leave m_servers only in
            // removeSelectedServer.
            foreach (DeploymentDatabase db in ddl)
            {
                if (!m_servers.Contains(db.ServerName))
                {
                    m_servers.Add(db.ServerName);
                }
            }

            // Visits only names that ddl also uses, in m_servers order. With m_servers holding A
            // and B, and ddl holding B and C, the list becomes A, B, C and the loop visits B then
            // C.
            foreach (var server in m_servers.Where(s => ddl.Databases.Exists(d => d.ServerName.Equals(s))))
            {
                // Only tln's own server nodes are searched. An existing server node with this
                // name under tln is reused. A new one is appended under tln when none exists.
                var tlnServer = tln.Nodes.FirstOrDefault(n => (n.Tag).ToString() == server);
                // New server nodes start checked, with the server icon and the name as Tag.
                if (tlnServer == null)
                {
                    tlnServer = tlDatabases.AppendNode(new object[] { server }, tln);
                    tlnServer.StateImageIndex = 2;
                    tlnServer.Tag = server;
                    tlnServer.Checked = true;
                }
                foreach (DeploymentDatabase db in ddl.Databases)
                {
                    if (db.ServerName.Equals(server))
                    {
                        // A database is skipped when its server node already holds one with the
                        // same name. Nodes without a DeploymentDatabase Tag give null, and "==
                        // true" counts them as no match.
                        if (tlnServer.Nodes.FirstOrDefault(n => ((n.Tag as DeploymentDatabase)?.DatabaseName.Equals(db.DatabaseName)) == true) == null)
                        {
                            // Appended with the model's Checked flag and the database icon, as in
                            // appendDatabases.
                            TreeListNode tlnDatabase = tlDatabases.AppendNode(new object[] { db }, tlnServer);
                            tlnDatabase.SetValue(0, db.DatabaseName);
                            tlnDatabase.Tag = db;
                            tlnDatabase.Checked = db.Checked;
                            tlnDatabase.StateImageIndex = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Insert click
        /// </summary>
        private void insertFromList(object sender, EventArgs e)
        {
            // Menu wrapper that inserts into the focused list.
            DoInsertFromList();
            // Helper.SetScrollBar is given the tree after the insert.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Counts selected nodes whose Tag is exactly the given type, not a subtype, and stops at
        /// 2, since callers only need "none, one or more". Every selected node must have a Tag,
        /// because GetType is called on it.
        /// </summary>
        private Tuple<bool, int> IsRightSelection(Type type)
        {
            int count = 0;
            bool result = false;
            foreach (TreeListNode tln in tlDatabases.Selection)
            {
                if (tln.Tag.GetType() == type && tln.Selected == true)
                {
                    result = true;
                    // The count stops at 2, so three selected servers still report 2.
                    if (++count == 2)
                        break;
                }
            }

            // Callers take the pair apart with deconstruction: whether any match was found, and
            // the capped count.
            return Tuple.Create(result, count);
        }

        /// <summary>
        /// Open database deployment list as it is
        /// </summary>
        private void OpenDatabaseList(object sender, EventArgs e)
        {
            // In edit mode a second list cannot be opened beside the one already shown.
            if (ContextMenuIsEdit && tlDatabases.Nodes.Count > 0)
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.DbListAlreadyOpened);
                return;
            }

            // Opens a list file and rebuilds the tree.
            OpenDatabaseListOnly();
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Progress control
        /// </summary>
        private void Pf_OnProgressUpdate()
        {
            // m_progressPosition counts progress updates and is passed as the progress position. It starts at 1.
            m_progressPosition++;
            // The first update after CheckConnection sets the position to 2, since each run starts
            // it at 1.
            m_connectionChecker.ProgressUpdate.SetProgress(m_progressPosition);
        }

        /// <summary>
        /// Empties the project's selected set only; the global list set keeps its lists.
        /// </summary>
        private void RemoveAllDatabases(object sender, EventArgs e)
        {
            if (MetroMessage.Question(this, SelsaRen.Propagate.Properties.GuiStrings.RemoveItems, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Clear();
                // With no lists left, FillTree leaves the tree empty.
                FillTree();
                ScriptsForm.Instance.StatusBarInfo();
                ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            }
            else
            {
                // On No, nothing changes.
                return;
            }
            // Helper.SetScrollBar is given the tree after the lists have been removed.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Remove database from deployment list
        /// </summary>
        /// <param name="ddl">Database deployment list</param>
        /// <param name="dd">Database deployment</param>
        private void removeDatabaseFromList(DeploymentDatabaseList ddl, DeploymentDatabase dd)
        {
            // Removes the entry from the given list object. The status bar is refreshed once per
            // call, so a multi-removal refreshes it several times.
            ddl.Databases.Remove(dd);
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// Remove database from list
        /// </summary>
        private void removeDatabaseFromTreeList(object sender, EventArgs e)
        {
            // Menu wrapper for the confirmed removal of the selected databases.
            DoRemoveDatabaseFromList();
            // Helper.SetScrollBar is given the tree after the removal.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Remove databases from list if they are deleted from server
        /// </summary>
        private void RemoveDeletedDbsFromServer()
        {
            // Each server node is compared with the database names on its own server, reached
            // with the connection of its first database. A server that cannot be reached keeps
            // its databases, and the other servers are still checked.
            foreach (TreeListNode rootNode in tlDatabases.Nodes)
            {
                foreach (TreeListNode serverNode in rootNode.Nodes)
                {
                    // Server nodes whose first child is not a database are skipped.
                    if (!(serverNode.FirstNode?.Tag is SelsaRen.Propagate.Core.DeploymentDatabase first))
                    {
                        continue;
                    }

                    // The connection uses the settings of the server's first database.
                    var conn = new MsSQLConnection(first.DatabaseInfo);
                    try
                    {
                        conn.Connect();
                        // The names of the databases now on the server, used for the comparison
                        // below.
                        var databasesOnServer = conn.GetDatabasesList(true);
                        // The nodes are copied first, because missing databases are deleted
                        // from the tree inside the loop.
                        foreach (TreeListNode dbNode in serverNode.Nodes.ToList())
                        {
                            if (!(dbNode.Tag is SelsaRen.Propagate.Core.DeploymentDatabase tag))
                            {
                                continue;
                            }

                            // The names are compared with ==, which is exact and case-sensitive,
                            // so "sales" on the server does not match a database called "Sales".
                            if (!databasesOnServer.Exists(x => x == tag.DatabaseName))
                            {
                                // The tree node is deleted first; its Tag still holds the database
                                // object for the model removal.
                                tlDatabases.DeleteNode(dbNode);
                                this.removeDatabaseFromList(rootNode.Tag as DeploymentDatabaseList, dbNode.Tag as DeploymentDatabase);
                            }
                        }
                    }
                    catch
                    {

                    }
                    finally
                    {
                        // Runs after success and after a caught failure alike.
                        conn.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// Remove list selected from context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void removeDeploymentList(object sender, EventArgs e)
        {
            // Same removal as btnRemoveList, but without the selection check first and with a
            // fixed question text.
            DialogResult dr = MetroMessage.Question(this, SelsaRen.Propagate.Properties.GuiStrings.RemoveList, MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                foreach (TreeListNode tln in tlDatabases.Selection)
                {
                    //delete each database in the list
                    if (tln.Tag is DeploymentDatabase)
                    {
                        foreach (TreeListNode tlnSelectedList in tlDatabases.Selection)
                        {
                            if (tlnSelectedList.Tag is DeploymentDatabaseList)//If tag is a database list, compare values of IDs
                            {
                                // A selected database is removed from its own list only when
                                // paired with a different selected list node.
                                if (!(tln.ParentNode.ParentNode.Tag as DeploymentDatabaseList).Equals((tlnSelectedList.Tag as DeploymentDatabaseList)))//If ID differ, delete
                                {                                                                                               // else, its database from the same list which
                                    removeDatabaseFromList(tln.ParentNode.ParentNode.Tag as DeploymentDatabaseList              // is selected for deleting from the tln
                                            , tln.Tag as DeploymentDatabase);
                                }
                            }
                        }
                    }
                }

                foreach (TreeListNode tln in tlDatabases.Selection)
                {
                    if (tln.Tag is DeploymentDatabaseList)
                    {
                        // The selected lists leave the project set by name.
                        ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                            .Remove(ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                            .Find(m => m.Name.Equals((tln.Tag as DeploymentDatabaseList).Name)));
                    }
                }

                // Rebuilds the tree so it no longer shows the removed lists.
                FillTree();
                ScriptsForm.Instance.StatusBarInfo();
                ScriptsForm.Instance.Project.State = SelsaRen.Propagate.Core.Enums.ProjectState.Modified;
            }
            else if (dr == DialogResult.No)
            {
                // On No, nothing changes.
                return;
            }
            // Helper.SetScrollBar is given the tree after the removal.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Remove server
        /// </summary>
        private void RemoveServer(object sender, EventArgs e)
        {
            // The context menu runs the same server removal as the toolbar.
            removeSelectedServer();
            // Helper.SetScrollBar is given the tree after the removal.
            Helper.SetScrollBar(tlDatabases);
        }

        /// <summary>
        /// Save single list of databases
        /// </summary>
        /// <param name="ddl">Database deployment list</param>
        private void SaveSingleList(DeploymentDatabaseList ddl)
        {
            // A null list is skipped without a message.
            if (ddl == null)
            {
                return;
            }
            // A list holding any Azure interactive database is not written; an info message is
            // shown instead.
            if (ddl.Any(x => x.IsAzureInteractive))
            {
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.SaveAzureMFADatabaseList);

                return;
            }

            if (string.IsNullOrEmpty(ddl.DatabaseListPath))
            {
                // A list without a path gets its name in the export folder, with no extension.
                // "Prod" becomes "<export folder>\Prod", and SaveDatabaseList then writes
                // "Prod.axdlf".
                ddl.DatabaseListPath = $"{GuiOptions.Instance.DefaultExportLocation}\\{ddl.Name}";
            }
            // Writes the list to its path.
            SaveDatabaseList(ddl);
        }

        /// <summary>
        /// Save single database list
        /// </summary>
        /// <param name="dbl">Deployment database list</param>
        private void SaveDatabaseList(DeploymentDatabaseList dbl)
        {
            if (dbl == null)
            {
                return;
            }

            // A path that is still empty leads to Save As, which works on the focused node rather
            // than on dbl.
            if (string.IsNullOrEmpty(dbl.DatabaseListPath))
            {
                SaveDatabaseListAsOnly(this, new EventArgs());
                return;
            }

            try
            {
                // The extension is added only when ".axdlf" appears nowhere in the path. The
                // stored path itself is left as it is.
                if (dbl.DatabaseListPath.Contains(".axdlf"))
                    Helper.SaveAsXmlDocument(dbl.ParseToXml(dbl.DatabaseListPath), dbl.DatabaseListPath);
                else
                    Helper.SaveAsXmlDocument(dbl.ParseToXml(dbl.DatabaseListPath), $"{dbl.DatabaseListPath}.axdlf");
            }
            catch (Exception ex)
            {
                // A failed write shows the exception text as a warning.
                MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);

            }
        }

        /// <summary>
        /// Save all open lists
        /// </summary>
        private void SaveLists()
        {
            // Only root list nodes that have children are saved.
            foreach (TreeListNode tln in tlDatabases.Nodes)
            {
                if (tln.HasChildren)
                {
                    var dbl = tln.Tag as DeploymentDatabaseList;
                    if (dbl != null)
                    {
                        // The first list holding an Azure interactive database stops the whole
                        // run. Lists before it are already written; lists after it are not.
                        if (dbl.Any(x => x.IsAzureInteractive))
                        {
                            MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.SaveAzureMFADatabaseList);

                            return;
                        }

                        // Each list is written to its path, or to a default one when it has none.
                        SaveSingleList(dbl);
                    }
                }
            }
        }

        /// <summary>
        /// Select all nodes
        /// </summary>
        private void SelectAll(object sender, EventArgs e)
        {
            // Selects every node in the tree.
            tlDatabases.SelectAll();
        }

        /// <summary>
        /// After checking the node
        /// </summary>
        private void tlDatabases_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // A database is matched by its name and by its server, taken from the server node's
            // Tag string. The list is found through the grandparent node. No ContextMenuIsEdit
            // test is made here.
            if (e.Node.Tag is DeploymentDatabase)//if the checked node is the database, get their parent, their parent which is the database list from the list of databases 
            {                                    //and set the parameter of the checked node to false (default value is true)
                ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                    .Find(l => (l.Name.Equals(((DeploymentDatabaseList)e.Node.ParentNode.ParentNode.Tag).Name)))//Parent tln
                    .Databases.Find(d => (d.DatabaseName.Equals(((DeploymentDatabase)e.Node.Tag).DatabaseName) && d.ServerName.Equals(e.Node.ParentNode.Tag.ToString()))).Checked = e.Node.Checked;   //The db tln
            }
            // A list node passes its new check state to every database under every server in that
            // list.
            if (e.Node.Tag is DeploymentDatabaseList)//if the checked node is the database list and it has children
            {
                foreach (TreeListNode tln in e.Node.Nodes)
                {
                    // Each database's model entry is found by list name, database name and server
                    // name.
                    foreach (TreeListNode node in tln.Nodes)
                    {
                        ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                            .Find(l => (l.Name.Equals(((DeploymentDatabaseList)tln.ParentNode.Tag).Name)))//Parent tln
                            .Databases.Find(d => (d.DatabaseName.Equals(((DeploymentDatabase)node.Tag).DatabaseName) && d.ServerName.Equals(node.ParentNode.Tag.ToString()))).Checked = e.Node.Checked;
                    }
                }
            }
            // What remains is a server node; its databases take the server's new check state.
            if (!(e.Node.Tag is DeploymentDatabaseList) && !(e.Node.Tag is DeploymentDatabase))//if the checked node is the database cluster
            {
                foreach (TreeListNode node in e.Node.Nodes)
                {
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists
                        .Find(l => (l.Name.Equals(((DeploymentDatabaseList)e.Node.ParentNode.Tag).Name)))//Parent tln
                        .Databases.Find(d => (d.DatabaseName.Equals(((DeploymentDatabase)node.Tag).DatabaseName) && d.ServerName.Equals(node.ParentNode.Tag.ToString()))).Checked = e.Node.Checked;
                }
            }
            ///Update status bar
            ScriptsForm.Instance.StatusBarInfo();
        }

        /// <summary>
        /// On node changed
        /// </summary>
        private void tlDatabases_NodeChanged(object sender, DevExpress.XtraTreeList.NodeChangedEventArgs e)
        {
            // Runs only once, on the first node change after construction. The constructor shows
            // the designer's placeholder row grey and italic, with no checkboxes and single
            // selection. The first real change switches to checkboxes, multi-select and normal
            // appearance, and clears m_treeNotYetChanged so this never runs again.
            if (m_treeNotYetChanged)
            {
                tlDatabases.OptionsView.ShowCheckBoxes = true;
                tlDatabases.Appearance.Row.FontStyleDelta = FontStyle.Regular;
                m_treeNotYetChanged = false;
                tlDatabases.OptionsSelection.MultiSelect = true;
                tlDatabases.OptionsSelection.EnableAppearanceFocusedCell = true;
                tlDatabases.OptionsSelection.EnableAppearanceFocusedRow = true;
                // Reset clears the grey row colour set in the constructor, along with the row
                // appearance set above.
                tlDatabases.Appearance.Row.Reset();
            }
        }

        /// <summary>
        /// Mouse up event
        /// </summary>
        private void tlDatabases_MouseUp(object sender, MouseEventArgs e)
        {
            // The cast is used only to clear the selection when the click lands outside a row.
            TreeList tl = sender as TreeList;
            // Only the right button opens a menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The designer turns on SelectNodesOnRightClick, so the clicked row is part of the
                // selection that InitializeMenu reads.
                if (tlDatabases.CalcHitInfo(e.Location).InRow)
                {
                    InitializeMenu(e.Location);
                    return;
                }
                else
                {
                    if (tl != null)
                    {
                        // Clicking outside any row clears the selection before the empty-area menu
                        // opens.
                        tl.Selection.UnselectAll();
                    }

                    // Offers only the new-list and open-list entries.
                    DrawEmptyMenu(e.Location);
                }
            }
        }

        #endregion
    }
}
