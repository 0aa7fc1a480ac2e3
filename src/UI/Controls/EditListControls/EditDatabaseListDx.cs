/*
 * Shows an editable database tree under a toolbar, and every toolbar button passes its work to the
 * hosted DatabaseListDx. The host sets EditingList before the control loads, and the Load handler
 * then opens that list into the tree. The constructor builds the toolbar and the tree, sets the
 * button glyphs, empties the tree and turns on the edit context menu. Opening is refused while the
 * tree has nodes, and removing is refused while it has none. The host calls Reset and Save
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Controls.EditListControls
{

    public class EditDatabaseListDx : XtraUserControl
    {
        /// <summary>
        /// Backing field for EditingList. Only the Load handler reads it, so a list assigned after
        /// Load is not opened by this control.
        /// </summary>
        private DeploymentDatabaseList m_list;
        private IContainer components;
        private BarButtonItem btnAdd;
        private BarButtonItem btnInsertList;
        private BarButtonItem btnOpenList;
        private BarButtonItem btnRemove;
        private Bar bar2;
        private BarAndDockingController barAndDockingController1;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItem3;
        private BarStaticItem barStaticItem4;
        /// <summary>
        /// Owns the tree and does all of the list work. No handler here changes nodes itself.
        /// </summary>
        private DatabaseListDx dbList;
        private BarButtonItem btnRemoveServer;
        private BarStaticItem barStaticItem5;
        private BarButtonItem btnCheckAll;
        private BarButtonItem btnUncheckAll;
        private BarButtonItem btnCheckSelected;
        private BarButtonItem btnUncheckSelected;
        private BarButtonItem btnExpandAll;
        private BarButtonItem btnCollapseAll;
        private TableLayoutPanel tableLayoutPanel1;

        public DeploymentDatabaseList EditingList
        {
            get { return m_list; }
            set { m_list = value; }
        }

        public EditDatabaseListDx()
        {
            InitializeComponent();
            ApplyUIMenu();
            // Starts the tree with zero nodes, so the "already opened" check in btnOpenList_Click
            // passes until a list has been loaded.
            dbList.DatabaseTreeList.ClearNodes();
            // Must come after InitializeComponent, which sets this flag to false and would
            // otherwise overwrite it.
            dbList.ContextMenuIsEdit = true;
            this.Load += EditDatabaseListDx_Load;
        }

        private void EditDatabaseListDx_Load(object sender, EventArgs e)
        {
            // With no EditingList, the tree stays empty so the user can open or build a list from
            // the toolbar.
            if (EditingList != null)
            {
                dbList.OpenDatabaseFromList(EditingList);
                dbList.DatabaseTreeList.OptionsView.AutoWidth = true;
            }
        }

        /// <summary>
        /// Glyphs are set in code after InitializeComponent. The first five buttons combine a base
        /// icon with an overlay at a chosen corner, and the others use plain button icons.
        /// </summary>
        private void ApplyUIMenu()
        {
            btnOpenList.Glyph = IconsExtensions.Small(Icons.OpenType, Overlays.SetIndicatorReady, OverlayDock.BottomRight);
            btnRemove.Glyph = IconsExtensions.Small(Icons.ApproveStateNone, Overlays.SetHouseAlt, OverlayDock.TopLeft);
            btnInsertList.Glyph = IconsExtensions.Small(Icons.ApproveStateNone, Overlays.ActionInsert, OverlayDock.TopLeft);
            btnAdd.Glyph = IconsExtensions.Small(Icons.ApproveStateNone, Overlays.ActionAddNew, OverlayDock.TopLeft);
            btnRemoveServer.Glyph = IconsExtensions.Small(Icons.SQLSquarePlus, Overlays.SetHouseAlt, OverlayDock.TopLeft);

            btnCheckSelected.Glyph = IconsExtensions.Button(Icons.ButtonOK);
            btnUncheckSelected.Glyph = IconsExtensions.Button(Icons.ButtonStop);
            btnExpandAll.Glyph = IconsExtensions.Button(Icons.ExpandAll);
            btnCollapseAll.Glyph = IconsExtensions.Button(Icons.CollapseAll);
            btnCheckAll.Glyph = IconsExtensions.Button(Icons.ButtonCheckedState);
            btnUncheckAll.Glyph = IconsExtensions.Button(Icons.RemoveAll);
           
        }

        private void btnOpenList_Click(object sender, EventArgs e)
        {
            // Stops a second list from being opened into a tree that already has nodes. The user
            // gets an info message instead.
            if (dbList.DatabaseTreeList.Nodes.Count > 0)
            {
                MetroMessage.Info(this, GuiStrings.DbListAlreadyOpened);
                return;
            }

            dbList.OpenListForEdit();
        }

        private void btnInsertList_Click(object sender, EventArgs e)
        {
            dbList.DoInsertFromList(true);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            dbList.DoAddDatabase();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removing needs a loaded list, so a tree with zero nodes only shows a message.
            if (dbList.DatabaseTreeList.Nodes.Count < 1)
            {
                MetroMessage.Info(this, GuiStrings.DatabaseListNotLoaded);
                return;
            }

            dbList.DoRemoveDatabaseFromList();
        }

        /// <summary>
        /// This handler and the five like it forward sender and args unchanged to the tree's own
        /// handlers.
        /// </summary>
        private void btnCheckAll_ItemClick(object sender, EventArgs e)
        {
            dbList.CheckAllNodes(sender, e);
        }

        private void btnUncheckAll_ItemClick(object sender, EventArgs e)
        {
            dbList.UncheckAllNodes(sender, e);
        }

        private void btnCheckSelected_ItemClick(object sender, EventArgs e)
        {
            dbList.CheckSelected(sender, e);
        }

        private void btnUncheckSelected_ItemClick(object sender, EventArgs e)
        {
            dbList.UncheckSelected(sender, e);
        }

        private void btnExpandAll_ItemClick(object sender, EventArgs e)
        {
            dbList.ExpandAll(sender, e);
        }

        private void btnCollapseAll_ItemClick(object sender, EventArgs e)
        {
            dbList.CollapseAll(sender, e);
        }

        /// <summary>
        /// Resets database list
        /// </summary>
        public void Reset()
        {
            dbList.ResetList();
        }

        /// <summary>
        /// Saving database list
        /// </summary>
        public void Save()
        {
            dbList.DoSaveDatabaseListAs(true);
        }

        private void btnRemoveServer_ItemClick(object sender, ItemClickEventArgs e)
        {
            dbList.removeSelectedServer();
        }

        /// <summary>
        /// Disposing components also disposes barManager1 and barAndDockingController1, because
        /// both were created with that container. The base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar bar2, which fills its row and cannot be customized or closed. Its
        /// static items have no border and act as 3 or 10 pixel spacers between buttons, and Expand
        /// all and Collapse all are aligned right. Each button gets a tooltip and its click
        /// handler. dbList fills a one-cell table below the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuperToolTip superToolTipOpenList = new SuperToolTip();
            ToolTipItem toolTipItemOpenList = new ToolTipItem();
            SuperToolTip superToolTipInsertList = new SuperToolTip();
            ToolTipItem toolTipItemInsertList = new ToolTipItem();
            SuperToolTip superToolTipAdd = new SuperToolTip();
            ToolTipItem toolTipItemAdd = new ToolTipItem();
            SuperToolTip superToolTipRemove = new SuperToolTip();
            ToolTipItem toolTipItemRemove = new ToolTipItem();
            SuperToolTip superToolTipRemoveServer = new SuperToolTip();
            ToolTipItem toolTipItemRemoveServer = new ToolTipItem();
            SuperToolTip superToolTipCheckAll = new SuperToolTip();
            ToolTipItem toolTipItemCheckAll = new ToolTipItem();
            SuperToolTip superToolTipUncheckAll = new SuperToolTip();
            ToolTipItem toolTipItemUncheckAll = new ToolTipItem();
            SuperToolTip superToolTipCheckSelected = new SuperToolTip();
            ToolTipItem toolTipItemCheckSelected = new ToolTipItem();
            SuperToolTip superToolTipUncheckSelected = new SuperToolTip();
            ToolTipItem toolTipItemUncheckSelected = new ToolTipItem();
            SuperToolTip superToolTipExpandAll = new SuperToolTip();
            ToolTipItem toolTipItemExpandAll = new ToolTipItem();
            SuperToolTip superToolTipCollapseAll = new SuperToolTip();
            ToolTipItem toolTipItemCollapseAll = new ToolTipItem();
            btnOpenList = new BarButtonItem();
            btnInsertList = new BarButtonItem();
            btnAdd = new BarButtonItem();
            btnRemove = new BarButtonItem();
            bar2 = new Bar();
            barStaticItem4 = new BarStaticItem();
            barStaticItem1 = new BarStaticItem();
            barStaticItem2 = new BarStaticItem();
            barStaticItem3 = new BarStaticItem();
            btnRemoveServer = new BarButtonItem();
            btnCheckAll = new BarButtonItem();
            btnUncheckAll = new BarButtonItem();
            btnCheckSelected = new BarButtonItem();
            btnUncheckSelected = new BarButtonItem();
            btnExpandAll = new BarButtonItem();
            btnCollapseAll = new BarButtonItem();
            barStaticItem5 = new BarStaticItem();
            barManager1 = new BarManager(components);
            barAndDockingController1 = new BarAndDockingController(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            dbList = new DatabaseListDx();
            tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)barAndDockingController1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnOpenList
            // 
            btnOpenList.Id = 0;
            btnOpenList.Name = "btnOpenList";
            toolTipItemOpenList.Text = Tooltips.OpenDbList;
            superToolTipOpenList.Items.Add(toolTipItemOpenList);
            btnOpenList.SuperTip = superToolTipOpenList;
            btnOpenList.ItemClick += new ItemClickEventHandler(btnOpenList_Click);
            // 
            // btnInsertList
            // 
            btnInsertList.Id = 1;
            btnInsertList.Name = "btnInsertList";
            toolTipItemInsertList.Text = Tooltips.InsertDbFromList;
            superToolTipInsertList.Items.Add(toolTipItemInsertList);
            btnInsertList.SuperTip = superToolTipInsertList;
            btnInsertList.ItemClick += new ItemClickEventHandler(btnInsertList_Click);
            // 
            // btnAdd
            // 
            btnAdd.Id = 2;
            btnAdd.Name = "btnAdd";
            toolTipItemAdd.Text = Tooltips.AddDbToList;
            superToolTipAdd.Items.Add(toolTipItemAdd);
            btnAdd.SuperTip = superToolTipAdd;
            btnAdd.ItemClick += new ItemClickEventHandler(btnAdd_Click);
            // 
            // btnRemove
            // 
            btnRemove.Id = 3;
            btnRemove.Name = "btnRemove";
            toolTipItemRemove.Text = Tooltips.RemoveSelectedDb;
            superToolTipRemove.Items.Add(toolTipItemRemove);
            btnRemove.SuperTip = superToolTipRemove;
            btnRemove.ItemClick += new ItemClickEventHandler(btnRemove_Click);
            // 
            // bar2
            // 
            bar2.BarItemHorzIndent = 3;
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnOpenList, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem1, true),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnInsertList, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem2),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnAdd, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem3),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnRemove, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem3),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnRemoveServer, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem1, true),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnCheckAll, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem3),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnUncheckAll, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem3),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnCheckSelected, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem3),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnUncheckSelected, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnExpandAll, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(barStaticItem3),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnCollapseAll, BarItemPaintStyle.CaptionGlyph)});
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableClose = true;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.DrawBorder = false;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // barStaticItem4
            // 
            barStaticItem4.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            barStaticItem4.Id = 13;
            barStaticItem4.Name = "barStaticItem4";
            barStaticItem4.Size = new Size(10, 0);
            // 
            // barStaticItem1
            // 
            barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            barStaticItem1.Id = 0;
            barStaticItem1.Name = "barStaticItem1";
            barStaticItem1.Size = new Size(3, 0);
            barStaticItem1.Width = 3;
            // 
            // barStaticItem2
            // 
            barStaticItem2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            barStaticItem2.Id = 10;
            barStaticItem2.Name = "barStaticItem2";
            barStaticItem2.Size = new Size(10, 0);
            barStaticItem2.Width = 10;
            // 
            // barStaticItem3
            // 
            barStaticItem3.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            barStaticItem3.Id = 11;
            barStaticItem3.Name = "barStaticItem3";
            barStaticItem3.Size = new Size(10, 0);
            barStaticItem3.Width = 10;
            // 
            // btnRemoveServer
            // 
            btnRemoveServer.Id = 12;
            btnRemoveServer.Name = "btnRemoveServer";
            toolTipItemRemoveServer.Text = Tooltips.RemoveSelectedServer;
            superToolTipRemoveServer.Items.Add(toolTipItemRemoveServer);
            btnRemoveServer.SuperTip = superToolTipRemoveServer;
            btnRemoveServer.ItemClick += new ItemClickEventHandler(btnRemoveServer_ItemClick);
            // 
            // btnCheckAll
            // 
            btnCheckAll.Id = 10;
            btnCheckAll.Name = "btnCheckAll";
            toolTipItemCheckAll.Text = GuiStrings.CheckAll;
            superToolTipCheckAll.Items.Add(toolTipItemCheckAll);
            btnCheckAll.SuperTip = superToolTipCheckAll;
            btnCheckAll.ItemClick += new ItemClickEventHandler(btnCheckAll_ItemClick);
            // 
            // btnUncheckAll
            // 
            btnUncheckAll.Id = 11;
            btnUncheckAll.Name = "btnUncheckAll";
            toolTipItemUncheckAll.Text = Tooltips.UncheckAll;
            superToolTipUncheckAll.Items.Add(toolTipItemUncheckAll);
            btnUncheckAll.SuperTip = superToolTipUncheckAll;
            btnUncheckAll.ItemClick += new ItemClickEventHandler(btnUncheckAll_ItemClick);
            // 
            // btnCheckSelected
            // 
            btnCheckSelected.Id = 12;
            btnCheckSelected.Name = "btnCheckSelected";
            toolTipItemCheckSelected.Text = "Check selected";
            superToolTipCheckSelected.Items.Add(toolTipItemCheckSelected);
            btnCheckSelected.SuperTip = superToolTipCheckSelected;
            btnCheckSelected.ItemClick += new ItemClickEventHandler(btnCheckSelected_ItemClick);
            // 
            // btnUncheckSelected
            // 
            btnUncheckSelected.Id = 13;
            btnUncheckSelected.Name = "btnUncheckSelected";
            toolTipItemUncheckSelected.Text = "Uncheck selected";
            superToolTipUncheckSelected.Items.Add(toolTipItemUncheckSelected);
            btnUncheckSelected.SuperTip = superToolTipUncheckSelected;
            btnUncheckSelected.ItemClick += new ItemClickEventHandler(btnUncheckSelected_ItemClick);
            // 
            // btnExpandAll
            // 
            btnExpandAll.Alignment = BarItemLinkAlignment.Right;
            btnExpandAll.Id = 14;
            btnExpandAll.Name = "btnExpandAll";
            toolTipItemExpandAll.Text = "Expand all";
            superToolTipExpandAll.Items.Add(toolTipItemExpandAll);
            btnExpandAll.SuperTip = superToolTipExpandAll;
            btnExpandAll.ItemClick += new ItemClickEventHandler(btnExpandAll_ItemClick);
            // 
            // btnCollapseAll
            // 
            btnCollapseAll.Alignment = BarItemLinkAlignment.Right;
            btnCollapseAll.Id = 15;
            btnCollapseAll.Name = "btnCollapseAll";
            toolTipItemCollapseAll.Text = "Collapse all";
            superToolTipCollapseAll.Items.Add(toolTipItemCollapseAll);
            btnCollapseAll.SuperTip = superToolTipCollapseAll;
            btnCollapseAll.ItemClick += new ItemClickEventHandler(btnCollapseAll_ItemClick);
            // 
            // barStaticItem5
            // 
            barStaticItem5.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            barStaticItem5.Id = 13;
            barStaticItem5.Name = "barStaticItem5";
            barStaticItem5.Size = new Size(3, 0);
            barStaticItem5.Width = 3;
            // 
            // barManager1
            // 
            barManager1.AllowCustomization = false;
            barManager1.AllowMoveBarOnToolbar = false;
            barManager1.AllowQuickCustomization = false;
            barManager1.AllowShowToolbarsPopup = false;
            barManager1.Bars.AddRange(new Bar[] { bar2 });
            barManager1.Controller = barAndDockingController1;
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] {
                btnOpenList,
                barStaticItem1,
                btnInsertList,
                barStaticItem2,
                btnAdd,
                barStaticItem3,
                barStaticItem4,
                btnRemove,
                btnRemoveServer,
                barStaticItem5,
                btnCheckAll,
                btnUncheckAll,
                btnCheckSelected,
                btnUncheckSelected,
                btnExpandAll,
                btnCollapseAll});
            barManager1.MaxItemId = 15;
            // 
            // barAndDockingController1
            // 
            barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(400, 29);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 400);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(400, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 29);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 371);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(400, 29);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 371);
            // 
            // dbList
            // 
            dbList.ContextMenuIsEdit = false;
            dbList.Dock = DockStyle.Fill;
            dbList.FilePath = null;
            dbList.Location = new Point(0, 6);
            dbList.Margin = new Padding(0, 6, 3, 3);
            dbList.Name = "dbList";
            dbList.Size = new Size(397, 362);
            dbList.TabIndex = 9;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(dbList, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 29);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(400, 371);
            tableLayoutPanel1.TabIndex = 14;
            // 
            // EditDatabaseListDx
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Margin = new Padding(0);
            Name = "EditDatabaseListDx";
            Size = new Size(400, 400);
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)barAndDockingController1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
