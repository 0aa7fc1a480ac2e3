/*
 * Shows deployment database lists in a checkable DevExpress tree and lets the user build, open,
 * edit, insert into, save and prune them. Each node's Tag holds its model: a
 * DeploymentDatabaseList for a list node, the server name string for a server node, and a
 * DeploymentDatabase for a database node. The check handler copies check state back into those
 * objects. Toolbar buttons and context menus call the same handlers, which show dialogs, change
 * the tree, and push lists and servers into ScriptsForm.Instance.Project and GuiOptions.Instance.
 * The Servers, Databases and DatabaseLists node lists are caches that the removal handlers rebuild
 * by tree level just before use, and UpdateTagForTreeList copies the tree back into each list
 * before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.UI.Controls.Dialogs;
using SelsaRen.Propagate.UI.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using Helper = SelsaRen.Propagate.Core.Helper;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.Properties;

namespace SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace
{
	public partial class DatabaseEditListDx : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Flat list used by the List property, DatabaseCount, addToTreeList and the removeDatabase
		/// overloads; it is separate from the list objects held in the Tags of list nodes.
		/// </summary>
		private DeploymentDatabaseList list = new DeploymentDatabaseList();
		/// <summary>
		/// Default extension for the open dialog; the same pattern appears in AXDLF_FILES, which is
		/// the filter for the open, insert and save dialogs.
		/// </summary>
		private const string AXDLF_EXT = ".axdlf";
		private const string AXDLF_FILES = "Database list file (*.axdlf)|*.axdlf";
		private const string DATABASE_NAME = "DatabaseName";
		BarManager m_barManager = new BarManager();
		private string m_listPath = string.Empty;
		/// <summary>
		/// Tree level that GetTargetNodes collects. The Update methods set it just before each
		/// call, so any other code that sets it must do the same.
		/// </summary>
		private int nodeLevel = 0;
		/// <summary>
		/// Server names this control has seen. populateTreeList makes one root node per entry in
		/// this order, and removeDatabase and removeServer take names out again.
		/// </summary>
		List<string> servers = new List<string>();

		/// <summary>
		/// npw chooses the toolbar layout through SetupBarIcons and is kept as NewDatabaseWizard,
		/// which decides the context menus and whether an empty tree gets a list on Add.
		/// </summary>
		public DatabaseEditListDx(bool npw = false)
		{
			InitializeComponent();
			SetIcons();
			SetupBarIcons(npw);

			var ic = new DevExpress.Utils.ImageCollection();

			// The images are added in a fixed order, so index 0 is the server, 1 the database and
			// 2 the list; every StateImageIndex set in this class depends on that order.
			ic.Clear();
			Bitmap bitmapServers = IconsExtensions.Small(Icons.Server);
			// The collection's image size is taken from the server bitmap, and the other two small
			// icons are drawn at that size.
			ic.ImageSize = new Size(bitmapServers.Width, bitmapServers.Height);

			ic.AddImage(bitmapServers, "Server");

			ic.AddImage(IconsExtensions.Small(Icons.Database), "Database");

			ic.AddImage(IconsExtensions.Small(Icons.AddDatabaseList), "ListDatabase");
			tlDeploymentDatabases.StateImageList = ic;

			SkinManager.EnableFormSkins();
			// The node caches are created here, after InitializeComponent, because FillTree and
			// the handlers add to them without checking for null.
			Servers = new List<TreeListNode>();
			Databases = new List<TreeListNode>();
			DatabaseLists = new List<TreeListNode>();
			NewDatabaseWizard = npw;
		}

		private void DatabaseEditListDx_Load(object sender, EventArgs e)
		{

		}

		#region Properties
		/// <summary>
		/// Counts only the flat list, not databases under list nodes added through FillTree, open
		/// or new.
		/// </summary>
		public int DatabaseCount
		{
			get { return list.Count; }
		}
		public List<TreeListNode> DatabaseLists { get; set; }

		public List<TreeListNode> Databases { get; set; }

		public DevExpress.XtraTreeList.TreeList DatabaseTreeList 
		{
			get { return tlDeploymentDatabases; }
		}

		/// <summary>
		/// Assigning a list replaces the whole tree, because populateTreeList clears every node
		/// first. A null value is stored, and the tree is left as it was.
		/// </summary>
		public DeploymentDatabaseList List 
		{
			get { return list; }
			set 
			{ 
				list = value; 
				populateTreeList(); 
			}
		}

		public bool NewDatabaseWizard { get; set; }

		public List<TreeListNode> Servers { get; set; }
		#endregion

		#region Public methods 
		/// <summary>
		/// Wraps the connection in a new checked DeploymentDatabase, adds it to the flat list,
		/// makes sure a server node exists for it, and hangs a database node under that server.
		/// </summary>
		public void addToTreeList(MsSQLConnectionInfo dbInfo)
		{
			TreeListNode rootEntry = null;
			DeploymentDatabase dd = new DeploymentDatabase();
			dd.Checked = true;
			dd.DatabaseInfo.CopyFrom(dbInfo);
			list.Add(dd);
			tlDeploymentDatabases.BeginUpdate();
			// In an empty tree a root server node is made first, so the lookup below finds it and
			// does not add a second node for the same server.
			if (tlDeploymentDatabases.Nodes.Count.Equals(0))
			{
				TreeListNode newRoot = tlDeploymentDatabases.AppendNode(new object[] { dd.ServerName }, rootEntry);
				newRoot.StateImageIndex = 0;
				newRoot.Tag = dd.ServerName;
				newRoot.Checked = true;
			}
			// Lookup is by the single column's value, which for a server node is the server name.
			if (tlDeploymentDatabases.FindNodeByFieldValue(tlServers.FieldName, dd.ServerName) == null)
			{
				TreeListNode hostEntry = tlDeploymentDatabases.AppendNode(new object[] { dd.ServerName }, rootEntry);
				hostEntry.StateImageIndex = 0;
				hostEntry.Tag = dd.ServerName;
				hostEntry.Checked = true;
			}
			// The server is added to the options only the first time this control sees it, also
			// when its node is the root node made above.
			if (!servers.Contains(dd.ServerName))
			{
				servers.Add(dd.ServerName);
				GuiOptions.Instance.ServerList.Servers.Add(dbInfo);
			}

			// The parent is found by server name again. The node is created with the object and
			// then shown by DatabaseName, while Tag keeps the object for the check handler and
			// removal.
			TreeListNode tln = tlDeploymentDatabases.AppendNode(new object[] { dd }, tlDeploymentDatabases.FindNodeByFieldValue(tlServers.FieldName, dd.ServerName));
			tln.Checked = true;
			tln.StateImageIndex = 1;
			tln.SetValue(0, dd.DatabaseName);
			tln.Tag = dd;

			// Closes the BeginUpdate above, so the tree is redrawn once for all the nodes appended
			// in this call.
			tlDeploymentDatabases.EndUpdate();
			tlDeploymentDatabases.ExpandAll();

			ScriptsForm.Instance.StatusBarInfo();
		}

		/// <summary>
		/// Raised only from populateTreeList, through OnChangeData, after the server list has been
		/// merged and before the nodes are rebuilt.
		/// </summary>
		public event EventHandler ChangeData;

		/// <summary>
		/// Acts only on database nodes. Other nodes and null are ignored, and the server node stays
		/// even if this was its last database.
		/// </summary>
		public void removeDatabase(TreeListNode tln)
		{
			if (tln != null && tln.Tag is DeploymentDatabase)
			{
				list.Databases.Remove(tln.Tag as DeploymentDatabase);
				tlDeploymentDatabases.DeleteNode(tln);
				tlDeploymentDatabases.Refresh();
				ScriptsForm.Instance.StatusBarInfo();
			}
		}

		/// <summary>
		/// Deletes checked database nodes under each root, then each checked root itself. Nothing
		/// happens unless some node is focused.
		/// </summary>
		public void removeDatabase()
		{
			List<TreeListNode> tlnDD = new List<TreeListNode>();
			List<TreeListNode> tlnDDL = new List<TreeListNode>();
			if (tlDeploymentDatabases.FocusedNode != null)
			{

				// Roots are copied first, because DeleteNode inside the loop would change the
				// collection being enumerated.
				foreach (TreeListNode tln in tlDeploymentDatabases.Nodes)
				{
					tlnDD.Add(tln);

				}

				foreach (TreeListNode tln in tlnDD)
				{
					if (tln.Nodes.Count > 0)
					{
						// tlnDDL holds only this root's children, so each is visited once.
						tlnDDL.Clear();
						// Children are copied for the same reason before any of them is deleted.
						foreach (TreeListNode tlndd in tln.Nodes)
						{
							tlnDDL.Add(tlndd);
						}
						foreach (TreeListNode tlnddl in tlnDDL)
						{
							if (tlnddl.Checked)
							{
								list.Databases.Remove(tlnddl.Tag as DeploymentDatabase);
								tlDeploymentDatabases.DeleteNode(tlnddl);
								tlDeploymentDatabases.Refresh();
								ScriptsForm.Instance.StatusBarInfo();
							}

						}
					}
					// A checked root is deleted after its children. With recursive checking on in
					// the designer, checking a root normally checks its children too.
					if (tln.Checked)
					{
						list.Databases.Remove(tln.Tag as DeploymentDatabase);
						tlDeploymentDatabases.DeleteNode(tln);
						tlDeploymentDatabases.Refresh();
						ScriptsForm.Instance.StatusBarInfo();
					}
					// The deleted root's Checked and Tag are still read here. A root whose Tag is
					// a known server name also leaves the name list and the options server list.
					if (tln.Checked && (tln.Tag is string && servers.Contains(tln.Tag as string)))
					{
						servers.Remove(tln.Tag as string);
						GuiOptions.Instance.ServerList.RemoveServer(tln.Tag as string);
					}
				}
			}
		}

		/// <summary>
		/// Changes only the flat list; the tree is left as it is. removeServer calls it for each
		/// database before deleting the server node.
		/// </summary>
		public void removeDatabase(DeploymentDatabase dd)
		{
			list.Databases.Remove(dd);
		}

		/// <summary>
		/// Copies the tree back into the list objects first, so removals and added databases are in
		/// the set. Only root nodes whose Tag is a list are returned, and server roots are skipped.
		/// </summary>
		public DeploymentDatabaseListSet SaveDatabaseLists()
		{
			UpdateTagForTreeList();
			DeploymentDatabaseListSet lists = new DeploymentDatabaseListSet();
			foreach (TreeListNode tln in tlDeploymentDatabases.Nodes)
			{
				if ((tln.Tag as DeploymentDatabaseList) != null)
				{
					lists.Add(tln.Tag as DeploymentDatabaseList);
				}
			}

			return lists;
		}

		/// <summary>
		/// Every entry in Databases must carry a DeploymentDatabase, because dd is used without a
		/// null check. Repeated connections are skipped through the type's Equals, as used by
		/// Contains.
		/// </summary>
		public List<MsSQLConnectionInfo> SaveServerList()
		{
			List<MsSQLConnectionInfo> servers = new List<MsSQLConnectionInfo>();
			foreach (TreeListNode tln in Databases)
			{
				DeploymentDatabase dd = tln.Tag as DeploymentDatabase;
				if (!servers.Contains(dd.DatabaseInfo))
				{
					servers.Add(dd.DatabaseInfo);
				}
			}

			return servers;
		}
		#endregion

		protected override void OnLoad(EventArgs e)
        {
			base.OnLoad(e);
        }

		#region Methods
		/// <summary>
		/// The tree is cleared in every case, but lists are rebuilt only when the project's
		/// selected set has at least one list. The parameter, not the project set, supplies the
		/// lists. DatabaseLists is appended to and not cleared here.
		/// </summary>
		internal void FillTree(List<DeploymentDatabaseList> list)
		{
			tlDeploymentDatabases.Nodes.Clear();
			if (ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Count != 0)
			{
				foreach (DeploymentDatabaseList dd in list)
				{
					TreeListNode rootEntry = null;
					// Each list becomes a root node with the list image (2), checked, and labelled
					// with its name.
					TreeListNode rootTreeNode = tlDeploymentDatabases.AppendNode(new object[] { dd }, rootEntry);
					rootTreeNode.Tag = dd;
					rootTreeNode.Checked = true;
					rootTreeNode.StateImageIndex = 2;
					rootTreeNode.SetValue(0, dd.Name);
					
					appendDatabases(tlDeploymentDatabases, rootTreeNode, dd);
					DatabaseLists.Add(rootTreeNode);
				}
			}
			
			tlDeploymentDatabases.ExpandAll();
			ScriptsForm.Instance.StatusBarInfo();
		}

		/// <summary>
		/// Adds one server node under tln for each distinct server in ddl, in first-seen order, and
		/// puts that server's databases under it. For example, A on S1, B on S2 and C on S1 give S1
		/// with A and C, and S2 with B.
		/// </summary>
		private void appendDatabases(TreeList destinationTree, TreeListNode tln, DeploymentDatabaseList ddl)
		{
			List<string> tempServers = new List<string>();
			foreach (DeploymentDatabase d in ddl)
			{
				if (!tempServers.Contains(d.ServerName))
				{
					tempServers.Add(d.ServerName);
				}
			}

			foreach (var server in tempServers)
			{
				var serverNode = destinationTree.FindNode(n => n.Tag.ToString() == server);

				// A new server node is appended each time, so calling this twice for the same list
				// node duplicates servers unless its children were cleared first, as btnEdit_Click
				// does.
				serverNode = destinationTree.AppendNode(new object[] { server }, tln);
				serverNode.StateImageIndex = 0;
				serverNode.Tag = server;
				serverNode.Checked = true;
				Servers.Add(serverNode);

				foreach (DeploymentDatabase dd in ddl.Databases)
				{
					if (dd.ServerName.Equals(server))
					{
						TreeListNode child = destinationTree.AppendNode(new object[] { dd }, serverNode);
						child.SetValue(0, dd.DatabaseName);
						child.Tag = dd;
						// The node's check box starts from the model's Checked, so unchecked
						// databases in a saved list load unchecked.
						child.Checked = dd.Checked;
						child.StateImageIndex = 1;
						Databases.Add(child);
					}
				}
			}
		}

		/// <summary>
		/// Adds databases from a dialog to the single selected list node. In normal mode, an empty
		/// tree first gets a fresh list through InitRootList, which calls this handler again with
		/// that list selected.
		/// </summary>
		private void btnAddDatabase_ItemClick(object sender, EventArgs e)
		{
			if (!NewDatabaseWizard && tlDeploymentDatabases.Nodes.Count == 0)
			{
				InitRootList();
				return;
			}
			// Exactly one node must be selected and it must be a list. The code then works on
			// FocusedNode, which is expected to be that same node.
			if (tlDeploymentDatabases.Selection.Count == 1 && tlDeploymentDatabases.Selection[0].Tag is DeploymentDatabaseList)
			{
				using (AddDatabaseFormDx adf = new AddDatabaseFormDx())
				{
					TreeListNode parentDbList = tlDeploymentDatabases.FocusedNode;
					var nodeTag = tlDeploymentDatabases.FocusedNode.Tag;

					List<MsSQLConnectionInfo> servers = new List<MsSQLConnectionInfo>();
					foreach (TreeListNode tln in parentDbList.Nodes)
					{
						// The first database under each server node supplies that server's
						// connection for the dialog, so each server node here needs at least one
						// database.
						servers.Add((tln.FirstNode.Tag as DeploymentDatabase).DatabaseInfo);
					}

					// Fills existingDatabaseKeys with database-plus-server keys for the list, so that
					// databases already present are skipped when the dialog returns.
					GetDatabaseList(parentDbList);

					adf.AddListServers(servers);

					//Add Databases to the selected node
					
					if (adf.ShowDialog(this) == DialogResult.OK)
					{
						foreach (var db in adf.DatabasesList)
						{
							// Keys join database and server name; for example Sales on SQL01 gives
							// "SalesSQL01". Keys are not updated inside this loop, so repeats
							// within the dialog's own result are all appended.
							if (!(existingDatabaseKeys.Exists(d => d == db.DatabaseName + db.ServerName)))
							{
								// GetServerNode reuses the matching server node or creates one.
								// The new database goes only into the tree; the list object gets
								// it when UpdateTagForTreeList runs, as before saving.
								TreeListNode child = tlDeploymentDatabases.AppendNode(new object[] { db }, GetServerNode(parentDbList, db));
								child.SetValue(0, db.DatabaseName);
								child.Tag = db;
								child.Checked = db.Checked;
								child.StateImageIndex = 1;
							}
						}
					}
					tlDeploymentDatabases.ExpandAll();
				}
			}
			else MetroMessage.Info(this, GuiStrings.DBListNotSelectedAdd);
		}

		private void btnCheckAll_Click(object sender, EventArgs e)
		{
			tlDeploymentDatabases.CheckAll();
		}

		/// <summary>
		/// With cell selection and one column, each selected node gives one cell, so each selected
		/// node is checked once.
		/// </summary>
		private void btnCheckSelected_Click(object sender, EventArgs e)
		{
			foreach (TreeListCell tlc in tlDeploymentDatabases.GetSelectedCells())
			{
				tlc.Node.Checked = true;
			}
		}

		private void btnCollapseAll_Click(object sender, EventArgs e)
		{
			tlDeploymentDatabases.CollapseAll();
		}

		/// <summary>
		/// Edits the single selected list in a modal dialog. On OK, its nodes are rebuilt from the
		/// same list object, and the project is marked modified.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (tlDeploymentDatabases.Selection.Count == 1 && tlDeploymentDatabases.Selection[0].Tag is DeploymentDatabaseList)
			{
				DeploymentDatabaseList selectedList = tlDeploymentDatabases.FocusedNode.Tag as DeploymentDatabaseList;
				EditListForm eListForm = new EditListForm(selectedList, false);
				// The project's selected list is set before the dialog opens, whether or not the
				// user confirms.
				ScriptsForm.Instance.Project.SelectedDatabaseList = selectedList;
				eListForm.Text = GuiStrings.EditDatabaseList;
				tlDeploymentDatabases.BeginUpdate();
				if (eListForm.ShowDialog() == DialogResult.OK)
				{
					// FindNode by the focused node's Id returns the focused node itself, so this
					// removes all its server and database children before they are rebuilt.
					tlDeploymentDatabases.FindNode(n => n.Id.Equals(tlDeploymentDatabases.FocusedNode.Id)).Nodes.Clear();
					tlDeploymentDatabases.FocusedNode.SetValue(0, eListForm.EditingDatabaseList.Name);
					ScriptsForm.Instance.Project.State = ProjectState.Modified;
					// Children are rebuilt from selectedList, while the label comes from
					// EditingDatabaseList. Only changes the dialog makes to the list object it was
					// given appear in the tree.
					appendDatabases(tlDeploymentDatabases, tlDeploymentDatabases.FocusedNode, selectedList);
				}
				eListForm.Dispose();
				ScriptsForm.Instance.StatusBarInfo();
				// EndUpdate pairs with the BeginUpdate made before the dialog, whatever the dialog
				// result.
				tlDeploymentDatabases.EndUpdate();
				tlDeploymentDatabases.Refresh();
			}
			else MetroMessage.Info(this, GuiStrings.DBListNotSelectedEdit);
		}

		private void btnExpandAll_Click(object sender, EventArgs e)
		{
			tlDeploymentDatabases.ExpandAll();
		}

		/// <summary>
		/// Merges a list file into the selected list. The model skips databases it already has
		/// through IsDatabaseExists, and InsertDatabases skips nodes already under the same server.
		/// </summary>
		private void btnInsert_Click(object sender, EventArgs e)
		{
			if (tlDeploymentDatabases.Selection.Count == 1 && tlDeploymentDatabases.Selection[0].Tag is DeploymentDatabaseList)
			{
				using (axOpenFileDialog axOpenFileDialog = new axOpenFileDialog())
				{
					DeploymentDatabaseList temp = new DeploymentDatabaseList();
					DeploymentDatabaseList baseList = tlDeploymentDatabases.FocusedNode.Tag as DeploymentDatabaseList;
					axOpenFileDialog.Filter = AXDLF_FILES;
					axOpenFileDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
					if (axOpenFileDialog.ShowDialog(this) == DialogResult.OK)
					{
						// Unlike btnOpen_Click, the file is read with the encoding set in the
						// options.
						temp.LoadFromXml(File.ReadAllText(axOpenFileDialog.FileName, System.Text.Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding)));
						foreach (DeploymentDatabase item in temp.Databases)
						{
							if (!(baseList.IsDatabaseExists(item)))
							{
								baseList.Add(item);
							}
						}
						// The whole loaded list is passed on, not only the databases added to
						// baseList; InsertDatabases does its own check for duplicates.
						InsertDatabases(tlDeploymentDatabases.FocusedNode, temp);
						tlDeploymentDatabases.ExpandAll();
					}
				}
			}
			else MetroMessage.Info(this, GuiStrings.DBListNotSelectedInsert);
		}

		

		/// <summary>
		/// Creates a list through a dialog owned by the main form. On OK it adds a root node and
		/// registers the list in both the project set and the options set.
		/// </summary>
		private void BtnNewDatabaseList_ItemClick(object sender, EventArgs e)
		{
			TreeListNode listNode = null, rootNode = null;
			DatabaseDeploymentListFormDx ddlf = new DatabaseDeploymentListFormDx();
			if (ddlf.ShowDialog(ScriptsForm.Instance) == DialogResult.OK)
			{
				listNode = tlDeploymentDatabases.AppendNode(new object[] { ddlf.List }, rootNode);
				listNode.SetValue(0, ddlf.List.Name);
				listNode.Checked = true;
				listNode.StateImageIndex = 2;
				listNode.Tag = ddlf.List;
				DatabaseLists.Add(listNode);
				ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Add(ddlf.List);
				GuiOptions.Instance.DeploymentDatabaseListSet.Lists.Add(ddlf.List);
				try
				{
					// The servers of the new list are added.
					foreach (DeploymentDatabase dd in ddlf.List.Databases)
					{
						// The try wraps the whole loop, so one failing AddServer skips the servers
						// after it, and the list itself is still added.
						GuiOptions.Instance.ServerList.AddServer(dd.DatabaseInfo);
					}
				}
				catch { }
				appendDatabases(tlDeploymentDatabases, listNode, ddlf.List);
				tlDeploymentDatabases.ExpandAll();
				ScriptsForm.Instance.Project.State = ProjectState.Modified;
			}
			ddlf.Dispose();
		}

		/// <summary>
		/// Opens a list file as a new root node. A list with no stored name takes the file name,
		/// and a name already shown by a list node is refused.
		/// </summary>
		private void btnOpen_Click(object sender, EventArgs e)
		{
			using (axOpenFileDialog axOpenFileDialog = new axOpenFileDialog())
			{
				axOpenFileDialog.DefaultExt = AXDLF_EXT;
				axOpenFileDialog.Filter = AXDLF_FILES;
				axOpenFileDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
				if (axOpenFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					TreeListNode rootTreeNode;
					var temp = new DeploymentDatabaseList();
					var xmlContent = File.ReadAllText(axOpenFileDialog.FileName);
					temp.LoadFromXml(xmlContent);
					if (string.IsNullOrEmpty(temp.Name))
					{
						temp.Name = Path.GetFileNameWithoutExtension(axOpenFileDialog.FileName);
					}
					// Compares display texts. For example, opening Prod.axdlf with no stored name,
					// while a list labelled Prod is shown, gives the message and adds nothing.
					if (tlDeploymentDatabases.AllNodesCount > 0 && DatabaseLists.Find(t => t.GetDisplayText(0).Equals(temp.Name)) != null)
					{
						MetroMessage.Info(this, GuiStrings.DbListAlreadyOpened);
						return;
					}
					// The list is registered in the project and options sets before its node is
					// built, in the same way as a new list.
					ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Add(temp);
					GuiOptions.Instance.DeploymentDatabaseListSet.Lists.Add(temp);
					TreeListNode rootEntry = null;
					rootTreeNode = tlDeploymentDatabases.AppendNode(new object[] { temp }, rootEntry);
					rootTreeNode.Tag = temp;
					rootTreeNode.Checked = true;
					rootTreeNode.StateImageIndex = 2;
					rootTreeNode.SetValue(0, temp.Name);
					appendDatabases(tlDeploymentDatabases, rootTreeNode, temp);
					DatabaseLists.Add(rootTreeNode);
					try
					{
						// The servers of the list just opened are added.
						foreach (DeploymentDatabase dd in temp.Databases)
						{
							GuiOptions.Instance.ServerList.AddServer(dd.DatabaseInfo);
						}
					}
					catch { }
					ScriptsForm.Instance.StatusBarInfo();
					tlDeploymentDatabases.ExpandAll();
				}
			}
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			RemoveDeletedDbsFromServer();
		}

		/// <summary>
		/// Rebuilds the database cache by level, then counts selected entries only to choose
		/// singular or plural before asking.
		/// </summary>
		private void btnRemoveDatabase_ItemClick(object sender, EventArgs e)
		{
			UpdateDatabases();
			var tuple = IsRightSelection(Databases);
			bool anySelected = tuple.Item1;
			int selectedNodesCount = tuple.Item2;
			if (anySelected)
			{
				DialogResult dr = MetroMessage.Question(this, GetMetroMessage(GuiStrings.RemoveDatabaseConfirmation, selectedNodesCount),
					MessageBoxButtons.YesNo);
				if (dr == DialogResult.Yes)
				{
					// Only tree nodes are removed here; the list objects lose these databases when
					// UpdateTagForTreeList copies the tree back.
					removeSelectedNode(Databases);
				}
			}
			else MetroMessage.Info(this, GuiStrings.DBNotSelectedRemove);
		}

		
		/// <summary>
		/// Same flow as database removal, run on the list-level cache; removing a list node takes
		/// its servers and databases with it.
		/// </summary>
		private void btnRemoveDatabaseList_ItemClick(object sender, EventArgs e)
		{
			UpdateDatabaseLists();
			var tuple = IsRightSelection(DatabaseLists);
			bool anySelected = tuple.Item1;
			int selectedNodesCount = tuple.Item2;

			if (anySelected)
			{
				DialogResult dr = MetroMessage.Question(this, GetMetroMessage(GuiStrings.RemoveDatabaseListConfirmation, selectedNodesCount),
					MessageBoxButtons.YesNo);
				if (dr == DialogResult.Yes)
				{
					removeSelectedNode(DatabaseLists);
				}
			}
			else MetroMessage.Info(this, GuiStrings.DBListNotSelectedRemove);
		}

		


		/// <summary>
		/// Same flow on the server-level cache; RemoveParent then also removes a list left with no
		/// servers.
		/// </summary>
		private void btnRemoveServer_ItemClick(object sender, EventArgs e)
		{
			UpdateServers();
			var tuple = IsRightSelection(Servers);
			bool anySelected = tuple.Item1;
			int selectedNodesCount = tuple.Item2;
			if (anySelected)
			{
				DialogResult dr = MetroMessage.Question(this, GetMetroMessage(GuiStrings.RemoveServerConfirmation, selectedNodesCount),
					MessageBoxButtons.YesNo);
				if (dr == DialogResult.Yes)
				{
					removeSelectedNode(Servers);
				}
			}
			else MetroMessage.Info(this, GuiStrings.ServerNotSelected);
		}

		

		/// <summary>
		/// Saves the single selected list to a file. Lists containing an Azure interactive database
		/// are refused before the dialog opens.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (tlDeploymentDatabases.Selection.Count == 1
				&& tlDeploymentDatabases.Selection[0].Tag is DeploymentDatabaseList)
			{
				DeploymentDatabaseList list = tlDeploymentDatabases.Selection[0].Tag as DeploymentDatabaseList;
				if (list != null)
				{
					if (list.Any(x => x.IsAzureInteractive))
					{
						MetroMessage.Info(this, GuiStrings.SaveAzureMFADatabaseList);
						return;
					}

					using (axSaveFileDialog sfd = new axSaveFileDialog())
					{
						sfd.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
						sfd.Filter = AXDLF_FILES;
						string dbListTemplate = GuiOptions.Instance.DatabaseListTemplate;
						try
						{
							// The list name is offered as the file name; any exception from
							// GetFileName is ignored and the dialog opens without a name.
							sfd.FileName = System.IO.Path.GetFileName(list.Name);
						}
						catch
						{

						}

						if (sfd.ShowDialog() == DialogResult.OK)
						{
							// The list takes the chosen path and, as its new name, the file name
							// without its extension.
							list.DatabaseListPath = sfd.FileName;
							list.Name = Path.GetFileNameWithoutExtension(sfd.FileName);
							try
							{
								// Syncs every list from the tree before writing, so the file has
								// the databases now shown under the node.
								UpdateTagForTreeList();
								Helper.SaveXmlDocument(list.ParseToXml(sfd.FileName), sfd.FileName);
								// The focused node is relabelled, so it is expected to be the
								// selected list node.
								tlDeploymentDatabases.FocusedNode.SetValue(0, Path.GetFileNameWithoutExtension(sfd.FileName));
							}
							catch (Exception ex)
							{
								MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
							}
						}
					}
				}
			}
			else MetroMessage.Info(this, GuiStrings.DBListNotSelectedSave);
		}

		private void btnUncheckAll_Click(object sender, EventArgs e)
		{
			tlDeploymentDatabases.UncheckAll();
		}

		private void btnUncheckSelected_Click(object sender, EventArgs e)
		{
			foreach (TreeListCell tlc in tlDeploymentDatabases.GetSelectedCells())
			{
				tlc.Node.Checked = false;
			}
		}

		/// <summary>
		/// Clears only the three node caches; the flat list, the server names and the project and
		/// options sets are left as they are.
		/// </summary>
		private void ClearAllLists()
		{
			Databases.Clear();
			Servers.Clear();
			DatabaseLists.Clear();
		}

		/// <summary>
		/// The template's %date% is replaced with yyyyMMdd and %time% with HH-mm-ss. For example,
		/// "List_%date%" on 5 March 2024 gives "List_20240305". If the template is null, the
		/// replacements fail silently and the list name stays null.
		/// </summary>
		private TreeListNode CreateEmptyDatabaseList()
		{
			string name = GuiOptions.Instance.DatabaseListTemplate;
			try
			{
				name = name.Replace("%date%", System.DateTime.Today.ToString("yyyyMMdd"));
				name = name.Replace("%time%", System.DateTime.Now.ToString("HH-mm-ss"));
			}
			catch
			{
			}
			DeploymentDatabaseList newList = new DeploymentDatabaseList();
			newList.Name = name;
			TreeListNode rootEntry = null;
			// The list is added as a root node and to DatabaseLists only; it is not added to the
			// project or options list sets here.
			TreeListNode rootTreeNode = tlDeploymentDatabases.AppendNode(new object[] { newList }, rootEntry);
			rootTreeNode.Tag = newList;
			rootTreeNode.Checked = true;
			rootTreeNode.StateImageIndex = 2;
			rootTreeNode.SetValue(0, newList.Name);
			DatabaseLists.Add(rootTreeNode);

			return rootTreeNode;
		}

		/// <summary>
		/// Shown only in wizard mode. It offers New first, then Open, and uses the same handlers as
		/// the toolbar.
		/// </summary>
		private void DrawEmptyMenu(Point p)
		{
			if (NewDatabaseWizard)
			{
				Image image;
				TreeListMenu dxMenu = new TreeListMenu(tlDeploymentDatabases);

				DXMenuItem openDxMenu = new DXMenuItem(GuiStrings.OpenDbList, btnOpen_Click);
				image = IconsExtensions.Small(Icons.DocumentOpen, overlay: Overlays.Folder, dock: OverlayDock.BottomLeft);
				openDxMenu.Image = image;
				
				DXMenuItem newDxMenu = new DXMenuItem(GuiStrings.NewDbList, BtnNewDatabaseList_ItemClick);
				image = IconsExtensions.Small(Icons.AddDatabaseList, overlay: Overlays.PlusIn7, dock: OverlayDock.TopLeft);
				newDxMenu.Image = image;
				dxMenu.Items.Add(newDxMenu);
				dxMenu.Items.Add(openDxMenu);
				dxMenu.Show(p);
			}
		}

		/// <summary>
		/// Collects every database node under the list's server nodes into the static checkedNodes
		/// and the instance existingDatabaseKeys. Both are cleared first.
		/// </summary>
		private void GetDatabaseList(TreeListNode n)
		{
			checkedNodes.Clear();
			existingDatabaseKeys.Clear();
			foreach (TreeListNode rootn in n.Nodes)
			{
				foreach (TreeListNode serverChild in rootn.Nodes)
				{
					checkedNodes.Add(serverChild);
					DeploymentDatabase td = serverChild.Tag as DeploymentDatabase;
					existingDatabaseKeys.Add(td.DatabaseName + td.ServerName);
				}
			}

		}

		/// <summary>
		/// Returns the smallest tree level among selected cells; for example, cells on levels 2 and
		/// 1 give 1. With no selection it returns 100, so callers check the selection count first.
		/// </summary>
		private int GetLowerLevel()
		{
			int lowerlevel = 100;

			foreach (TreeListCell tlc in tlDeploymentDatabases.GetSelectedCells())
			{
				if (tlc.Node.Level < lowerlevel)
				{
					lowerlevel = tlc.Node.Level;
				}
			}
			return lowerlevel;
		}

		/// <summary>
		/// If number of selected nodes are > 1 then add s
		/// </summary>
		/// <param name="s">String that needs ending changed </param>
		/// <param name="n">Number of nodes</param>
		/// <returns></returns>
		private string GetMetroMessage(string s, int n)
		{
			if (n > 1)
			{
				if (s[s.Length - 1] == '?')
				{
					s = s.Insert(s.Length - 1, "s");
				}
				else s += "s";
			}
			return s;
		}

		/// <summary>
		/// Matches a server node by the ServerName of its first database, so each server node under
		/// dbList must have one. A missing server is created under FocusedNode, which callers pass
		/// as dbList.
		/// </summary>
		private TreeListNode GetServerNode(TreeListNode dbList, DeploymentDatabase db)
		{
			foreach (TreeListNode server in dbList.Nodes)
			{
				if ((server.FirstNode.Tag as DeploymentDatabase).ServerName == db.ServerName)
				{
					return server;
				}
			}
			TreeListNode res = tlDeploymentDatabases.AppendNode(new object[] { db.ServerName }, tlDeploymentDatabases.FocusedNode);
			res.StateImageIndex = 0;
			res.Tag = db.ServerName;
			res.Checked = true;
			Servers.Add(res);

			return res;
		}

		/// <summary>
		/// Replaces the contents of target with every node, from anywhere in the tree, whose level
		/// equals nodeLevel.
		/// </summary>
		private void GetTargetNodes(List<TreeListNode> target)
		{
			target.Clear();
			foreach (TreeListNode tln in tlDeploymentDatabases.GetNodeList())
			{
				if (tln.Level == nodeLevel)
				{
					target.Add(tln);
				}
			}
		}

		/// <summary>
		/// Builds all menu items on each right click, then shows a set chosen by the lowest
		/// selected level and by wizard mode. With nothing selected, only expand and collapse are
		/// offered.
		/// </summary>
		private void InitializeMenu(Point e)
		{
			Image image;
			TreeListMenu dxMenu = new TreeListMenu(tlDeploymentDatabases);

			DXMenuItem editDBList = new DXMenuItem(GuiStrings.EditSelectedDbList, btnEdit_Click);
			image = IconsExtensions.Small(Icons.AddDatabaseList, overlay: Overlays.Pencil2, dock: OverlayDock.BottomRight);
			editDBList.Image = image;

			DXMenuItem insertNewMenu = new DXMenuItem(GuiStrings.InsertDbsFromList, btnInsert_Click);
			image = IconsExtensions.Small(Icons.Database, overlay: Overlays.AppendToStack, dock: OverlayDock.TopLeft);
			insertNewMenu.Image = image;
			insertNewMenu.BeginGroup = true;

			DXMenuItem removeDBList = new DXMenuItem(GuiStrings.RemoveSelectedDbList, btnRemoveDatabaseList_ItemClick);
			image = IconsExtensions.Small(Icons.AddDatabaseList, overlay: Overlays.Delete, dock: OverlayDock.TopLeft);
			removeDBList.Image = image;

			DXMenuItem saveDBList = new DXMenuItem(GuiStrings.SaveSelectedDbList, btnSave_Click);
			image = IconsExtensions.Small(Icons.AddDatabaseList, overlay: Overlays.Save, dock: OverlayDock.TopLeft);
			saveDBList.Image = image;

			string dbString = GuiStrings.RemoveSelectedDb;
			// Appends "s" to the caption when more than one node is selected.
			if (tlDeploymentDatabases.Selection.Count > 1) dbString += "s";
			DXMenuItem removeDBItem = new DXMenuItem(dbString, btnRemoveDatabase_ItemClick);
			image = IconsExtensions.Small(Icons.Database, overlay: Overlays.Delete, dock: OverlayDock.TopLeft);
			removeDBItem.Image = image;

			DXMenuItem removeAll = new DXMenuItem(GuiStrings.RemoveAll, RemoveAll);

			DXMenuItem selectAll = new DXMenuItem(GuiStrings.SelectAll, SelectAll);
			selectAll.Image = IconsExtensions.Small(Icons.ArrowCursor);
			selectAll.BeginGroup = true;
			DXMenuItem checkAll = new DXMenuItem(GuiStrings.CheckAll, btnCheckAll_Click);
			checkAll.Image = IconsExtensions.Small(Icons.Check);
			checkAll.BeginGroup = true;
			DXMenuItem uncheckAll = new DXMenuItem(GuiStrings.UncheckAll, btnUncheckAll_Click);
			uncheckAll.Image = IconsExtensions.Small(Icons.X);

			DXMenuItem checkSelected = new DXMenuItem(GuiStrings.CheckSelected, btnCheckSelected_Click);
			checkSelected.Image = IconsExtensions.Small(Icons.HowTo);
			checkSelected.BeginGroup = true;
			DXMenuItem uncheckSelected = new DXMenuItem(GuiStrings.UncheckSelected, btnUncheckSelected_Click);
			uncheckSelected.Image = IconsExtensions.Small(Icons.Help);
			DXSubMenuItem checkUncheckmenu = new DXSubMenuItem(GuiStrings.CheckUncheck);

			checkUncheckmenu.Items.Add(checkAll);
			checkUncheckmenu.Items.Add(uncheckAll);
			checkUncheckmenu.Items.Add(checkSelected);
			checkUncheckmenu.Items.Add(uncheckSelected);

			DXMenuItem collapseAll = new DXMenuItem(GuiStrings.CollapseAll, btnCollapseAll_Click);
			image = IconsExtensions.Small(Icons.CollapseAll);
			collapseAll.Image = image;

			DXMenuItem expandAll = new DXMenuItem(GuiStrings.ExpandAll, btnExpandAll_Click);
			image = IconsExtensions.Small(Icons.ExpandAll);
			expandAll.Image = image;

			DXSubMenuItem expandCollapsemenu = new DXSubMenuItem(GuiStrings.ExpandCollapse);
			expandCollapsemenu.Items.Add(expandAll);
			expandCollapsemenu.Items.Add(collapseAll);


			DXMenuItem addDBItem = new DXMenuItem(GuiStrings.AddDbs, btnAddDatabase_ItemClick);
			image = IconsExtensions.Small(Icons.Database, overlay: Overlays.Plus, dock: OverlayDock.TopLeft);
			addDBItem.Image = image;

			dbString = GuiStrings.RemoveSelectedServer;
			if (tlDeploymentDatabases.Selection.Count > 1) dbString += "s";
			DXMenuItem removeServer = new DXMenuItem(dbString, btnRemoveServer_ItemClick);
			image = IconsExtensions.Small(Icons.Server, overlay: Overlays.Delete, dock: OverlayDock.TopLeft);
			removeServer.Image = image;

			int lowestLevel = GetLowerLevel();
			if (tlDeploymentDatabases.GetSelectedCells().Count > 0)
			{
				if (lowestLevel == (int)FormNodes.DatabaseList)
				{
					if (NewDatabaseWizard)
					{

						dxMenu.Items.Add(editDBList);
						dxMenu.Items.Add(saveDBList);
						dxMenu.Items.Add(removeDBList);
						dxMenu.Items.Add(removeAll);
						dxMenu.Items.Add(insertNewMenu);
						dxMenu.Items.Add(addDBItem);
					}
					else
					{
						dxMenu.Items.Add(addDBItem);
						// In normal mode Insert follows Add directly, so its group separator is
						// turned off.
						insertNewMenu.BeginGroup = false;
						dxMenu.Items.Add(insertNewMenu);
					}
					dxMenu.Items.Add(selectAll);
					dxMenu.Items.Add(checkUncheckmenu);
					dxMenu.Items.Add(expandCollapsemenu);
					
				}
				else if (lowestLevel == (int)FormNodes.Database)
				{
					dxMenu.Items.Add(removeDBItem);
					if (NewDatabaseWizard)
					{
						dxMenu.Items.Add(removeAll);
					}
					dxMenu.Items.Add(selectAll);
					dxMenu.Items.Add(checkUncheckmenu);
					dxMenu.Items.Add(expandCollapsemenu);
				}
				else
				{
					dxMenu.Items.Add(removeServer);
					dxMenu.Items.Add(selectAll);
					dxMenu.Items.Add(checkUncheckmenu);
					dxMenu.Items.Add(expandCollapsemenu);
				}
			}
			else
			{
				dxMenu.Items.Add(expandCollapsemenu);
			}
			dxMenu.Show(e);
		}

		/// <summary>
		/// The empty list must be selected and focused before the call, because the Add handler
		/// needs exactly one selected list and reads FocusedNode. The tree is now non-empty, so the
		/// call does not come back here.
		/// </summary>
		private void InitRootList()
		{
			TreeListNode root = CreateEmptyDatabaseList();
			root.Selected = true;
			tlDeploymentDatabases.SelectNode(root);
			tlDeploymentDatabases.SetFocusedNode(root);
			btnAddDatabase_ItemClick(null, null);
		}

		/// <summary>
		/// Adds the list's databases under tln's server nodes. The shared servers field gains every
		/// server seen and is never cleared here; only the servers of ddl are walked.
		/// </summary>
		private void InsertDatabases(TreeListNode tln, DeploymentDatabaseList ddl)
		{
			foreach (DeploymentDatabase d in ddl)
			{
				if (!servers.Contains(d.ServerName))
				{
					servers.Add(d.ServerName);
				}
			}

			// Only servers that have databases in ddl are walked. For example, servers holding S1
			// and S2 with ddl on S2 walk only S2.
			foreach (string server in servers.Where(s => ddl.Databases.Exists(d => d.ServerName.Equals(s))))
			{
				// Server nodes are looked up by Tag text among tln's own children, so a node with
				// the same server name under another list is never reused.
				TreeListNode serverNode = tln.Nodes.FirstOrDefault(n => n.Tag.ToString() == server);

				if (serverNode == null)
				{
					serverNode = tlDeploymentDatabases.AppendNode(new object[] { server }, tln);
					serverNode.StateImageIndex = 0;
					serverNode.Tag = server;
					serverNode.Checked = true;
					Servers.Add(serverNode);
				}
				foreach (DeploymentDatabase db in ddl.Databases)
				{
					// A database is skipped when its server node already has a node with the same
					// database name.
					if (db.ServerName.Equals(server) && (serverNode.Nodes.FirstOrDefault(n => (n.Tag as DeploymentDatabase) != null && (n.Tag as DeploymentDatabase).DatabaseName.Equals(db.DatabaseName))) == null)
					{
						TreeListNode databaseNode = tlDeploymentDatabases.AppendNode(new object[] { db }, serverNode);
						databaseNode.SetValue(0, db.DatabaseName);
						databaseNode.Tag = db;
						databaseNode.Checked = db.Checked;
						databaseNode.StateImageIndex = 1;
						Databases.Add(databaseNode);
					}
				}
			}
		}

		/// <summary>
		/// Tells whether any of the given nodes is selected and counts the selected ones, stopping at two.
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		private Tuple<bool, int> IsRightSelection(List<TreeListNode> target)
		{
			bool anySelected = false;
			int selectedNodesCount = 0;
			// Stops at two because the callers only need to know whether to use the plural; for
			// example, five selected nodes give (true, 2).
			for (int i = 0; i < target.Count; i++)
			{
				if (target[i].Selected)
				{
					anySelected = true;
					selectedNodesCount++;
					if (selectedNodesCount == 2) break;
				}
			}

			return Tuple.Create(anySelected, selectedNodesCount);
		}

		private void OnChangeData()
		{
			if (ChangeData != null)
				ChangeData(this, EventArgs.Empty);
		}

		/// <summary>
		/// Builds a two-level tree with root server nodes from the server name list and the flat
		/// list's databases under them. In normal mode, every server in the options appears,
		/// including servers with no databases.
		/// </summary>
		private void populateTreeList()
		{
			if (list != null)
			{
				tlDeploymentDatabases.ClearNodes();

				//use servers from the XmlOptions
				if (list != null && !NewDatabaseWizard)
				{
					foreach (MsSQLConnectionInfo ci in GuiOptions.Instance.ServerList.Servers)
					{
						if (!servers.Contains(ci.ServerName))
						{
							servers.Add(ci.ServerName);
						}
					}
				}

				//if new list/settings change then add new servers to the XmlOptions
				foreach (DeploymentDatabase d in list.Databases)
				{
					if (!servers.Contains(d.ServerName))
					{
						servers.Add(d.ServerName);
						GuiOptions.Instance.ServerList.Servers.Add(d.DatabaseInfo);
					}
				}
				OnChangeData();
				
				tlDeploymentDatabases.BeginUnboundLoad();
				foreach (string s in servers)
				{
					TreeListNode parentNode;
					TreeListNode parentForNodes = null;
					parentNode = tlDeploymentDatabases.AppendNode(new object[] { s }, parentForNodes);
					parentNode.StateImageIndex = 0;
					parentNode.Tag = s;
					parentNode.Checked = true;
					foreach (DeploymentDatabase d in list.Databases)
					{
						if (d.ServerName.Equals(s))
						{
							// The database object is the node data, and the label is then set to
							// its name. Nodes start unchecked unless the model says checked, and
							// none are added to the node caches.
							var newNode = tlDeploymentDatabases.AppendNode(d, parentNode);
							if (d.Checked) { newNode.Checked = true; }
							newNode.SetValue(0, d.DatabaseName);
							newNode.StateImageIndex = 1;
							newNode.Tag = d;
						}
					}
				}
				tlDeploymentDatabases.EndUnboundLoad();
				tlDeploymentDatabases.ExpandAll();
				ScriptsForm.Instance.StatusBarInfo();
			}
		}

		/// <summary>
		/// Rebuilds all three caches by level after a removal, so stale nodes do not stay in them.
		/// </summary>
		private void RefreshAllLists()
		{
			UpdateDatabases();
			UpdateServers();
			UpdateDatabaseLists();
		}

		/// <summary>
		/// Clears the tree and caches only; the list objects and the project and options sets keep
		/// their contents.
		/// </summary>
		private void RemoveAll(object sender, EventArgs e)
		{
			tlDeploymentDatabases.Nodes.Clear();
			ClearAllLists();
		}

		private void removeDatabase(object sender, EventArgs e)
		{
			string message = GuiStrings.RemoveDatabaseConfirmation;
			// Pluralizes by replacing the lowercase word "database", so text without that exact
			// word is unchanged.
			if (tlDeploymentDatabases.Selection.Count > 1) message = message.Replace("database", "databases");

			DialogResult dr = MetroMessage.Question(this, message,
				  MessageBoxButtons.YesNo);
			if (dr == DialogResult.Yes)
			{
				// Only the focused node is passed on for removal, whatever the number of selected
				// nodes.
				removeDatabase(tlDeploymentDatabases.FocusedNode);
				ScriptsForm.Instance.StatusBarInfo();
			}
		}

		/// <summary>
		/// Removes from the model only; the tree node is deleted by the caller.
		/// </summary>
		private void removeDatabaseFromList(DeploymentDatabaseList ddl, DeploymentDatabase dd)
		{
			ddl.Databases.Remove(dd);
			ScriptsForm.Instance.StatusBarInfo();
		}

		

		private void RemoveDeletedDbsFromServer()
		{
			using (new WaitingOperation(this))
			{
				// Each server node is compared with the database names on its own server, reached
				// with the connection of its first database. A server that cannot be reached keeps
				// its databases, and the other servers are still checked.
				foreach (TreeListNode rootNode in tlDeploymentDatabases.Nodes)
				{
					foreach (TreeListNode server in rootNode.Nodes)
					{
						// Nothing is refreshed under a server node without a database.
						if (!(server.FirstNode?.Tag is DeploymentDatabase first))
						{
							continue;
						}

						// The connection is built from the first database's connection info and
						// stands for the whole server node.
						MsSQLConnection sqlCon = new MsSQLConnection(first.DatabaseInfo);
						try
						{
							sqlCon.Connect();
							List<string> dbsFromServer = sqlCon.GetDatabasesList(true);
							// The nodes are copied first, because missing databases are deleted
							// from the tree inside the loop.
							foreach (TreeListNode tln in server.Nodes.ToList())
							{
								// Names are compared with ==, so a difference in letter case alone
								// makes the database count as missing.
								if (tln.Tag is DeploymentDatabase && !dbsFromServer.Exists(x => (x == ((tln.Tag as DeploymentDatabase).DatabaseName))))
								{
									tlDeploymentDatabases.DeleteNode(tln);
									// The database also leaves the list held by the root node, so
									// a later save does not write it.
									removeDatabaseFromList(rootNode.Tag as DeploymentDatabaseList, tln.Tag as DeploymentDatabase);
								}
							}
						}
						catch
						{

						}
						finally
						{
							// Runs whether or not Connect succeeded, after the error is ignored.
							sqlCon.CloseConnection();
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletes parent when it has no children, then moves up the tree. For example, removing
		/// the last database of server S in list L deletes S, and then L if S was its only server.
		/// It stops at the first ancestor with children.
		/// </summary>
		private void RemoveParent(TreeListNode parent)
		{
			if (parent == null)
			{
				return;
			}
			if (!parent.HasChildren)
			{
				TreeListNode grandParent = parent.ParentNode;
				tlDeploymentDatabases.DeleteNode(parent);
				RemoveParent(grandParent);
			}
		}

		private void removeSelectedNode(List<TreeListNode> target)
		{
			// Selection is recorded before any removal, and a node is removed only if it was
			// selected then and still is.
			List<bool> firstSelectedNode = target.Select(x => x.Selected).ToList();
			for (int i = 0; i < target.Count; i++)
			{
				if (target[i].Selected && firstSelectedNode[i])
				{
					TreeListNode node = target[i].ParentNode;
					tlDeploymentDatabases.Nodes.Remove(target[i]);
					// The parent is taken before removal, so empty ancestors can be cleaned up
					// after.
					RemoveParent(node);
				}
			}
			RefreshAllLists();
		}

		/// <summary>
		/// Needs a focused node. For a server node, its databases leave the flat list and the name
		/// leaves the server name list before the node is deleted.
		/// </summary>
		private void removeServer(object sender, EventArgs e)
		{
			DialogResult dr = MetroMessage.Question(this, GuiStrings.RemoveServerConfirmation,
				  MessageBoxButtons.YesNo);
			if (dr == DialogResult.Yes)
			{
				if (!(tlDeploymentDatabases.FocusedNode.Tag is DeploymentDatabase))
				{
					if (tlDeploymentDatabases.FocusedNode.HasChildren)
					{
						foreach (TreeListNode tln in tlDeploymentDatabases.FocusedNode.Nodes)
						{
							removeDatabase(tln.Tag as DeploymentDatabase);
						}
					}
					servers.Remove((tlDeploymentDatabases.FocusedNode.Tag as string));
					tlDeploymentDatabases.DeleteNode(tlDeploymentDatabases.FocusedNode);
					ScriptsForm.Instance.StatusBarInfo();
				}
			}
		}

		private void SelectAll(object sender, EventArgs e)
		{
			tlDeploymentDatabases.SelectAll();
		}

		/// <summary>
		/// Toolbar glyphs use the same icon and overlay pairs as the matching context menu items.
		/// </summary>
		private void SetIcons()
		{
			this.btnCheckAll.Glyph = IconsExtensions.Button(Icons.Check);

			this.btnUncheckAll.Glyph = IconsExtensions.Button(Icons.X);

			this.btnCheckSelected.Glyph = IconsExtensions.Button(Icons.HowTo);

			this.btnUncheckSelected.Glyph = IconsExtensions.Button(Icons.Help);

			this.btnExpandAll.Glyph = IconsExtensions.Button(Icons.ExpandAll);

			this.btnCollapseAll.Glyph = IconsExtensions.Button(Icons.CollapseAll);

			this.btnOpenDatabaseList.Glyph = IconsExtensions.Small(Icons.DocumentOpen, overlay: Overlays.Folder, dock: OverlayDock.BottomLeft);

			this.btnSaveDatabaseList.Glyph = IconsExtensions.Small(Icons.AddDatabaseList, overlay: Overlays.Save, dock: OverlayDock.TopLeft);

			this.btnNewDatabaseList.Glyph = IconsExtensions.Small(Icons.AddDatabaseList, overlay: Overlays.PlusIn7, dock: OverlayDock.TopLeft);

			this.btnRemoveServer.Glyph = IconsExtensions.Small(Icons.Server, overlay: Overlays.Delete, dock: OverlayDock.TopLeft);

			this.btnInsertDatabase.Glyph = IconsExtensions.Small(Icons.Database, overlay: Overlays.AppendToStack, dock: OverlayDock.TopLeft);

			this.btnRemoveDatabase.Glyph = IconsExtensions.Small(Icons.Database, overlay: Overlays.Delete, dock: OverlayDock.TopLeft);

			this.btnRefreshServers.Glyph = IconsExtensions.Button(Icons.UpdateDatabase);

			this.btnAddDatabase.Glyph = IconsExtensions.Small(Icons.Database, overlay: Overlays.Plus, dock: OverlayDock.TopLeft);

			this.btnEditDatabaseList.Glyph = IconsExtensions.Small(Icons.AddDatabaseList, overlay: Overlays.Pencil2, dock: OverlayDock.BottomRight);

			this.btnRemoveDatabaseList.Glyph = IconsExtensions.Small(Icons.AddDatabaseList, overlay: Overlays.Delete, dock: OverlayDock.TopLeft);
		}

		/// <summary>
		/// Normal mode shows only database commands and reduces the tree's top margin to 8; wizard
		/// mode puts the new, open, edit, save and remove list commands first. barStaticItem1 (10
		/// px) spaces items, barStaticItem2 (3 px) starts each group, and barStaticItem3 sits on
		/// the right before Collapse.
		/// </summary>
		private void SetupBarIcons(bool npw = false)
		{
			if (!npw)
			{
				this.tlDeploymentDatabases.Margin = new System.Windows.Forms.Padding(0,8,0,0);
				this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAddDatabase, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnInsertDatabase, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRemoveDatabase, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRemoveServer, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRefreshServers, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2, true),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUncheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUncheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExpandAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCollapseAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
				
			}
			else
			{
				this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNewDatabaseList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOpenDatabaseList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnEditDatabaseList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSaveDatabaseList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRemoveDatabaseList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2, true),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnInsertDatabase, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAddDatabase, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRemoveDatabase, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRemoveServer, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRefreshServers, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2, true),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUncheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUncheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExpandAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				 new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
				 new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCollapseAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});

			}
		}

		private void tlDeploymentDatabases_MouseClick(object sender, MouseEventArgs e)
		{
			TreeList tlTree = (sender as TreeList);
			if (tlTree == null)
				return;
			// The node under the cursor is handled before the menu is chosen, so the menu matches
			// the node that was right-clicked.
			Helper.SelectNodeOnRightClick(tlTree, e);
			if (e.Button.Equals(MouseButtons.Right))
			{
				// Empty space with nothing selected gets the empty menu, which shows only in
				// wizard mode; any other right click gets the full menu.
				if (tlTree.CalcHitInfo(e.Location).HitInfoType == HitInfoType.Empty && tlTree.GetSelectedCells().Count == 0)
					DrawEmptyMenu(e.Location);
				else
				{
					InitializeMenu(e.Location);
				}
			}
		}

		private void tlDeploymentDatabases_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void UpdateDatabaseLists()
		{
			// nodeLevel must be set before GetTargetNodes, which reads it; the same holds in the
			// two methods below.
			nodeLevel = ((int)FormNodes.DatabaseList);
			GetTargetNodes(DatabaseLists);
		}

		private void UpdateDatabases()
		{
			nodeLevel = ((int)FormNodes.Database);
			GetTargetNodes(Databases);
		}

		private void UpdateServers()
		{
			nodeLevel = ((int)FormNodes.Server);
			GetTargetNodes(Servers);
		}

		/// <summary>
		/// Update the tn.Tag property for databaseLists. We need list to be updated after user changes values in treeView
		/// </summary>
		private void UpdateTagForTreeList()
		{
			// Each list is cleared and refilled from its grandchildren in tree order, so removals
			// and additions in the tree become the list's contents. Databases is rebuilt in the
			// same pass, and root nodes without a list Tag are skipped.
			this.Databases.Clear();
			foreach (TreeListNode node in tlDeploymentDatabases.Nodes)
			{
				DeploymentDatabaseList databaseList = node.Tag as DeploymentDatabaseList;
				if (databaseList != null)
				{
					databaseList.Clear();
					foreach (TreeListNode c in node.Nodes)
					{
						foreach (TreeListNode d in c.Nodes)
						{
							this.Databases.Add(d);
							databaseList.Add(d.Tag as DeploymentDatabase);
						}
					}
				}
			}
		}
		#endregion

		private void tlDeploymentDatabases_AfterCheckNode(object sender, NodeEventArgs e)
		{
			if (e.Node.Tag is DeploymentDatabase)
			{
				// The state goes to the node's own database, which is also the project's entry
				// when the list came from the project. A database added through the add dialog, or
				// a list that is not in the project set, has no project entry to look up.
				(e.Node.Tag as DeploymentDatabase).Checked = e.Node.Checked;
			}
			if (e.Node.Tag is DeploymentDatabaseList)
			{

				// Only two levels are walked, the server nodes and then their database nodes.
				foreach (TreeListNode tln in e.Node.Nodes)
				{
					foreach (TreeListNode node in tln.Nodes)
					{
						// Checking a list node applies its check state to every database under
						// each of its server nodes.
						(node.Tag as DeploymentDatabase).Checked = e.Node.Checked;
					}
				}
			}
			// Any node whose Tag is neither a list nor a database is treated as a server node.
			if (!(e.Node.Tag is DeploymentDatabaseList) && !(e.Node.Tag is DeploymentDatabase))
			{
				// Each child of a server node must carry a DeploymentDatabase, because it is cast
				// without a null check.
				foreach (TreeListNode node in e.Node.Nodes)
				{
					(node.Tag as DeploymentDatabase).Checked = e.Node.Checked;
				}
			}
			// The status bar is refreshed after every check change, whatever the node type.
			ScriptsForm.Instance.StatusBarInfo();
		}
	}
}
