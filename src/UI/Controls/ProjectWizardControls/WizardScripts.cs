/*
 * A wizard page that puts a ScriptsDx script tree under a toolbar and turns each toolbar click
 * into a call on that tree. Most handlers forward directly. The edit, remove and save handlers
 * first check the current selection through tlScripts, and show an info message instead of acting
 * when it does not fit. Glyphs are set in code after the designer builds the buttons. The
 * constructor also points tlScripts at the tree list that scripts actually shows.
 */
using System;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.UI.Forms;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Propagate.UI.Controls.ProjectWizardControls
{
    public partial class WizardScripts : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Constructor WizardScripts
        /// </summary>
        public WizardScripts()
        {
            // Creates the toolbar buttons and the scripts control; SetupIcons and the lines below
            // would hit null fields if run before this.
            InitializeComponent();
            SetupIcons();
            // Replaces the standalone TreeList the field was initialised with, so selection checks
            // in the handlers read the tree the user sees.
            tlScripts = scripts.TreeListScripts;
            // Overrides the false value the designer assigns, so the setting in effect at runtime
            // is true.
            scripts.DisableNewScriptItem = true;
            ApplyUILanguage();
        }
        /// <summary>
        /// Gets whether wizard control is empty.
        /// </summary>
        public bool IsEmpty
        {

            get
            {
                // Inverts scripts.NotEmpty, so the page counts as empty exactly when scripts
                // reports not being non-empty.
                if (!scripts.NotEmpty)
                {
                    return true;
                }
                return false;
            }
        }

        private void ApplyUILanguage()
        {
        }

        private void bbNewScriptList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var addScriptListForm = new AddScriptListForm())
            {
                // The tree is refilled after the dialog closes, whatever the dialog returns, so a
                // list added in it shows up at once.
                addScriptListForm.ShowDialog(this);
                scripts.FillTree();
            }
        }

        private void bbOpenScriptList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.DoOpenScriptList();
            // Resizes the columns to fit whatever the opened list loaded.
            scripts.TreeListScripts.BestFitColumns();
        }

        private void btnAddScript_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.AddIntoSelectedList();
        }

        private void btnCheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           scripts.CheckEveryNode();
        }

        private void btnCheckSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.CheckSelectedNodes();
        }

        private void btnCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.TreeListScripts.CollapseAll();
        }

        private void btnEditScriptList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exactly one node must be selected and it must be a list node. Two selected nodes, or
            // one script item node, fall through to the message.
            if (tlScripts.Selection.Count == 1 && tlScripts.Selection[0].Tag is ScriptFileList)
            {
                scripts.DoEditList();
            }
            else
            {
                MetroMessage.Info(this, Properties.GuiStrings.ScriptListNotSelectedEdit);
            }
        }

        private void btnExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.TreeListScripts.ExpandAll();
        }

        private void btnInsert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.InsertIntoSelectedList();
        }

        private void btnMoveDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.MoveDown();
        }

        private void btnMoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.MoveUp();
        }

        private void btnRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With nothing selected the user is told and nothing is removed.
            if (tlScripts.Selection.Count < 1)
            {
               MetroMessage.Info(this, Properties.GuiStrings.ScriptNotSelectedRemove);
               return;
            }

            // Only script item nodes (ScriptFileListItem) count. The first one found triggers a
            // single DoRemoveScript call and ends the handler, however many items are selected.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlScripts.Selection)
            {
                if (node.Tag is ScriptFileListItem)
                {
                    scripts.DoRemoveScript();
                    return;
                }
            }
          // Reached when the selection holds only nodes that are not script items, such as list
          // nodes; the same message as an empty selection is shown.
          MetroMessage.Info(this, Properties.GuiStrings.ScriptNotSelectedRemove);
        }

        private void btnRemoveScriptList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.RemoveSelectedScriptList();
        }

        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty tree is reported before the selection is checked, so saving with no nodes
            // never reaches SaveListAs.
            if (scripts.TreeListScripts.AllNodesCount == 0)
            {
                MetroMessage.Info(this, Properties.GuiStrings.ScriptSaveEmpty);
                return;
            }
            // Saving needs exactly one selected list node; its Tag is the ScriptFileList passed to
            // SaveListAs.
            if (tlScripts.Selection.Count == 1 && tlScripts.Selection[0].Tag is ScriptFileList)
            { 
                scripts.SaveListAs((ScriptFileList)tlScripts.Selection[0].Tag);
            }
            else
            {
                MetroMessage.Info(this, Properties.GuiStrings.ScriptListNotSelectedSave);
            }
        }
        
        private void btnUncheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.UncheckEveryNode();
        }

        private void btnUncheckSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            scripts.UncheckSelectedNodes();
        }

        private void SetupIcons()
        {
            // The designer sets no glyphs, so each button's image is built here from a base icon
            // with an overlay, some docked to a given corner.
            bbOpenScriptList.Glyph=
                Icons.Open_Script.Small(Overlays.Font_TT, OverlayDock.BottomRight);

            bbNewScriptList.Glyph =
                Icons.Add_Object.Small(Overlays.New);

            btnAddScript.Glyph =
                Icons.SQL_Script.Small(Overlays.Plus);

            btnInsert.Glyph =
                Icons.SQL_Script.Small(Overlays.Add);

            btnRemove.Glyph =
                Icons.SQL_Script.Small(Overlays.Delete);

            btnSave.Glyph =
                Icons.Add_Object.Small(Overlays.Save);

            btnMoveUp.Glyph =
                Icons.SQL_Script.Small(Overlays.ArrowUp, OverlayDock.BottomRight);

            btnMoveDown.Glyph =
                Icons.SQL_Script.Small(Overlays.ArrowDown, OverlayDock.BottomRight);

            // The check, expand and collapse buttons use plain button-style icons without
            // overlays.
            btnCheckSelected.Glyph =
                Icons.Check_column.Button();

            btnUncheckSelected.Glyph =
                Icons.Uncheck_column.Button();

            btnExpandAll.Glyph =
                Icons.Expand.Button();

            btnCollapseAll.Glyph =
                Icons.Collapse_all.Button();

            btnCheckAll.Glyph =
                Icons.Check.Button();

            btnUncheckAll.Glyph =
                Icons.Uncheck.Button();

            btnRemoveScriptList.Glyph =
               Icons.Add_Object.Small(Overlays.Delete);

            btnEditScriptList.Glyph =
               Icons.Add_Object.Small(Overlays.Edit, OverlayDock.BottomLeft);
        }
    }
}
