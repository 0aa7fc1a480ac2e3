namespace SelsaRen.Propagate.UI.Controls.EditListControls
{
    partial class EditScriptListDx
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnInsertList = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenList = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveScript = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddScript = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gcScripts = new DevExpress.XtraGrid.GridControl();
            this.gvScripts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colScriptName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScripts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvScripts)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInsertList
            // 
            this.btnInsertList.Id = 3;
            this.btnInsertList.Name = "btnInsertList";
            toolTipItem1.Text = SelsaRen.Propagate.Properties.Tooltips.InsertScriptFromList;
            superToolTip1.Items.Add(toolTipItem1);
            this.btnInsertList.SuperTip = superToolTip1;
            this.btnInsertList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsertList_ItemClick);
            // 
            // btnOpenList
            // 
            this.btnOpenList.Id = 1;
            this.btnOpenList.Name = "btnOpenList";
            toolTipItem2.Text = SelsaRen.Propagate.Properties.Tooltips.OpenScriptListTT;
            superToolTip2.Items.Add(toolTipItem2);
            this.btnOpenList.SuperTip = superToolTip2;
            this.btnOpenList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenList_ItemClick);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Id = 7;
            this.btnMoveDown.Name = "btnMoveDown";
            toolTipItem3.Text = SelsaRen.Propagate.Properties.Tooltips.MoveDownTT;
            superToolTip3.Items.Add(toolTipItem3);
            this.btnMoveDown.SuperTip = superToolTip3;
            this.btnMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveDown_ItemClick);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Id = 6;
            this.btnMoveUp.Name = "btnMoveUp";
            toolTipItem4.Text = SelsaRen.Propagate.Properties.Tooltips.MoveUpTT;
            superToolTip4.Items.Add(toolTipItem4);
            this.btnMoveUp.SuperTip = superToolTip4;
            this.btnMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMoveUp_ItemClick);
            // 
            // btnRemoveScript
            // 
            this.btnRemoveScript.Id = 5;
            this.btnRemoveScript.Name = "btnRemoveScript";
            toolTipItem5.Text = SelsaRen.Propagate.Properties.Tooltips.RemoveScriptFromList;
            superToolTip5.Items.Add(toolTipItem5);
            this.btnRemoveScript.SuperTip = superToolTip5;
            this.btnRemoveScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveScript_ItemClick);
            // 
            // btnAddScript
            // 
            this.btnAddScript.Id = 4;
            this.btnAddScript.Name = "btnAddScript";
            toolTipItem6.Text = SelsaRen.Propagate.Properties.Tooltips.AddScriptToList;
            superToolTip6.Items.Add(toolTipItem6);
            this.btnAddScript.SuperTip = superToolTip6;
            this.btnAddScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddScript_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarItemHorzIndent = 3;
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOpenList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnInsertList, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAddScript, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRemoveScript, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnMoveUp, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnMoveDown, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            this.bar2.Visible = false;
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem5.Id = 11;
            this.barStaticItem5.Name = "barStaticItem5";
            this.barStaticItem5.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem5.Width = 10;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Id = 8;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem1.Width = 10;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem2.Id = 9;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem2.Width = 10;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem3.Id = 0;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem3.Width = 10;
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem4.Id = 10;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.Size = new System.Drawing.Size(10, 0);
            this.barStaticItem4.Width = 10;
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
            this.btnAddScript,
            this.btnInsertList,
            this.btnMoveDown,
            this.btnMoveUp,
            this.btnRemoveScript,
            this.btnOpenList,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barStaticItem4,
            this.barStaticItem5});
            this.barManager1.MaxItemId = 11;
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
            this.barDockControlTop.Size = new System.Drawing.Size(410, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 548);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(410, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 519);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(410, 29);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 519);
            // 
            // gcScripts
            // 
            this.gcScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcScripts.Location = new System.Drawing.Point(0, 8);
            this.gcScripts.MainView = this.gvScripts;
            this.gcScripts.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.gcScripts.MenuManager = this.barManager1;
            this.gcScripts.Name = "gcScripts";
            this.gcScripts.Size = new System.Drawing.Size(410, 511);
            this.gcScripts.TabIndex = 4;
            this.gcScripts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvScripts});
            this.gcScripts.Click += new System.EventHandler(this.gcScripts_Click);
            this.gcScripts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcScripts_KeyDown);
            this.gcScripts.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gcScripts_KeyUp);
            this.gcScripts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gcScripts_MouseDown);
            this.gcScripts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcScripts_MouseUp);
            // 
            // gvScripts
            // 
            this.gvScripts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colScriptName});
            this.gvScripts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvScripts.GridControl = this.gcScripts;
            this.gvScripts.Name = "gvScripts";
            this.gvScripts.OptionsPrint.PrintHorzLines = false;
            this.gvScripts.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvScripts.OptionsSelection.MultiSelect = true;
            this.gvScripts.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvScripts.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gvScripts.OptionsSelection.UseIndicatorForSelection = false;
            this.gvScripts.OptionsView.ShowGroupPanel = false;
            this.gvScripts.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvScripts.OptionsView.ShowIndicator = false;
            // 
            // colScriptName
            // 
            this.colScriptName.Caption = SelsaRen.Propagate.Properties.GuiStrings.ScriptList;
            this.colScriptName.FieldName = "ShortFilename";
            this.colScriptName.Name = "colScriptName";
            this.colScriptName.OptionsColumn.AllowEdit = false;
            this.colScriptName.OptionsColumn.AllowMove = false;
            this.colScriptName.OptionsColumn.ShowInExpressionEditor = false;
            this.colScriptName.Visible = true;
            this.colScriptName.VisibleIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gcScripts, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(410, 519);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // EditScriptListDx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EditScriptListDx";
            this.Size = new System.Drawing.Size(410, 548);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScripts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvScripts)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem btnOpenList;
        private DevExpress.XtraBars.BarButtonItem btnInsertList;
        private DevExpress.XtraBars.BarButtonItem btnMoveDown;
        private DevExpress.XtraBars.BarButtonItem btnMoveUp;
        private DevExpress.XtraBars.BarButtonItem btnRemoveScript;
        private DevExpress.XtraBars.BarButtonItem btnAddScript;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraGrid.Columns.GridColumn colScriptName;
        private DevExpress.XtraGrid.GridControl gcScripts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvScripts;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
