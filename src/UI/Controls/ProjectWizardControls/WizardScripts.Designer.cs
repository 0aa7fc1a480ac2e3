namespace SelsaRen.Propagate.UI.Controls.ProjectWizardControls
{
    partial class WizardScripts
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
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem33 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip35 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem35 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip37 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip38 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbNewScriptList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.bbOpenScriptList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem14 = new DevExpress.XtraBars.BarStaticItem();
            this.btnEditScriptList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem13 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRemoveScriptList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.btnInsert = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.btnAddScript = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            this.btnMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem7 = new DevExpress.XtraBars.BarStaticItem();
            this.btnMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem8 = new DevExpress.XtraBars.BarStaticItem();
            this.btnCheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem9 = new DevExpress.XtraBars.BarStaticItem();
            this.btnUncheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem10 = new DevExpress.XtraBars.BarStaticItem();
            this.btnCheckSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem11 = new DevExpress.XtraBars.BarStaticItem();
            this.btnUncheckSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem12 = new DevExpress.XtraBars.BarStaticItem();
            this.btnCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.scripts = new SelsaRen.Propagate.UI.Controls.ScriptsDx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.bbOpenScriptList,
            this.bbNewScriptList,
            this.btnAddScript,
            this.btnInsert,
            this.btnSave,
            this.btnRemove,
            this.btnMoveUp,
            this.btnMoveDown,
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
            this.btnRemoveScriptList,
            this.barStaticItem13,
            this.barStaticItem14,
            this.btnEditScriptList});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 32;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbNewScriptList, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbOpenScriptList, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem14),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnEditScriptList, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem13),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnRemoveScriptList, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3, true),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnInsert, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnAddScript, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem6),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnMoveUp, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem7),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnMoveDown, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem8, true),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnCheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem9),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnUncheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem10),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnCheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem11),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnUncheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnExpandAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem12),
            new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnCollapseAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bbNewScriptList
            // 
            this.bbNewScriptList.Id = 1;
            this.bbNewScriptList.Name = "bbNewScriptList";
            toolTipItem25.Text = global::SelsaRen.Propagate.Properties.GuiStrings.CreateNewScriptList;
            superToolTip25.Items.Add(toolTipItem25);
            this.bbNewScriptList.SuperTip = superToolTip25;
            this.bbNewScriptList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbNewScriptList_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 16;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem1.Width = 10;
            // 
            // bbOpenScriptList
            // 
            this.bbOpenScriptList.Id = 0;
            this.bbOpenScriptList.Name = "bbOpenScriptList";
            toolTipItem26.Text = global::SelsaRen.Propagate.Properties.Tooltips.OpenScriptListTT;
            superToolTip26.Items.Add(toolTipItem26);
            this.bbOpenScriptList.SuperTip = superToolTip26;
            this.bbOpenScriptList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbOpenScriptList_ItemClick);
            // 
            // barStaticItem14
            // 
            this.barStaticItem14.Id = 31;
            this.barStaticItem14.Name = "barStaticItem14";
            this.barStaticItem14.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem14.Width = 10;
            // 
            // btnEditScriptList
            // 
            this.btnEditScriptList.Id = 30;
            this.btnEditScriptList.Name = "btnEditScriptList";
            toolTipItem29.Text = "Edit selected script list";
            superToolTip29.Items.Add(toolTipItem29);
            this.btnEditScriptList.SuperTip = superToolTip29;
            this.btnEditScriptList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditScriptList_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Id = 17;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem2.Width = 10;
            // 
            // btnSave
            // 
            this.btnSave.Id = 6;
            this.btnSave.Name = "btnSave";
            toolTipItem30.Text = "Save selected script list";
            superToolTip30.Items.Add(toolTipItem30);
            this.btnSave.SuperTip = superToolTip30;
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // barStaticItem13
            // 
            this.barStaticItem13.Id = 30;
            this.barStaticItem13.Name = "barStaticItem13";
            this.barStaticItem13.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem13.Width = 10;
            // 
            // btnRemoveScriptList
            // 
            this.btnRemoveScriptList.Id = 28;
            this.btnRemoveScriptList.Name = "btnRemoveScriptList";
            toolTipItem31.Text = "Remove selected script list";
            superToolTip31.Items.Add(toolTipItem31);
            this.btnRemoveScriptList.SuperTip = superToolTip31;
            this.btnRemoveScriptList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveScriptList_ItemClick);
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Id = 18;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.Size = new System.Drawing.Size(3, 0);
            this.barStaticItem3.Width = 3;
            // 
            // btnInsert
            // 
            this.btnInsert.Id = 5;
            this.btnInsert.Name = "btnInsert";
            toolTipItem32.Text = "Insert script(s) from a script list";
            superToolTip32.Items.Add(toolTipItem32);
            this.btnInsert.SuperTip = superToolTip32;
            this.btnInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsert_ItemClick);
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Id = 19;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem4.Width = 10;
            // 
            // btnAddScript
            // 
            this.btnAddScript.Id = 4;
            this.btnAddScript.Name = "btnAddScript";
            toolTipItem33.Text = "Add script(s)";
            superToolTip33.Items.Add(toolTipItem33);
            this.btnAddScript.SuperTip = superToolTip33;
            this.btnAddScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddScript_ItemClick);
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Id = 20;
            this.barStaticItem5.Name = "barStaticItem5";
            this.barStaticItem5.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem5.Width = 10;
            // 
            // btnRemove
            // 
            this.btnRemove.Id = 7;
            this.btnRemove.Name = "btnRemove";
            toolTipItem34.Text = "Remove selected script(s)";
            superToolTip34.Items.Add(toolTipItem34);
            this.btnRemove.SuperTip = superToolTip34;
            this.btnRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemove_ItemClick);
            // 
            // barStaticItem6
            // 
            this.barStaticItem6.Id = 21;
            this.barStaticItem6.Name = "barStaticItem6";
            this.barStaticItem6.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem6.Width = 10;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Id = 8;
            this.btnMoveUp.Name = "btnMoveUp";
            toolTipItem35.Text = "Move up";
            superToolTip35.Items.Add(toolTipItem35);
            this.btnMoveUp.SuperTip = superToolTip35;
            this.btnMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveUp_ItemClick);
            // 
            // barStaticItem7
            // 
            this.barStaticItem7.Id = 22;
            this.barStaticItem7.Name = "barStaticItem7";
            this.barStaticItem7.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem7.Width = 10;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Id = 9;
            this.btnMoveDown.Name = "btnMoveDown";
            toolTipItem36.Text = "Move down";
            superToolTip36.Items.Add(toolTipItem36);
            this.btnMoveDown.SuperTip = superToolTip36;
            this.btnMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveDown_ItemClick);
            // 
            // barStaticItem8
            // 
            this.barStaticItem8.Id = 23;
            this.barStaticItem8.Name = "barStaticItem8";
            this.barStaticItem8.Size = new System.Drawing.Size(3, 0);
            this.barStaticItem8.Width = 3;
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Id = 10;
            this.btnCheckAll.Name = "btnCheckAll";
            toolTipItem37.Text = "Check all";
            superToolTip37.Items.Add(toolTipItem37);
            this.btnCheckAll.SuperTip = superToolTip37;
            this.btnCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckAll_ItemClick);
            // 
            // barStaticItem9
            // 
            this.barStaticItem9.Id = 24;
            this.barStaticItem9.Name = "barStaticItem9";
            this.barStaticItem9.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem9.Width = 10;
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.Id = 11;
            this.btnUncheckAll.Name = "btnUncheckAll";
            toolTipItem38.Text = "Uncheck all";
            superToolTip38.Items.Add(toolTipItem38);
            this.btnUncheckAll.SuperTip = superToolTip38;
            this.btnUncheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUncheckAll_ItemClick);
            // 
            // barStaticItem10
            // 
            this.barStaticItem10.Id = 25;
            this.barStaticItem10.Name = "barStaticItem10";
            this.barStaticItem10.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem10.Width = 10;
            // 
            // btnCheckSelected
            // 
            this.btnCheckSelected.Id = 12;
            this.btnCheckSelected.Name = "btnCheckSelected";
            toolTipItem1.Text = "Check selected";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCheckSelected.SuperTip = superToolTip1;
            this.btnCheckSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckSelected_ItemClick);
            // 
            // barStaticItem11
            // 
            this.barStaticItem11.Id = 26;
            this.barStaticItem11.Name = "barStaticItem11";
            this.barStaticItem11.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem11.Width = 10;
            // 
            // btnUncheckSelected
            // 
            this.btnUncheckSelected.Id = 13;
            this.btnUncheckSelected.Name = "btnUncheckSelected";
            toolTipItem2.Text = "Uncheck selected";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnUncheckSelected.SuperTip = superToolTip2;
            this.btnUncheckSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUncheckSelected_ItemClick);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnExpandAll.Id = 14;
            this.btnExpandAll.Name = "btnExpandAll";
            toolTipItem3.Text = "Expand all";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnExpandAll.SuperTip = superToolTip3;
            this.btnExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExpandAll_ItemClick);
            // 
            // barStaticItem12
            // 
            this.barStaticItem12.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem12.Id = 27;
            this.barStaticItem12.Name = "barStaticItem12";
            this.barStaticItem12.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem12.Width = 10;
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnCollapseAll.Id = 15;
            this.btnCollapseAll.Name = "btnCollapseAll";
            toolTipItem4.Text = "Collapse all";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnCollapseAll.SuperTip = superToolTip4;
            this.btnCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCollapseAll_ItemClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(410, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 604);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(410, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 584);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(410, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 584);
            // 
            // scripts
            // 
            this.scripts.DisableNewScriptItem = false;
            this.scripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scripts.Location = new System.Drawing.Point(0, 11);
            this.scripts.Margin = new System.Windows.Forms.Padding(0, 11, 0, 0);
            this.scripts.Name = "scripts";
            this.scripts.Size = new System.Drawing.Size(410, 573);
            this.scripts.TabIndex = 9;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.scripts, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 20);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(410, 584);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // WizardScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WizardScripts";
            this.Size = new System.Drawing.Size(410, 604);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbOpenScriptList;
        private DevExpress.XtraBars.BarButtonItem bbNewScriptList;
        internal ScriptsDx scripts;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarButtonItem btnAddScript;
        private DevExpress.XtraBars.BarButtonItem btnInsert;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnRemove;
        private DevExpress.XtraBars.BarButtonItem btnMoveUp;
        private DevExpress.XtraBars.BarButtonItem btnMoveDown;
        private DevExpress.XtraBars.BarButtonItem btnCheckAll;
        private DevExpress.XtraBars.BarButtonItem btnUncheckAll;
        private DevExpress.XtraBars.BarButtonItem btnCheckSelected;
        private DevExpress.XtraBars.BarButtonItem btnUncheckSelected;
        private DevExpress.XtraBars.BarButtonItem btnExpandAll;
        private DevExpress.XtraBars.BarButtonItem btnCollapseAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraBars.BarStaticItem barStaticItem7;
        private DevExpress.XtraBars.BarStaticItem barStaticItem8;
        private DevExpress.XtraBars.BarStaticItem barStaticItem9;
        private DevExpress.XtraBars.BarStaticItem barStaticItem10;
        private DevExpress.XtraBars.BarStaticItem barStaticItem11;
        private DevExpress.XtraBars.BarStaticItem barStaticItem12;
        private DevExpress.XtraBars.BarStaticItem barStaticItem13;
        private DevExpress.XtraBars.BarStaticItem barStaticItem14;
        private DevExpress.XtraBars.BarButtonItem btnRemoveScriptList;
        private DevExpress.XtraBars.BarButtonItem btnEditScriptList;
        private DevExpress.XtraTreeList.TreeList tlScripts = new DevExpress.XtraTreeList.TreeList();
    }
}
