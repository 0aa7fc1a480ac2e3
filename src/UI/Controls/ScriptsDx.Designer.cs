namespace SelsaRen.Propagate.UI.Controls
{
    partial class ScriptsDx
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcScript;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbOpenScriptList;
        private DevExpress.XtraBars.BarButtonItem bbEditScriptList;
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
        internal DevExpress.XtraTreeList.TreeList tlScripts;
        private DevExpress.XtraBars.BarButtonItem btnSaveScript;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem btnNewScriptList;
        private DevExpress.XtraBars.BarButtonItem btnNewScript;
        private DevExpress.XtraBars.BarStaticItem barStaticItem15;
        private DevExpress.XtraBars.BarStaticItem barStaticItem16;
        private DevExpress.XtraBars.BarButtonItem btnRemoveList;
        private DevExpress.XtraBars.BarStaticItem barStaticItem17;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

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
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbEditScriptList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRemoveList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem17 = new DevExpress.XtraBars.BarStaticItem();
            this.bbOpenScriptList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem15 = new DevExpress.XtraBars.BarStaticItem();
            this.btnNewScriptList = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.btnInsert = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.btnAddScript = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem14 = new DevExpress.XtraBars.BarStaticItem();
            this.btnSaveScript = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            this.btnNewScript = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem7 = new DevExpress.XtraBars.BarStaticItem();
            this.btnMoveDown = new DevExpress.XtraBars.BarButtonItem();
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
            this.tlScripts = new DevExpress.XtraTreeList.TreeList();
            this.tlcScript = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlScripts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbEditScriptList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRemoveList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem17),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbOpenScriptList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem15),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNewScriptList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnInsert, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAddScript, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem14),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSaveScript, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            this.bar2.Visible = false;
            // 
            // bbEditScriptList
            // 
            this.bbEditScriptList.Id = 1;
            this.bbEditScriptList.Name = "bbEditScriptList";
            toolTipItem1.Text = "Edit selected script list";
            superToolTip1.Items.Add(toolTipItem1);
            this.bbEditScriptList.SuperTip = superToolTip1;
            this.bbEditScriptList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbEditScriptList_ItemClick);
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
            toolTipItem2.Text = "Save selected script list";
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
            this.btnRemoveList.Id = 34;
            this.btnRemoveList.Name = "btnRemoveList";
            toolTipItem3.Text = "Remove selected script list(s)";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnRemoveList.SuperTip = superToolTip3;
            this.btnRemoveList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveList_ItemClick);
            // 
            // barStaticItem17
            // 
            this.barStaticItem17.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem17.Id = 35;
            this.barStaticItem17.Name = "barStaticItem17";
            this.barStaticItem17.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem17.Width = 10;
            // 
            // bbOpenScriptList
            // 
            this.bbOpenScriptList.Id = 0;
            this.bbOpenScriptList.Name = "bbOpenScriptList";
            toolTipItem4.Text = "Open script list";
            superToolTip4.Items.Add(toolTipItem4);
            this.bbOpenScriptList.SuperTip = superToolTip4;
            this.bbOpenScriptList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbOpenScriptList_ItemClick);
            // 
            // barStaticItem15
            // 
            this.barStaticItem15.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem15.Id = 32;
            this.barStaticItem15.Name = "barStaticItem15";
            this.barStaticItem15.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem15.Width = 10;
            // 
            // btnNewScriptList
            // 
            this.btnNewScriptList.Id = 30;
            this.btnNewScriptList.Name = "btnNewScriptList";
            toolTipItem5.Text = "New script list";
            superToolTip5.Items.Add(toolTipItem5);
            this.btnNewScriptList.SuperTip = superToolTip5;
            this.btnNewScriptList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewScriptList_ItemClick);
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
            toolTipItem6.Text = "Insert script(s) from a list";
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
            // btnAddScript
            // 
            this.btnAddScript.Id = 4;
            this.btnAddScript.Name = "btnAddScript";
            toolTipItem7.Text = "Add script(s)";
            superToolTip7.Items.Add(toolTipItem7);
            this.btnAddScript.SuperTip = superToolTip7;
            this.btnAddScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddScript_ItemClick);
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
            toolTipItem8.Text = "Remove selected script(s)";
            superToolTip8.Items.Add(toolTipItem8);
            this.btnRemove.SuperTip = superToolTip8;
            this.btnRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemove_ItemClick);
            // 
            // barStaticItem14
            // 
            this.barStaticItem14.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem14.Id = 29;
            this.barStaticItem14.Name = "barStaticItem14";
            this.barStaticItem14.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem14.Width = 10;
            // 
            // btnSaveScript
            // 
            this.btnSaveScript.Id = 30;
            this.btnSaveScript.Name = "btnSaveScript";
            toolTipItem9.Text = "Save selected script";
            superToolTip9.Items.Add(toolTipItem9);
            this.btnSaveScript.SuperTip = superToolTip9;
            this.btnSaveScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveScript_ItemClick);
            // 
            // barStaticItem6
            // 
            this.barStaticItem6.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem6.Id = 21;
            this.barStaticItem6.Name = "barStaticItem6";
            this.barStaticItem6.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem6.Width = 10;
            // 
            // btnNewScript
            // 
            this.btnNewScript.Id = 31;
            this.btnNewScript.Name = "btnNewScript";
            toolTipItem10.Text = "New script";
            superToolTip10.Items.Add(toolTipItem10);
            this.btnNewScript.SuperTip = superToolTip10;
            this.btnNewScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewScript_ItemClick);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Id = 8;
            this.btnMoveUp.Name = "btnMoveUp";
            toolTipItem11.Text = "Move up";
            superToolTip11.Items.Add(toolTipItem11);
            this.btnMoveUp.SuperTip = superToolTip11;
            this.btnMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveUp_ItemClick);
            // 
            // barStaticItem7
            // 
            this.barStaticItem7.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem7.Id = 22;
            this.barStaticItem7.Name = "barStaticItem7";
            this.barStaticItem7.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem7.Width = 10;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Id = 9;
            this.btnMoveDown.Name = "btnMoveDown";
            toolTipItem12.Text = "Move down";
            superToolTip12.Items.Add(toolTipItem12);
            this.btnMoveDown.SuperTip = superToolTip12;
            this.btnMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveDown_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnMoveUp, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem7),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnMoveDown, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem6),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNewScript, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem16, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem9),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUncheckAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem10),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem11),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUncheckSelected, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem12),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExpandAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem13),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCollapseAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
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
            this.barStaticItem16.Id = 33;
            this.barStaticItem16.Name = "barStaticItem16";
            this.barStaticItem16.Size = new System.Drawing.Size(3, 0);
            this.barStaticItem16.Width = 3;
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Id = 10;
            this.btnCheckAll.Name = "btnCheckAll";
            toolTipItem13.Text = "Check all";
            superToolTip13.Items.Add(toolTipItem13);
            this.btnCheckAll.SuperTip = superToolTip13;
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
            toolTipItem14.Text = "Uncheck all";
            superToolTip14.Items.Add(toolTipItem14);
            this.btnUncheckAll.SuperTip = superToolTip14;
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
            toolTipItem15.Text = "Check selected";
            superToolTip15.Items.Add(toolTipItem15);
            this.btnCheckSelected.SuperTip = superToolTip15;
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
            toolTipItem16.Text = "Uncheck selected";
            superToolTip16.Items.Add(toolTipItem16);
            this.btnUncheckSelected.SuperTip = superToolTip16;
            this.btnUncheckSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUncheckSelected_ItemClick);
            // 
            // barStaticItem12
            // 
            this.barStaticItem12.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem12.Id = 27;
            this.barStaticItem12.Name = "barStaticItem12";
            this.barStaticItem12.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem12.Width = 10;
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Id = 14;
            this.btnExpandAll.Name = "btnExpandAll";
            toolTipItem17.Text = "Expand all ";
            superToolTip17.Items.Add(toolTipItem17);
            this.btnExpandAll.SuperTip = superToolTip17;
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
            toolTipItem18.Text = "Collapse all ";
            superToolTip18.Items.Add(toolTipItem18);
            this.btnCollapseAll.SuperTip = superToolTip18;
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
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(392, 41);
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
            this.bbOpenScriptList,
            this.bbEditScriptList,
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
            this.barStaticItem13,
            this.barStaticItem14,
            this.btnSaveScript,
            this.btnNewScriptList,
            this.btnNewScript,
            this.barStaticItem15,
            this.barStaticItem16,
            this.btnRemoveList,
            this.barStaticItem17});
            this.barManager1.MaxItemId = 36;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 424);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(392, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 41);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 383);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(392, 41);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 383);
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
            // tlScripts
            // 
            this.tlScripts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcScript});
            this.tlScripts.Location = new System.Drawing.Point(2, 8);
            this.tlScripts.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tlScripts.Name = "tlScripts";
            this.tlScripts.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlScripts.OptionsMenu.EnableNodeMenu = false;
            this.tlScripts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlScripts.OptionsSelection.MultiSelect = true;
            this.tlScripts.OptionsSelection.MultiSelectMode = DevExpress.XtraTreeList.TreeListMultiSelectMode.CellSelect;
            this.tlScripts.OptionsSelection.SelectNodesOnRightClick = true;
            this.tlScripts.OptionsView.AnimationType = DevExpress.XtraTreeList.TreeListAnimationType.NeverAnimate;
            this.tlScripts.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.tlScripts.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.tlScripts.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this.tlScripts.OptionsView.ShowColumns = false;
            this.tlScripts.OptionsView.ShowHorzLines = false;
            this.tlScripts.OptionsView.ShowIndicator = false;
            this.tlScripts.OptionsView.ShowVertLines = false;
            this.tlScripts.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlScripts.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.tlScripts.Size = new System.Drawing.Size(388, 373);
            this.tlScripts.TabIndex = 0;
            this.tlScripts.TreeLevelWidth = 12;
            this.tlScripts.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.tlScripts_BeforeExpand);
            this.tlScripts.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.tlScripts_AfterExpand);
            this.tlScripts.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlScripts_AfterCheckNode);
            this.tlScripts.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.tlScripts_NodeChanged);
            this.tlScripts.SelectionChanged += new System.EventHandler(this.tlScripts_SelectionChanged);
            this.tlScripts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlScripts_MouseUp);
            // 
            // tlcScript
            // 
            this.tlcScript.Caption = "Scripts";
            this.tlcScript.FieldName = " ";
            this.tlcScript.ImageOptions.ImageIndex = 0;
            this.tlcScript.MinWidth = 48;
            this.tlcScript.Name = "tlcScript";
            this.tlcScript.OptionsColumn.AllowEdit = false;
            this.tlcScript.OptionsColumn.ShowInExpressionEditor = false;
            this.tlcScript.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.tlcScript.Visible = true;
            this.tlcScript.VisibleIndex = 0;
            this.tlcScript.Width = 93;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.tlScripts);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 41);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.UseParentAutoScaleFactor = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(392, 383);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 6, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(392, 383);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tlScripts;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(392, 377);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ScriptsDx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(0, 10, 3, 3);
            this.Name = "ScriptsDx";
            this.Size = new System.Drawing.Size(392, 424);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlScripts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
