using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using SelsaRen.Common.UI;
using SelsaRen.Propagate.UI.Forms;
using SelsaRen.Propagate.UI.Controls.Dialogs;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Columns;
using System.ComponentModel.Design;
using DevExpress.XtraBars;

namespace SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace
{
	partial class DatabaseEditListDx
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
			this.tlDeploymentDatabases = new DevExpress.XtraTreeList.TreeList();
			this.tlServers = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.btnNewDatabaseList = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpenDatabaseList = new DevExpress.XtraBars.BarButtonItem();
			this.btnEditDatabaseList = new DevExpress.XtraBars.BarButtonItem();
			this.btnSaveDatabaseList = new DevExpress.XtraBars.BarButtonItem();
			this.btnRemoveDatabaseList = new DevExpress.XtraBars.BarButtonItem();
			this.btnInsertDatabase = new DevExpress.XtraBars.BarButtonItem();
			this.btnAddDatabase = new DevExpress.XtraBars.BarButtonItem();
			this.btnRemoveDatabase = new DevExpress.XtraBars.BarButtonItem();
			this.btnRemoveServer = new DevExpress.XtraBars.BarButtonItem();
			this.btnRefreshServers = new DevExpress.XtraBars.BarButtonItem();
			this.btnCheckAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnUncheckAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnCheckSelected = new DevExpress.XtraBars.BarButtonItem();
			this.btnUncheckSelected = new DevExpress.XtraBars.BarButtonItem();
			this.btnExpandAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnCollapseAll = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
			this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.tlDeploymentDatabases)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlDeploymentDatabases
			// 
			this.tlDeploymentDatabases.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlServers});
			this.tlDeploymentDatabases.Cursor = System.Windows.Forms.Cursors.Default;
			this.tlDeploymentDatabases.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlDeploymentDatabases.Location = new System.Drawing.Point(0, 18);
			this.tlDeploymentDatabases.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
			this.tlDeploymentDatabases.Name = "tlDeploymentDatabases";
			this.tlDeploymentDatabases.OptionsBehavior.AllowRecursiveNodeChecking = true;
			this.tlDeploymentDatabases.OptionsBehavior.Editable = false;
			this.tlDeploymentDatabases.OptionsMenu.EnableNodeMenu = false;
			this.tlDeploymentDatabases.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.tlDeploymentDatabases.OptionsSelection.MultiSelect = true;
			this.tlDeploymentDatabases.OptionsSelection.MultiSelectMode = DevExpress.XtraTreeList.TreeListMultiSelectMode.CellSelect;
			this.tlDeploymentDatabases.OptionsView.AnimationType = DevExpress.XtraTreeList.TreeListAnimationType.AnimateAllContent;
			this.tlDeploymentDatabases.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
			this.tlDeploymentDatabases.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.tlDeploymentDatabases.OptionsView.ShowColumns = false;
			this.tlDeploymentDatabases.OptionsView.ShowHorzLines = false;
			this.tlDeploymentDatabases.OptionsView.ShowIndicator = false;
			this.tlDeploymentDatabases.OptionsView.ShowVertLines = false;
			this.tlDeploymentDatabases.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
			this.tlDeploymentDatabases.Size = new System.Drawing.Size(476, 355);
			this.tlDeploymentDatabases.TabIndex = 6;
			this.tlDeploymentDatabases.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlDeploymentDatabases_AfterCheckNode);
			this.tlDeploymentDatabases.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlDeploymentDatabases_MouseClick);
			// 
			// tlServers
			// 
			this.tlServers.Caption = "treeListColumn1";
			this.tlServers.FieldName = "treeListColumn1";
			this.tlServers.Name = "tlServers";
			this.tlServers.Visible = true;
			this.tlServers.VisibleIndex = 0;
			// 
			// btnNewDatabaseList
			// 
			this.btnNewDatabaseList.Id = 0;
			this.btnNewDatabaseList.Name = "btnNewDatabaseList";
			toolTipItem1.Text = global::SelsaRen.Propagate.Properties.Tooltips.NewDatabaseList;
			superToolTip1.Items.Add(toolTipItem1);
			this.btnNewDatabaseList.SuperTip = superToolTip1;
			this.btnNewDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnNewDatabaseList_ItemClick);
			// 
			// btnOpenDatabaseList
			// 
			this.btnOpenDatabaseList.Id = 0;
			this.btnOpenDatabaseList.Name = "btnOpenDatabaseList";
			toolTipItem2.Text = global::SelsaRen.Propagate.Properties.Tooltips.OpenDatabaseList;
			superToolTip2.Items.Add(toolTipItem2);
			this.btnOpenDatabaseList.SuperTip = superToolTip2;
			this.btnOpenDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_Click);
			// 
			// btnEditDatabaseList
			// 
			this.btnEditDatabaseList.Id = 0;
			this.btnEditDatabaseList.Name = "btnEditDatabaseList";
			toolTipItem3.Text = global::SelsaRen.Propagate.Properties.Tooltips.EditSelectedDatabaseList;
			superToolTip3.Items.Add(toolTipItem3);
			this.btnEditDatabaseList.SuperTip = superToolTip3;
			this.btnEditDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_Click);
			// 
			// btnSaveDatabaseList
			// 
			this.btnSaveDatabaseList.Id = 1;
			this.btnSaveDatabaseList.Name = "btnSaveDatabaseList";
			toolTipItem4.Text = global::SelsaRen.Propagate.Properties.Tooltips.SaveSelectedDatabaseList;
			superToolTip4.Items.Add(toolTipItem4);
			this.btnSaveDatabaseList.SuperTip = superToolTip4;
			this.btnSaveDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_Click);
			// 
			// btnRemoveDatabaseList
			// 
			this.btnRemoveDatabaseList.Id = 1;
			this.btnRemoveDatabaseList.Name = "btnRemoveDatabaseList";
			toolTipItem5.Text = global::SelsaRen.Propagate.Properties.Tooltips.RemoveSelectedDatabaseLists;
			superToolTip5.Items.Add(toolTipItem5);
			this.btnRemoveDatabaseList.SuperTip = superToolTip5;
			this.btnRemoveDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveDatabaseList_ItemClick);
			// 
			// btnInsertDatabase
			// 
			this.btnInsertDatabase.Id = 1;
			this.btnInsertDatabase.Name = "btnInsertDatabase";
			toolTipItem6.Text = global::SelsaRen.Propagate.Properties.Tooltips.InsertDatabaseFromList;
			superToolTip6.Items.Add(toolTipItem6);
			this.btnInsertDatabase.SuperTip = superToolTip6;
			this.btnInsertDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsert_Click);
			// 
			// btnAddDatabase
			// 
			this.btnAddDatabase.Id = 1;
			this.btnAddDatabase.Name = "btnAddDatabase";
			toolTipItem7.Text = global::SelsaRen.Propagate.Properties.Tooltips.AddDatabases;
			superToolTip7.Items.Add(toolTipItem7);
			this.btnAddDatabase.SuperTip = superToolTip7;
			this.btnAddDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddDatabase_ItemClick);
			// 
			// btnRemoveDatabase
			// 
			this.btnRemoveDatabase.Id = 1;
			this.btnRemoveDatabase.Name = "btnRemoveDatabase";
			toolTipItem8.Text = global::SelsaRen.Propagate.Properties.Tooltips.RemoveSelectedDatabases;
			superToolTip8.Items.Add(toolTipItem8);
			this.btnRemoveDatabase.SuperTip = superToolTip8;
			this.btnRemoveDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveDatabase_ItemClick);
			// 
			// btnRemoveServer
			// 
			this.btnRemoveServer.Id = 1;
			this.btnRemoveServer.Name = "btnRemoveServer";
			toolTipItem9.Text = global::SelsaRen.Propagate.Properties.Tooltips.RemoveSelectedServers;
			superToolTip9.Items.Add(toolTipItem9);
			this.btnRemoveServer.SuperTip = superToolTip9;
			this.btnRemoveServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveServer_ItemClick);
			// 
			// btnRefreshServers
			// 
			this.btnRefreshServers.Id = 1;
			this.btnRefreshServers.Name = "btnRefreshServers";
			toolTipItem10.Text = global::SelsaRen.Propagate.Properties.Tooltips.RefreshServers;
			superToolTip10.Items.Add(toolTipItem10);
			this.btnRefreshServers.SuperTip = superToolTip10;
			this.btnRefreshServers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_Click);
			// 
			// btnCheckAll
			// 
			this.btnCheckAll.Id = 3;
			this.btnCheckAll.Name = "btnCheckAll";
			toolTipItem11.Text = global::SelsaRen.Propagate.Properties.Tooltips.CheckAll;
			superToolTip11.Items.Add(toolTipItem11);
			this.btnCheckAll.SuperTip = superToolTip11;
			this.btnCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckAll_Click);
			// 
			// btnUncheckAll
			// 
			this.btnUncheckAll.Id = 4;
			this.btnUncheckAll.Name = "btnUncheckAll";
			toolTipItem12.Text = global::SelsaRen.Propagate.Properties.Tooltips.UncheckAll;
			superToolTip12.Items.Add(toolTipItem12);
			this.btnUncheckAll.SuperTip = superToolTip12;
			this.btnUncheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUncheckAll_Click);
			// 
			// btnCheckSelected
			// 
			this.btnCheckSelected.Id = 5;
			this.btnCheckSelected.Name = "btnCheckSelected";
			toolTipItem13.Text = global::SelsaRen.Propagate.Properties.Tooltips.CheckSelected;
			superToolTip13.Items.Add(toolTipItem13);
			this.btnCheckSelected.SuperTip = superToolTip13;
			this.btnCheckSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckSelected_Click);
			// 
			// btnUncheckSelected
			// 
			this.btnUncheckSelected.Id = 6;
			this.btnUncheckSelected.Name = "btnUncheckSelected";
			toolTipItem14.Text = global::SelsaRen.Propagate.Properties.Tooltips.UncheckSelected;
			superToolTip14.Items.Add(toolTipItem14);
			this.btnUncheckSelected.SuperTip = superToolTip14;
			this.btnUncheckSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUncheckSelected_Click);
			// 
			// btnExpandAll
			// 
			this.btnExpandAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnExpandAll.Id = 8;
			this.btnExpandAll.Name = "btnExpandAll";
			toolTipItem15.Text = global::SelsaRen.Propagate.Properties.Tooltips.ExpandAll;
			superToolTip15.Items.Add(toolTipItem15);
			this.btnExpandAll.SuperTip = superToolTip15;
			this.btnExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExpandAll_Click);
			// 
			// btnCollapseAll
			// 
			this.btnCollapseAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnCollapseAll.Id = 9;
			this.btnCollapseAll.Name = "btnCollapseAll";
			toolTipItem16.Text = global::SelsaRen.Propagate.Properties.Tooltips.CollapseAll;
			superToolTip16.Items.Add(toolTipItem16);
			this.btnCollapseAll.SuperTip = superToolTip16;
			this.btnCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCollapseAll_Click);
			// 
			// barManager1
			// 
			this.barManager1.AllowCustomization = false;
			this.barManager1.AllowMoveBarOnToolbar = false;
			this.barManager1.AllowQuickCustomization = false;
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
			this.barManager1.Controller = this.barAndDockingController1;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNewDatabaseList,
            this.btnOpenDatabaseList,
            this.btnEditDatabaseList,
            this.btnSaveDatabaseList,
            this.btnRemoveDatabaseList,
            this.btnInsertDatabase,
            this.btnAddDatabase,
            this.btnRemoveDatabase,
            this.btnRemoveServer,
            this.btnRefreshServers,
            this.btnCheckAll,
            this.btnUncheckAll,
            this.btnCollapseAll,
            this.btnCheckSelected,
            this.btnUncheckSelected,
            this.btnExpandAll,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3});
			this.barManager1.MaxItemId = 13;
			// 
			// bar2
			// 
			this.bar2.BarItemHorzIndent = 3;
			this.bar2.BarName = "Main menu";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.DisableClose = true;
			this.bar2.OptionsBar.DisableCustomization = true;
			this.bar2.OptionsBar.DrawBorder = false;
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Main menu";
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(476, 20);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 393);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(476, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 373);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(476, 20);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 373);
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.barStaticItem1.Id = 11;
			this.barStaticItem1.Name = "barStaticItem1";
			this.barStaticItem1.Size = new System.Drawing.Size(10, 0);
			this.barStaticItem1.Width = 10;
			// 
			// barStaticItem2
			// 
			this.barStaticItem2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.barStaticItem2.Id = 17;
			this.barStaticItem2.Name = "barStaticItem2";
			this.barStaticItem2.Size = new System.Drawing.Size(3, 0);
			this.barStaticItem2.Width = 3;
			// 
			// barStaticItem3
			// 
			this.barStaticItem3.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barStaticItem3.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.barStaticItem3.Id = 12;
			this.barStaticItem3.Name = "barStaticItem3";
			this.barStaticItem3.Size = new System.Drawing.Size(10, 0);
			this.barStaticItem3.Width = 10;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.tlDeploymentDatabases, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 20);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(476, 373);
			this.tableLayoutPanel1.TabIndex = 11;
			// 
			// DatabaseEditListDx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.Name = "DatabaseEditListDx";
			this.Size = new System.Drawing.Size(476, 393);
			this.Load += new System.EventHandler(this.DatabaseEditListDx_Load);
			((System.ComponentModel.ISupportInitialize)(this.tlDeploymentDatabases)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Declare
		internal DevExpress.XtraTreeList.TreeList tlDeploymentDatabases;
		private TreeListColumn tlServers;
		private BarButtonItem btnOpenDatabaseList;
		private BarButtonItem btnCheckAll;
		private BarButtonItem btnUncheckAll;
		private BarButtonItem btnCheckSelected;
		private BarButtonItem btnUncheckSelected;
		private BarButtonItem btnExpandAll;
		private BarButtonItem btnCollapseAll;
		private BarButtonItem btnSaveDatabaseList;
		private BarButtonItem btnNewDatabaseList;
		private BarButtonItem btnEditDatabaseList;
		private BarButtonItem btnRemoveDatabaseList;
		private BarButtonItem btnInsertDatabase;
		private BarButtonItem btnAddDatabase;
		private BarButtonItem btnRemoveDatabase;
		private BarButtonItem btnRemoveServer;
		private BarButtonItem btnRefreshServers;
		private BarManager barManager1;
		private Bar bar2;
		private BarAndDockingController barAndDockingController1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarStaticItem barStaticItem1;
		private BarStaticItem barStaticItem2;
		private BarStaticItem barStaticItem3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		public static List<DevExpress.XtraTreeList.Nodes.TreeListNode> checkedNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
		private List<string> existingDatabaseKeys = new List<string>();

		#endregion
	}
}
