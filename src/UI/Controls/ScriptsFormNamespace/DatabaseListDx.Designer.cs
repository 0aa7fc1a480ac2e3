using System.Windows.Forms;
using SelsaRen.Common.UI;
using SelsaRen.Propagate.Properties;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Columns;

namespace SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace
{
    public partial class DatabaseListDx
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbEditDatabaseList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRemoveList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem15 = new DevExpress.XtraBars.BarStaticItem();
            this.bbOpenDatabaseList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem14 = new DevExpress.XtraBars.BarStaticItem();
            this.btnNewDatabaseList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.btnInsert = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.btnAddDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRemoveServer = new DevExpress.XtraBars.BarButtonItem();
            this.btnCheckConnection = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem7 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barStaticItem16 = new DevExpress.XtraBars.BarStaticItem();
            this.btnCheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem9 = new DevExpress.XtraBars.BarStaticItem();
            this.btnUncheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem10 = new DevExpress.XtraBars.BarStaticItem();
            this.btnCheckSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem11 = new DevExpress.XtraBars.BarStaticItem();
            this.btnUncheckSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem12 = new DevExpress.XtraBars.BarStaticItem();
            this.btnExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem13 = new DevExpress.XtraBars.BarStaticItem();
            this.btnCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem8 = new DevExpress.XtraBars.BarStaticItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.tlDatabases = new DevExpress.XtraTreeList.TreeList();
            this.tlcDatabases = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbEditDatabaseList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnRemoveList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem15),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbOpenDatabaseList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem14),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnNewDatabaseList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnInsert, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnAddDatabase, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem6),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnRemoveServer, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            this.bar2.Visible = false;
            // 
            // bbEditDatabaseList
            // 
            this.bbEditDatabaseList.Id = 1;
            this.bbEditDatabaseList.Name = "bbEditDatabaseList";
            toolTipItem1.Text = SelsaRen.Propagate.Properties.Tooltips.EditSelectedDatabaseList;
            superToolTip1.Items.Add(toolTipItem1);
            this.bbEditDatabaseList.SuperTip = superToolTip1;
            this.bbEditDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbEditDatabaseList_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Id = 16;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem1.Width = 10;
            // 
            // btnSave
            // 
            this.btnSave.Id = 6;
            this.btnSave.Name = "btnSave";
            toolTipItem2.Text = SelsaRen.Propagate.Properties.Tooltips.SaveSelectedDatabaseList;
            superToolTip2.Items.Add(toolTipItem2);
            this.btnSave.SuperTip = superToolTip2;
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem2.Id = 17;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem2.Width = 10;
            // 
            // btnRemoveList
            // 
            this.btnRemoveList.Id = 32;
            this.btnRemoveList.Name = "btnRemoveList";
            toolTipItem3.Text = SelsaRen.Propagate.Properties.Tooltips.RemoveSelectedDatabaseLists;
            superToolTip3.Items.Add(toolTipItem3);
            this.btnRemoveList.SuperTip = superToolTip3;
            this.btnRemoveList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveList_ItemClick);
            // 
            // barStaticItem15
            // 
            this.barStaticItem15.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem15.Id = 34;
            this.barStaticItem15.Name = "barStaticItem15";
            this.barStaticItem15.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem15.Width = 10;
            // 
            // bbOpenDatabaseList
            // 
            this.bbOpenDatabaseList.Id = 0;
            this.bbOpenDatabaseList.Name = "bbOpenDatabaseList";
            toolTipItem4.Text = SelsaRen.Propagate.Properties.Tooltips.OpenDatabaseList;
            superToolTip4.Items.Add(toolTipItem4);
            this.bbOpenDatabaseList.SuperTip = superToolTip4;
            this.bbOpenDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbOpenDatabaseList_ItemClick);
            // 
            // barStaticItem14
            // 
            this.barStaticItem14.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem14.Id = 31;
            this.barStaticItem14.Name = "barStaticItem14";
            this.barStaticItem14.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem14.Width = 10;
            // 
            // btnNewDatabaseList
            // 
            this.btnNewDatabaseList.Id = 30;
            this.btnNewDatabaseList.Name = "btnNewDatabaseList";
            toolTipItem5.Text = SelsaRen.Propagate.Properties.Tooltips.NewDatabaseList;
            superToolTip5.Items.Add(toolTipItem5);
            this.btnNewDatabaseList.SuperTip = superToolTip5;
            this.btnNewDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewDatabaseList_ItemClick);
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem3.Id = 18;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.Size = new System.Drawing.Size(3, 0);
            this.barStaticItem3.Width = 3;
            // 
            // btnInsert
            // 
            this.btnInsert.Id = 5;
            this.btnInsert.Name = "btnInsert";
            toolTipItem6.Text = SelsaRen.Propagate.Properties.Tooltips.InsertDatabaseFromList;
            superToolTip6.Items.Add(toolTipItem6);
            this.btnInsert.SuperTip = superToolTip6;
            this.btnInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsert_ItemClick);
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem4.Id = 19;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem4.Width = 10;
            // 
            // btnAddDatabase
            // 
            this.btnAddDatabase.Id = 4;
            this.btnAddDatabase.Name = "btnAddDatabase";
            toolTipItem7.Text = SelsaRen.Propagate.Properties.Tooltips.AddDatabases;
            superToolTip7.Items.Add(toolTipItem7);
            this.btnAddDatabase.SuperTip = superToolTip7;
            this.btnAddDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddDatabase_ItemClick);
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem5.Id = 20;
            this.barStaticItem5.Name = "barStaticItem5";
            this.barStaticItem5.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem5.Width = 10;
            // 
            // btnRemove
            // 
            this.btnRemove.Id = 7;
            this.btnRemove.Name = "btnRemove";
            toolTipItem8.Text = SelsaRen.Propagate.Properties.Tooltips.RemoveSelectedDatabases;
            superToolTip8.Items.Add(toolTipItem8);
            this.btnRemove.SuperTip = superToolTip8;
            this.btnRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemove_ItemClick);
            // 
            // barStaticItem6
            // 
            this.barStaticItem6.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem6.Id = 21;
            this.barStaticItem6.Name = "barStaticItem6";
            this.barStaticItem6.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem6.Width = 10;
            // 
            // btnRemoveServer
            // 
            this.btnRemoveServer.Id = 33;
            this.btnRemoveServer.Name = "btnRemoveServer";
            toolTipItem9.Text = SelsaRen.Propagate.Properties.Tooltips.RemoveSelectedServers;
            superToolTip9.Items.Add(toolTipItem9);
            this.btnRemoveServer.SuperTip = superToolTip9;
            this.btnRemoveServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveServer_ItemClick);
            // 
            // btnCheckConnection
            // 
            this.btnCheckConnection.Id = 8;
            this.btnCheckConnection.Name = "btnCheckConnection";
            toolTipItem10.Text = SelsaRen.Propagate.Properties.GuiStrings.CheckConnection;
            superToolTip10.Items.Add(toolTipItem10);
            this.btnCheckConnection.SuperTip = superToolTip10;
            this.btnCheckConnection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckConnection_ItemClick);
            // 
            // barStaticItem7
            // 
            this.barStaticItem7.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem7.Id = 22;
            this.barStaticItem7.Name = "barStaticItem7";
            this.barStaticItem7.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem7.Width = 10;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Id = 9;
            this.btnRefresh.Name = "btnRefresh";
            toolTipItem11.Text = SelsaRen.Propagate.Properties.Tooltips.RefreshServers;
            superToolTip11.Items.Add(toolTipItem11);
            this.btnRefresh.SuperTip = superToolTip11;
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnCheckConnection, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem7),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnRefresh, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem16, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnCheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem9),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnUncheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem10),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnCheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem11),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnUncheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem12),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnExpandAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem13),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnCollapseAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Main menu2";
            this.bar1.Visible = false;
            // 
            // barStaticItem16
            // 
            this.barStaticItem16.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem16.Id = 35;
            this.barStaticItem16.Name = "barStaticItem16";
            this.barStaticItem16.Size = new System.Drawing.Size(3, 0);
            this.barStaticItem16.Width = 3;
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Id = 10;
            this.btnCheckAll.Name = "btnCheckAll";
            toolTipItem12.Text = SelsaRen.Propagate.Properties.Tooltips.CheckAll;
            superToolTip12.Items.Add(toolTipItem12);
            this.btnCheckAll.SuperTip = superToolTip12;
            this.btnCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckAll_ItemClick);
            // 
            // barStaticItem9
            // 
            this.barStaticItem9.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem9.Id = 24;
            this.barStaticItem9.Name = "barStaticItem9";
            this.barStaticItem9.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem9.Width = 10;
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.Id = 11;
            this.btnUncheckAll.Name = "btnUncheckAll";
            toolTipItem13.Text = SelsaRen.Propagate.Properties.Tooltips.UncheckAll;
            superToolTip13.Items.Add(toolTipItem13);
            this.btnUncheckAll.SuperTip = superToolTip13;
            this.btnUncheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUncheckAll_ItemClick);
            // 
            // barStaticItem10
            // 
            this.barStaticItem10.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem10.Id = 25;
            this.barStaticItem10.Name = "barStaticItem10";
            this.barStaticItem10.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem10.Width = 10;
            // 
            // btnCheckSelected
            // 
            this.btnCheckSelected.Id = 12;
            this.btnCheckSelected.Name = "btnCheckSelected";
            toolTipItem14.Text = SelsaRen.Propagate.Properties.Tooltips.CheckSelected;
            superToolTip14.Items.Add(toolTipItem14);
            this.btnCheckSelected.SuperTip = superToolTip14;
            this.btnCheckSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckSelected_ItemClick);
            // 
            // barStaticItem11
            // 
            this.barStaticItem11.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem11.Id = 26;
            this.barStaticItem11.Name = "barStaticItem11";
            this.barStaticItem11.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem11.Width = 10;
            // 
            // btnUncheckSelected
            // 
            this.btnUncheckSelected.Id = 13;
            this.btnUncheckSelected.Name = "btnUncheckSelected";
            toolTipItem15.Text = SelsaRen.Propagate.Properties.Tooltips.UncheckSelected;
            superToolTip15.Items.Add(toolTipItem15);
            this.btnUncheckSelected.SuperTip = superToolTip15;
            this.btnUncheckSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUncheckSelected_ItemClick);
            // 
            // barStaticItem12
            // 
            this.barStaticItem12.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem12.Id = 27;
            this.barStaticItem12.Name = "barStaticItem12";
            this.barStaticItem12.Size = new System.Drawing.Size(47, 0);
            this.barStaticItem12.Width = 47;
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Id = 14;
            this.btnExpandAll.Name = "btnExpandAll";
            toolTipItem16.Text = SelsaRen.Propagate.Properties.Tooltips.ExpandAll;
            superToolTip16.Items.Add(toolTipItem16);
            this.btnExpandAll.SuperTip = superToolTip16;
            this.btnExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExpandAll_ItemClick);
            // 
            // barStaticItem13
            // 
            this.barStaticItem13.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem13.Id = 28;
            this.barStaticItem13.Name = "barStaticItem13";
            this.barStaticItem13.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem13.Width = 10;
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.Id = 15;
            this.btnCollapseAll.Name = "btnCollapseAll";
            toolTipItem17.Text = SelsaRen.Propagate.Properties.Tooltips.CollapseAll;
            superToolTip17.Items.Add(toolTipItem17);
            this.btnCollapseAll.SuperTip = superToolTip17;
            this.btnCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCollapseAll_ItemClick);
            // 
            // barStaticItem8
            // 
            this.barStaticItem8.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem8.Id = 23;
            this.barStaticItem8.Name = "barStaticItem8";
            this.barStaticItem8.Size = new System.Drawing.Size(3, 0);
            this.barStaticItem8.Width = 3;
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
            this.barDockControlTop.Size = new System.Drawing.Size(300, 41);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar1});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbOpenDatabaseList,
            this.bbEditDatabaseList,
            this.btnAddDatabase,
            this.btnInsert,
            this.btnSave,
            this.btnRemove,
            this.btnCheckConnection,
            this.btnRefresh,
            this.btnCheckAll,
            this.btnUncheckAll,
            this.btnCheckSelected,
            this.btnUncheckSelected,
            this.btnExpandAll,
            this.btnCollapseAll,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barStaticItem4,
            this.barStaticItem5,
            this.barStaticItem6,
            this.barStaticItem7,
            this.barStaticItem8,
            this.barStaticItem9,
            this.barStaticItem10,
            this.barStaticItem11,
            this.barStaticItem12,
            this.barStaticItem13,
            this.btnNewDatabaseList,
            this.barStaticItem14,
            this.btnRemoveList,
            this.btnRemoveServer,
            this.barStaticItem15,
            this.barStaticItem16});
            this.barManager1.MaxItemId = 36;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 352);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(300, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 41);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 311);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(300, 41);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 311);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = null;
            this.barDockControl1.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Location = new System.Drawing.Point(0, 0);
            this.barDockControl2.Manager = null;
            this.barDockControl2.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Manager = null;
            this.barDockControl3.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Location = new System.Drawing.Point(0, 0);
            this.barDockControl4.Manager = null;
            this.barDockControl4.Size = new System.Drawing.Size(0, 0);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.tlDatabases);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 41);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(654, 56, 250, 350);
            this.layoutControl1.OptionsView.UseParentAutoScaleFactor = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(300, 311);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tlDatabases
            // 
            this.tlDatabases.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDatabases});
            this.tlDatabases.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlDatabases.Location = new System.Drawing.Point(2, 2);
            this.tlDatabases.Margin = new System.Windows.Forms.Padding(0);
            this.tlDatabases.Name = "tlDatabases";
            this.tlDatabases.BeginUnboundLoad();
            this.tlDatabases.AppendNode(new object[] {
            "<Create database list>"}, -1);
            this.tlDatabases.EndUnboundLoad();
            this.tlDatabases.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlDatabases.OptionsMenu.EnableNodeMenu = false;
            this.tlDatabases.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlDatabases.OptionsSelection.MultiSelect = true;
            this.tlDatabases.OptionsSelection.MultiSelectMode = DevExpress.XtraTreeList.TreeListMultiSelectMode.CellSelect;
            this.tlDatabases.OptionsSelection.SelectNodesOnRightClick = true;
            this.tlDatabases.OptionsView.AnimationType = DevExpress.XtraTreeList.TreeListAnimationType.AnimateAllOperations;
            this.tlDatabases.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.tlDatabases.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.tlDatabases.OptionsView.ShowColumns = false;
            this.tlDatabases.OptionsView.ShowHorzLines = false;
            this.tlDatabases.OptionsView.ShowIndicator = false;
            this.tlDatabases.OptionsView.ShowVertLines = false;
            this.tlDatabases.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.tlDatabases.Size = new System.Drawing.Size(296, 307);
            this.tlDatabases.TabIndex = 4;
            this.tlDatabases.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlDatabases_AfterCheckNode);
            this.tlDatabases.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.tlDatabases_NodeChanged);
            this.tlDatabases.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlDatabases_MouseUp);
            // 
            // tlcDatabases
            // 
            this.tlcDatabases.Caption = "Databases:";
            this.tlcDatabases.FieldName = "Databases:";
            this.tlcDatabases.MinWidth = 52;
            this.tlcDatabases.Name = "tlcDatabases";
            this.tlcDatabases.OptionsColumn.AllowEdit = false;
            this.tlcDatabases.Visible = true;
            this.tlcDatabases.VisibleIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition() { SizeType = System.Windows.Forms.SizeType.Percent, Width = 100D}});
            this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition() { Height = 100D, SizeType = System.Windows.Forms.SizeType.Percent}});
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(300, 311);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tlDatabases;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(300, 311);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // DatabaseListDx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.Name = "DatabaseListDx";
            this.Size = new System.Drawing.Size(300, 352);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal DevExpress.XtraTreeList.TreeList tlDatabases;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDatabases;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BarManager barManager1;
        private Bar bar2;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem bbOpenDatabaseList;
        private BarButtonItem bbEditDatabaseList;
        private BarAndDockingController barAndDockingController1;
        private BarButtonItem btnAddDatabase;
        private BarButtonItem btnInsert;
        private BarButtonItem btnSave;
        private BarButtonItem btnRemove;
        private BarButtonItem btnCheckConnection;
        private BarButtonItem btnRefresh;
        private BarButtonItem btnCheckAll;
        private BarButtonItem btnUncheckAll;
        private BarButtonItem btnCheckSelected;
        private BarButtonItem btnUncheckSelected;
        private BarButtonItem btnExpandAll;
        private BarButtonItem btnCollapseAll;
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItem3;
        private BarStaticItem barStaticItem4;
        private BarStaticItem barStaticItem5;
        private BarStaticItem barStaticItem6;
        private BarStaticItem barStaticItem7;
        private BarStaticItem barStaticItem8;
        private BarStaticItem barStaticItem9;
        private BarStaticItem barStaticItem10;
        private BarStaticItem barStaticItem11;
        private BarStaticItem barStaticItem12;
        private BarStaticItem barStaticItem13;
        private BarDockControl barDockControl1;
        private Bar bar1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarButtonItem btnNewDatabaseList;
        private BarStaticItem barStaticItem14;
        private BarButtonItem btnRemoveList;
        private BarButtonItem btnRemoveServer;
        private BarStaticItem barStaticItem15;
        private BarStaticItem barStaticItem16;
    }
}
