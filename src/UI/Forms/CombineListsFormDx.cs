/*
 * Shows two script lists side by side in grids and lets the user reorder, remove, copy or move
 * scripts between them, then save either list or both. Each list is a ScriptFileList loaded from
 * an .axslf file through an open or save dialog, and the grid is bound straight to its Scripts
 * collection, so row handles are used as indexes into that collection. Two focus flags are shared
 * by every edit action: a row focus change in a grid sets its flag, and a data source change or a
 * new list clears it. Remove, copy and move do nothing, or show a warning, until the matching flag
 * is set. The paths returned by the open and new-list steps are the targets of the save buttons,
 * and right-clicks build context menus that call the same click handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.UI.Controls.Dialogs;
using DevExpress.Data.Extensions;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Form that displays the existing 
    /// and allows creation of the new list
    /// </summary>
    public class CombineListsFormDx : DevExpress.XtraEditors.XtraForm
    {
        #region Constants

        /// <summary>
        /// axslf files filter
        /// </summary>
        private const string AXSLF_FILES = "Script list file (*.axslf)|*.axslf";

        #endregion

        #region Fields

        /// <summary>
        /// List for left view
        /// </summary>
        private ScriptFileList m_leftList = new ScriptFileList();

        /// <summary>
        /// List for left view used for reset functionality
        /// </summary>
        private ScriptFileList m_leftListReset = new ScriptFileList();

        /// <summary>
        /// Identifies if selected left script list in view
        /// </summary>
        private bool m_focusLeft = false;

        /// <summary>
        /// Identifies if selected right script list in view
        /// </summary>
        private bool m_focusRight = false;

        /// <summary>
        /// Path of the list on the left view
        /// </summary>
        private string m_pathForLeftList = string.Empty;

        /// <summary>
        /// Path of the list on the right view
        /// </summary>
        private string m_pathForRightList = string.Empty;

        /// <summary>
        /// The right side list
        /// </summary>
        private ScriptFileList m_rightList = new ScriptFileList();

        /// <summary>
        /// The right side list used for reset functionality
        /// </summary>
        private ScriptFileList m_rightListReset = new ScriptFileList();

        /// <summary>
        /// Bar popup from the last right-click, kept so the next right-click can dispose it before
        /// making a new one.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu m_popup;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CombineListsFormDX class
        /// </summary>
        public CombineListsFormDx()
        {
            // InitializeComponent must run before anything else here, because the lines below use
            // the designer-created labels, grids and buttons.
            InitializeComponent();
            SetIcons();

            lblCopy.Text = SelsaRen.Propagate.Properties.GuiStrings.Copy;
            lblMove.Text = SelsaRen.Propagate.Properties.GuiStrings.Move;

            // One editor instance goes into both grids and both first columns, so the ContextImage
            // set after adding it shows in both grids.
            RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();

            gcLeft.RepositoryItems.Add(repositoryItemTextEdit);
            gvLeft.Columns[0].ColumnEdit = repositoryItemTextEdit;

            gcRight.RepositoryItems.Add(repositoryItemTextEdit);
            gvRight.Columns[0].ColumnEdit = repositoryItemTextEdit;
            repositoryItemTextEdit.ContextImage = IconsExtensions.Small(Icons.Script);

            // KeyPreview lets the form's KeyDown handlers see keys before the focused control. Two
            // handlers end up attached: this one for F1 and the designer-wired one for Escape.
            KeyPreview = true;
            SkinManager.EnableFormSkins();
            // The title-bar help button is enabled in the designer (HelpButton = true); clicking
            // it opens the same help as F1.
            HelpButtonClicked += HelpButton_Clicked;
            KeyDown += CombineListsFormDx_KeyDown;
        }

        /// <summary>
        /// F1 reuses the help handler with a throwaway CancelEventArgs and a null sender, which
        /// that handler does not read.
        /// </summary>
        private void CombineListsFormDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpButton_Clicked(null, new CancelEventArgs());
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gives each toolbar button a small script, save, new or open icon with an overlay, using
        /// the same images for the left and right toolbars. The four middle transfer buttons get
        /// large arrow icons.
        /// </summary>
        public void SetIcons()
        {
            bbMoveDownLeft.Image = IconsExtensions.Small(Icons.Script, Overlays.MoveDown_15);
            btnMoveUpLeft.Image = IconsExtensions.Small(Icons.Script, Overlays.MoveUp_57);
            btnRemove.Image = IconsExtensions.Small(Icons.Script, Overlays.Delete_37, OverlayDock.TopLeft);
            btnSave.Image = IconsExtensions.Small(Icons.Save, Overlays.Configure_41);
            btnNewList.Image = IconsExtensions.Small(Icons.New, Overlays.Script_32, OverlayDock.TopLeft);
            btnOpen.Appearance.Image = IconsExtensions.Button(Icons.Open);
            btnOpen.AppearanceDisabled.Image = IconsExtensions.Button(Icons.Open);
            btnOpen.Image = IconsExtensions.Small(Icons.Open_MSSQL, Overlays.Configure_41);

            btnMoveDown.Image = IconsExtensions.Small(Icons.Script, Overlays.MoveDown_15);
            btnMoveUp.Image = IconsExtensions.Small(Icons.Script, Overlays.MoveUp_57);
            btnRemoveRight.Image = IconsExtensions.Small(Icons.Script, Overlays.Delete_37, OverlayDock.TopLeft);
            btnSaveRight.Image = IconsExtensions.Small(Icons.Save, Overlays.Configure_41);
            btnNewListRight.Image = IconsExtensions.Small(Icons.New, Overlays.Script_32, OverlayDock.TopLeft);
            btnOpenRight.Image = IconsExtensions.Small(Icons.Open_MSSQL, Overlays.Configure_41);

            btnCopyLeft.Image = IconsExtensions.Large(Icons.CompareBackLeft);
            btnCopyRight.Image = IconsExtensions.Large(Icons.CompareBack);
            btnMoveLeft.Image = IconsExtensions.Large(Icons.CompareBackLeft);
            btnMoveRight.Image = IconsExtensions.Large(Icons.CompareBack);
        }

        /// <summary>
        /// Moves script down
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void bbMoveDownLeft_Click(object sender, EventArgs e)
        {
            // Swaps the focused script with the one below it in m_leftList, using the focused row
            // handle as the list index. Example: with 5 scripts and row 2 focused, items 2 and 3
            // swap and focus moves to row 3. The grid gets focus first so the row highlight is
            // visible after the swap.
            GridView view = gvLeft;
            view.GridControl.Focus();
            int index = view.FocusedRowHandle;

            // A negative handle (no focused row) or the last row (index Count - 1, here 4) has
            // nothing below it, so the method returns.
            if (index < 0 || index.Equals(m_leftList.Scripts.Count - 1))
                return;

            ScriptFileListItem tmp = m_leftList.Scripts[index];
            m_leftList.Scripts[index] = m_leftList.Scripts[index + 1];
            m_leftList.Scripts[index + 1] = tmp;

            // Focus follows the moved script, and only that row stays selected, so a later copy or
            // move acts on it. The grid is refreshed because the swap changes the list behind it
            // directly.
            gvLeft.FocusedRowHandle = gvLeft.FocusedRowHandle + 1;
            gvLeft.ClearSelection();
            gvLeft.SelectRow(gvLeft.FocusedRowHandle);
            gcLeft.RefreshDataSource();
        }

        /// <summary>
        /// Moves script down
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Same swap-down as the left side, applied to m_rightList and gvRight.
            GridView view = gvRight;
            view.GridControl.Focus();
            int index = view.FocusedRowHandle;

            if (index < 0 || index.Equals(m_rightList.Scripts.Count - 1))
                return;

            ScriptFileListItem tmp = m_rightList.Scripts[index];
            m_rightList.Scripts[index] = m_rightList.Scripts[index + 1];
            m_rightList.Scripts[index + 1] = tmp;

            gvRight.FocusedRowHandle = gvRight.FocusedRowHandle + 1;
            gvRight.ClearSelection();
            gvRight.SelectRow(gvRight.FocusedRowHandle);
            gcRight.RefreshDataSource();
        }

        /// <summary>
        /// A click method to hide form
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; unsaved changes in either list are not written.
            Close();
        }

        /// <summary>
        /// A click method to copy script to left view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnCopyLeft_Click(object sender, EventArgs e)
        {
            // Copy from the right grid into the left list; the checks live in copyLeft.
            copyLeft();
        }

        /// <summary>
        /// A click method to copy script to right view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnCopyRight_Click(object sender, EventArgs e)
        {
            copyRight();
        }

        /// <summary>
        /// A click method to move script to left view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // Moves from the right grid into the left list; the checks live in moveLeft.
            moveLeft();
        }

        /// <summary>
        /// A click method to move script to right view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            // Moves from the left grid into the right list; the checks live in moveRight.
            moveRight();
        }

        /// <summary>
        /// A click method to move script to up
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnMoveUpLeft_Click(object sender, EventArgs e)
        {
            // Swaps the focused script with the one above it. Example: row 3 focused swaps items 3
            // and 2 and focus moves to row 2. Row 0 or a negative handle returns early.
            GridView view = gvLeft;
            view.GridControl.Focus();
            int index = view.FocusedRowHandle;

            if (index <= 0)
                return;

            ScriptFileListItem tmp = m_leftList.Scripts[index];
            m_leftList.Scripts[index] = m_leftList.Scripts[index - 1];
            m_leftList.Scripts[index - 1] = tmp;

            gvLeft.FocusedRowHandle = gvLeft.FocusedRowHandle - 1;
            gvLeft.ClearSelection();
            gvLeft.SelectRow(gvLeft.FocusedRowHandle);
            gcLeft.RefreshDataSource();
        }

        /// <summary>
        /// A click method to create new script list
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnNewList_Click(object sender, EventArgs e)
        {
            // CreateNewList returns null when the dialog is cancelled, so ?? keeps the previous
            // save path.
            m_pathForLeftList = CreateNewList(m_leftList, gcLeft) ?? m_pathForLeftList;
            // After this both fields refer to the same list object; Reset reloads that object from
            // its FileName.
            m_leftListReset = m_leftList;
        }

        /// <summary>
        /// A click method to create new script list on right view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnNewListRight_Click(object sender, EventArgs e)
        {
            // Same as the left side: a cancelled dialog keeps the old right path.
            m_pathForRightList = CreateNewList(m_rightList, gcRight) ?? m_pathForRightList;
            m_rightListReset = m_rightList;
        }

        /// <summary>
        /// A click method to open 
        /// a script list
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // OpenList returns null on cancel, so the old left path stays.
            m_pathForLeftList = OpenList(m_leftList, gcLeft) ?? m_pathForLeftList;
            m_leftListReset = m_leftList;
        }

        /// <summary>
        /// A click method to open 
        /// a script list on the right view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnOpenRight_Click(object sender, EventArgs e)
        {
            // Same as the left side: a cancelled dialog keeps the old right path.
            m_pathForRightList = OpenList(m_rightList, gcRight) ?? m_pathForRightList;
            m_rightListReset = m_rightList;
        }

        /// <summary>
        /// A click method to
        /// remove a script
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // m_focusLeft becomes true only after a row in the left grid has received focus since the
            // last rebind. Until then, removing shows a warning instead.
            if (m_focusLeft)
            {
                // Nothing is deleted unless the user answers Yes.
                DialogResult result = MetroMessage.Question(this, SelsaRen.Propagate.Properties.GuiStrings.RemoveScriptConfirmation, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // The selected handles are read, the selection is cleared and then rebuilt
                    // from that array, and then the rows are deleted. DeleteSelectedRows removes
                    // the rows through the grid, so the items also leave the bound m_leftList.
                    int[] arr = gvLeft.GetSelectedRows();

                    gvLeft.ClearSelection();

                    foreach (int ind in arr)
                        gvLeft.SelectRow(ind);

                    gvLeft.DeleteSelectedRows();

                    // Redraws the grid from the list after the deletion.
                    gvLeft.GridControl.RefreshDataSource();
                }
            }
            else
                MetroMessage.Warning(this, SelsaRen.Propagate.Properties.GuiStrings.PleaseSelectScript, MessageBoxButtons.OK);
        }

        /// <summary>
        /// A click method to
        /// remove a script on the right view
        /// </summary>
        private void btnRemoveRight_Click(object sender, EventArgs e)
        {
            // Same guarded removal as the left side, driven by m_focusRight and gvRight.
            if (m_focusRight)
            {
                DialogResult result = MetroMessage.Question(this, SelsaRen.Propagate.Properties.GuiStrings.RemoveScriptConfirmation, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    int[] arr = gvRight.GetSelectedRows();

                    gvRight.ClearSelection();

                    foreach (int ind in arr)
                        gvRight.SelectRow(ind);

                    gvRight.DeleteSelectedRows();

                    gvRight.GridControl.RefreshDataSource();
                }
            }
            else
                MetroMessage.Warning(this, SelsaRen.Propagate.Properties.GuiStrings.PleaseSelectScript, MessageBoxButtons.OK);
        }

        /// <summary>
        /// A click method to 
        /// reset view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reloads each side from its reset list's FileName through the path overload of
            // OpenList, and the returned value replaces that side's save path. A side whose
            // FileName is null or empty (nothing created or opened yet) is skipped.
            if (!string.IsNullOrEmpty(m_leftListReset.FileName))
            {
                m_pathForLeftList = OpenList(m_leftListReset, gcLeft, m_leftListReset.FileName);
            }
            if (!string.IsNullOrEmpty(m_rightListReset.FileName))
            {
                m_pathForRightList = OpenList(m_rightListReset, gcRight, m_rightListReset.FileName);
            }

        }

        /// <summary>
        /// A click method that saves left view script list
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no path yet (no list created or opened) the button does nothing and shows no
            // message.
            if (!string.IsNullOrEmpty(m_pathForLeftList))
                m_leftList.Save(m_pathForLeftList);
        }

        /// <summary>
        /// A click method that saves script list
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            // Saving both needs a path on each side; if either is missing, only an info message is
            // shown.
            if (string.IsNullOrEmpty(m_pathForLeftList) || string.IsNullOrEmpty(m_pathForRightList))
                MetroMessage.Info(this, SelsaRen.Propagate.Properties.GuiStrings.ScriptListsEmpty);
            else
            {
                // After Yes, saveAll writes both lists and closes the form.
                DialogResult result = MetroMessage.Question(this, SelsaRen.Propagate.Properties.GuiStrings.CombineScriptSave, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                    saveAll();
            }
        }

        /// <summary>
        /// A click method that 
        /// saves script list on the right view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void btnSaveRight_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_pathForRightList))
                m_rightList.Save(m_pathForRightList);
        }

        /// <summary>
        /// A method that makes a copy 
        /// of the scrip(s) and adds to left view
        /// </summary>
        private void copyLeft()
        {
            // Copying right to left needs a row focused in the right grid and both grids bound to
            // a list; otherwise nothing happens.
            if (m_focusRight)
            {
                if (gcRight.DataSource != null && gcLeft.DataSource != null)
                {
                    MoveScript(m_rightList, m_leftList, gvRight, gvLeft, true);
                }
            }
        }

        /// <summary>
        /// A method that makes a copy 
        /// of the scrip(s) and adds to right view
        /// </summary>
        private void copyRight()
        {
            // Mirror of copyLeft: needs left-grid focus and both grids bound.
            if (m_focusLeft)
            {
                if (gcRight.DataSource != null && gcLeft.DataSource != null)
                    MoveScript(m_leftList, m_rightList, gvLeft, gvRight, true);
            }
        }

        /// <summary>
        /// A function to create new script list
        /// </summary>
        /// <param name="list">The list of scripts on
        /// the left side</param>
        /// <param name="grid">The GridControl object</param>
        private string CreateNewList(ScriptFileList list, GridControl grid)
        {
            // The list is cleared only once a file is chosen. If the user cancels, the list stays
            // as it is and the method returns null.
            using (axSaveFileDialog saveDialog = new axSaveFileDialog())
            {
                // The dialog starts at the export folder with "scriptlist" as the default name.
                saveDialog.FileName = "scriptlist";
                saveDialog.Filter = AXSLF_FILES;
                saveDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;

                if (saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen file is written at once as an empty list, so OpenList below can
                    // reload it through the path overload. The list's FileName gets the bare name
                    // without folder or extension, while the full dialog path is what this method
                    // returns.
                    list.NewList();
                    list.FileName = System.IO.Path.GetFileNameWithoutExtension(saveDialog.FileName);
                    list.Save(saveDialog.FileName);
                    // Both flags are cleared, not just the flag for the side being replaced, so
                    // any pending remove, copy or move needs a new row focus.
                    m_focusLeft = false;
                    m_focusRight = false;
                    return OpenList(list, grid, saveDialog.FileName);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Deletes selected row from grid
        /// </summary>
        /// <param name="grid">The view that contains the selected row</param>
        private void deleteRow(GridView grid)
        {
            // Deletes only the focused row, through the view, from the bound list.
            grid.DeleteRow(grid.FocusedRowHandle);
        }

        /// <summary>
        /// A method that closes window on escape key
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The KeyEventArgs object</param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a bare Escape closes; Shift+Escape, for example,
            // does not match.
            if (e.KeyData == Keys.Escape)
                Close();
        }

        /// <summary>
        /// A method that sets the m_focusLeft flag to false
        /// when data source changes
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void gcLeft_DataSourceChanged(object sender, EventArgs e)
        {
            // Rebinding the left grid clears the flag, so any earlier row focus no longer allows
            // remove, copy or move.
            m_focusLeft = false;
        }

        /// <summary>
        /// A method that sets the m_focusRight flag to false
        /// when data source changes
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void gcRight_DataSourceChanged(object sender, EventArgs e)
        {
            // Same reset for the right grid.
            m_focusRight = false;
        }

        /// <summary>
        /// Shared MouseUp handler for both grids; only the right button opens a menu. The sender
        /// picks the grid, and a hit test picks which items to show.
        /// </summary>
        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                GridControl gridControl = sender as GridControl;

                if (gridControl == null)
                    return;

                // The view under the pointer gives a hit test; a hit that is not a GridHitInfo
                // ends the handler.
                BaseView view = gridControl.GetViewAt(e.Location);
                GridHitInfo info = view.CalcHitInfo(e.Location) as GridHitInfo;

                if (info == null)
                    return;

                // A new empty bar popup is shown on every right-click, and the previous one is
                // released. The grid menu built below is a separate menu.
                m_popup?.Dispose();
                m_popup = new DevExpress.XtraBars.PopupMenu();
                m_popup.ShowPopup(Cursor.Position);

                // The grids are told apart by Name, so each grid must keep a distinct name for the
                // right menu to open.
                if (gridControl.Name == gcLeft.Name)
                {
                    InitializeLeftMenu(e, info.HitTest);
                }
                else
                {
                    InitializeRightMenu(e, info.HitTest);
                }
            }
        }

        /// <summary>
        /// A method that sets the m_focusLeft flag to true
        /// when click on a row in left view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void gvLeft_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Any focus change sets the flag, including the ones the move-up and move-down buttons
            // make in code.
            m_focusLeft = true;
        }

        /// <summary>
        /// A method that sets the m_focusRight flag to true
        /// when click on a row in right view
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void gvRight_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Right-grid counterpart: any row focus change there allows remove, copy and move from
            // the right.
            m_focusRight = true;
        }

        /// <summary>
        /// A method that opens external URL for help
        /// </summary>
        /// <param name="sender">The object
        /// that called this method</param>
        /// <param name="e">The event's arguments</param>
        private void HelpButton_Clicked(object sender, CancelEventArgs e)
        {
            // The help string is passed to Process.Start, so the shell opens it with whatever
            // handler is registered for it. Cancel keeps the form out of context-help mode.
            System.Diagnostics.Process.Start(SelsaRen.Propagate.Properties.GuiStrings.HelpButton);
            // Cancel keeps the form out of context-help mode after the help string has been
            // started.
            e.Cancel = true;
        }

        /// <summary>
        /// Builds a fresh menu on each call from the left-side handlers, which receive the menu
        /// item as sender and ignore it. Which items appear depends on where the click landed.
        /// </summary>
        private void InitializeLeftMenu(MouseEventArgs e, GridHitTest ght)
        {
            GridViewMenu menu = new GridViewMenu(gvLeft);
            DXMenuItem moveUpItem = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.MoveUp, btnMoveUpLeft_Click);
            moveUpItem.Image = IconsExtensions.Small(Icons.Script, Overlays.MoveUp_57);
            DXMenuItem moveDownItem= new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.MoveDown, bbMoveDownLeft_Click);
            moveDownItem.Image = IconsExtensions.Small(Icons.Script, Overlays.MoveDown_15);
            DXMenuItem moveRightItem = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.MoveRight, btnMoveRight_Click);
            moveRightItem.Image = IconsExtensions.Small(Icons.CompareBack);
            DXMenuItem copyRightItem = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.CopyRight, btnCopyRight_Click);
            copyRightItem.Image = IconsExtensions.Small(Icons.Copy, Overlays.Delete_38);
            DXMenuItem openList = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.OpenScriptList, btnOpen_Click);
            openList.Image = IconsExtensions.Small(Icons.Open_MSSQL, Overlays.Configure_41);
            // BeginGroup puts a separator above the open and remove items.
            openList.BeginGroup = true;
            DXMenuItem newList = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.CreateNewScriptList, btnNewList_Click);
            newList.Image = IconsExtensions.Small(Icons.New, Overlays.Script_32, OverlayDock.TopLeft);
            DXMenuItem saveList = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.SaveScriptList, btnSave_Click);
            saveList.Image = IconsExtensions.Small(Icons.Save, Overlays.Configure_41);
            DXMenuItem removeScript = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.RemoveSelectedScript, btnRemove_Click);
            removeScript.Image = IconsExtensions.Small(Icons.Script, Overlays.Delete_37, OverlayDock.TopLeft);
            removeScript.BeginGroup = true;

            // A row cell gets all eight items, and empty space below the rows gets only the three
            // list-level items. Any other area, such as the column header, returns without a menu.
            if (ght == GridHitTest.RowCell)
            {
                menu.Items.Add(moveUpItem);
                menu.Items.Add(moveDownItem);
                menu.Items.Add(moveRightItem);
                menu.Items.Add(copyRightItem);
                menu.Items.Add(openList);
                menu.Items.Add(newList);
                menu.Items.Add(saveList);
                menu.Items.Add(removeScript);
            }
            else if (ght == GridHitTest.EmptyRow)
            {
                menu.Items.Add(openList);
                menu.Items.Add(newList);
                menu.Items.Add(saveList);
            }
            else return;

            // e.Location is relative to the grid, while the bar popup above uses screen
            // coordinates from Cursor.Position.
            menu.Show(e.Location);
        }

        /// <summary>
        /// Right-grid counterpart of InitializeLeftMenu, with the same hit-test rules and the same
        /// item order.
        /// </summary>
        private void InitializeRightMenu(MouseEventArgs e, GridHitTest ght)
        {
            GridViewMenu menu = new GridViewMenu(gvRight);
            // The items are built the same way as the left menu but point to the right-side
            // handlers.
            DXMenuItem moveUpItem = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.MoveUp, btnMoveUp_Click);
            moveUpItem.Image = IconsExtensions.Small(Icons.Script, Overlays.MoveUp_57);
            DXMenuItem moveDownItem = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.MoveDown, btnMoveDown_Click);
            moveDownItem.Image = IconsExtensions.Small(Icons.Script, Overlays.MoveDown_15);
            DXMenuItem moveLeftItem = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.MoveLeft, btnMoveLeft_Click);
            moveLeftItem.Image = IconsExtensions.Small(Icons.CompareBackLeft);
            DXMenuItem copyLeftItem = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.CopyLeft, btnCopyLeft_Click);
            copyLeftItem.Image = IconsExtensions.Small(Icons.Copy, Overlays.Delete_25);
            DXMenuItem openList = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.OpenScriptList, btnOpenRight_Click);
            openList.Image = IconsExtensions.Small(Icons.Open_MSSQL, Overlays.Configure_41);
            openList.BeginGroup = true;
            DXMenuItem newList = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.CreateNewScriptList, btnNewListRight_Click);
            newList.Image = IconsExtensions.Small(Icons.New, Overlays.Script_32, OverlayDock.TopLeft);
            DXMenuItem saveList = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.SaveScriptList, btnSaveRight_Click);
            saveList.Image = IconsExtensions.Small(Icons.Save, Overlays.Configure_41);
            DXMenuItem removeScript = new DXMenuItem(SelsaRen.Propagate.Properties.GuiStrings.RemoveSelectedScript, btnRemoveRight_Click);
            removeScript.Image = IconsExtensions.Small(Icons.Script, Overlays.Delete_37, OverlayDock.TopLeft);
            removeScript.BeginGroup = true;

            if (ght == GridHitTest.RowCell)
            {
                menu.Items.Add(moveUpItem);
                menu.Items.Add(moveDownItem);
                menu.Items.Add(moveLeftItem);
                menu.Items.Add(copyLeftItem);
                menu.Items.Add(openList);
                menu.Items.Add(newList);
                menu.Items.Add(saveList);
                menu.Items.Add(removeScript);
            }
            else if (ght == GridHitTest.EmptyRow)
            {
                menu.Items.Add(openList);
                menu.Items.Add(newList);
                menu.Items.Add(saveList);
            }
            else return;

            menu.Show(e.Location);
        }

        /// <summary>
        /// A method that moves scripts to left view
        /// </summary>
        private void moveLeft()
        {
            // Moving right to left needs right-grid focus and both grids bound; otherwise nothing
            // happens.
            if (m_focusRight)
            {
                if (gcRight.DataSource != null && gcLeft.DataSource != null)
                    MoveScript(m_rightList, m_leftList, gvRight, gvLeft, false);
            }
        }

        /// <summary>
        /// A method that moves scripts to right view
        /// </summary>
        private void moveRight()
        {
            // Moving left to right needs left-grid focus and both grids bound; otherwise nothing
            // happens.
            if (m_focusLeft)
            {
                if (gcRight.DataSource != null && gcLeft.DataSource != null)
                    MoveScript(m_leftList, m_rightList, gvLeft, gvRight, false);
            }
        }

        /// <summary>
        /// A function to move scripts
        /// </summary>
        /// <param name="fromList">The list of scripts to copy</param>
        /// <param name="toList">The list of scripts in which
        /// copied script will be placed</param>
        /// <param name="gridFrom">The grid of the view from
        /// which to take a copy</param>
        /// <param name="gridTo">The grid of the view in
        /// which copied script(s) will be placed</param>
        /// <param name="copy">Whether is move of copy script</param>
        private void MoveScript(ScriptFileList fromList, ScriptFileList toList, GridView gridFrom, GridView gridTo, bool copy)
        {
            // Walks the selected handles of gridFrom as indexes into fromList.Scripts. A script
            // missing from toList is appended. A script already there triggers a Yes/No question:
            // Yes replaces the match, and No stops the loop, so the remaining selected rows are
            // left untouched. When copy is false, the indexes of the transferred scripts are
            // collected and deleted from the source only after the loop, which keeps the indexes
            // valid while it runs. Example: rows 1 and 3 selected, both new to the target: both
            // are appended in that order, rowHandles is [1, 3], and both leave the source.
            int[] selectedRows = gridFrom.GetSelectedRows();
            List<int> rowHandles = new List<int>();

            foreach (int ind in selectedRows)
            {
                if (copy)
                {
                    // A script counts as present in toList when IsScriptListExists matches its
                    // Filename. Replacing it looks up the match by ShortFilename instead. When no
                    // ShortFilename matches, existingIndex stays -1 and nothing is replaced.
                    if (fromList.Scripts[ind] != null && !toList.IsScriptListExists(fromList.Scripts[ind].Filename))
                    {
                        // Added at the end of toList, after its existing scripts.
                        toList.Scripts.Add(fromList.Scripts[ind]);
                    }
                    else if (toList.IsScriptListExists(fromList.Scripts[ind].Filename))
                    {
                        DialogResult res = MetroMessage.Question(this, SelsaRen.Propagate.Properties.GuiStrings.ScriptAlreadyExists, MessageBoxButtons.YesNo);

                        if (res == DialogResult.Yes)
                        {
                            try
                            {
                                // The old entry is removed and the incoming one appended, so a
                                // replaced script moves to the end of toList. An exception here is
                                // caught and ignored, and the loop goes on with the next row.
                                int existingIndex = toList.Scripts.FindIndex(m => m.ShortFilename.Equals(fromList.Scripts[ind].ShortFilename));

                                if (existingIndex >= 0)
                                {
                                    toList.Scripts.RemoveAt(existingIndex);
                                    toList.Scripts.Add(fromList.Scripts[ind]);
                                }
                            }
                            catch
                            {
                            }

                        }
                        else
                        {
                            // Answering No ends the whole pass; scripts already handled before
                            // this row stay where they were put.
                            break;
                        }
                    }
                }
                else
                {
                    if (fromList.Scripts[ind] != null && !toList.IsScriptListExists(fromList.Scripts[ind].Filename))
                    {
                        toList.Scripts.Add(fromList.Scripts[ind]);
                        // Recorded so this row is removed from the source after the loop.
                        rowHandles.Add(ind);
                    }
                    else if (toList.IsScriptListExists(fromList.Scripts[ind].Filename))
                    {
                        DialogResult res = MetroMessage.Question(this, SelsaRen.Propagate.Properties.GuiStrings.ScriptAlreadyExists, MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            try
                            {
                                int existingIndex = toList.Scripts.FindIndex(m => m.ShortFilename.Equals(fromList.Scripts[ind].ShortFilename));

                                if (existingIndex >= 0)
                                {
                                    // Replacement inside a move: the target entry is swapped out
                                    // as in the copy case, and the source row is marked for
                                    // deletion only when a match was found.
                                    toList.Scripts.RemoveAt(existingIndex);
                                    toList.Scripts.Add(fromList.Scripts[ind]);

                                    rowHandles.Add(ind);
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                            break;
                    }
                }
            }

            // The selection is rebuilt from just the transferred rows, so rows the user declined,
            // or that found no match, stay in the source.
            if (rowHandles.Count > 0)
            {
                gridFrom.ClearSelection();

                foreach (int ind in rowHandles)
                    gridFrom.SelectRow(ind);

                gridFrom.DeleteSelectedRows();
            }

            // Both grids are refreshed even when nothing changed, so they show the lists as they
            // are now.
            gridFrom.GridControl.RefreshDataSource();
            gridTo.GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Displays window for opening the list
        /// </summary>
        /// <param name="list">The list of scripts on
        /// the left side</param>
        /// <param name="grid">The GridControl object</param>
        private string OpenList(ScriptFileList list, GridControl grid)
        {
            // The dialog is shown with no owner window, and the filter limits it to .axslf files.
            using (axOpenFileDialog openDialog = new axOpenFileDialog())
            {
                openDialog.Filter = AXSLF_FILES;
                openDialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                // A cancelled dialog returns null. Callers then keep the path they had.
                if (openDialog.ShowDialog(null) == DialogResult.OK)
                {
                    // The file is loaded into the list object the caller passed, replacing what it
                    // held.
                    list.Load(openDialog.FileName);
                    // BeginUpdate and EndUpdate wrap the caption change and the rebinding so the
                    // grid redraws once. The new DataSource also clears that side's focus flag
                    // through DataSourceChanged.
                    grid.BeginUpdate();
                    ((GridView)grid.Views[0]).Columns[0].Caption = System.IO.Path.GetFileNameWithoutExtension(openDialog.FileName);
                    grid.DataSource = list.Scripts;
                    grid.EndUpdate();
                    // Returns the chosen path as it is, so Save writes back to the opened file.
                    return openDialog.FileName;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Opens script list from specified path
        /// </summary>
        /// <param name="list">List in which to save opened data</param>
        /// <param name="grid">The grid to load data in</param>
        /// <param name="path">The path of the script list</param>
        private string OpenList(ScriptFileList list, GridControl grid, string path)
        {
            // This reloads from disk, so any unsaved edits in the list are thrown away. Like the
            // dialog overload, the returned path keeps its extension.
            list.Load(path);
            // Rebinding and then refreshing makes the grid re-read the reloaded items. Unlike the
            // dialog overload, the caption here keeps the file extension.
            grid.DataSource = list.Scripts;
            ((GridView)grid.Views[0]).Columns[0].Caption = System.IO.Path.GetFileName(path);
            grid.RefreshDataSource();

            return path;
        }

        /// <summary>
        /// A method to save the lists
        /// </summary>
        private void saveAll()
        {
            // A path without an extension gets ".axslf" here before saving. A path that already
            // has any extension, such as one from OpenList or CreateNewList, is left as it is.
            if (string.IsNullOrEmpty(System.IO.Path.GetExtension(m_pathForLeftList)))
                m_pathForLeftList = string.Format("{0}.axslf", m_pathForLeftList);

            // Example: a right path of "lists\b" becomes "lists\b.axslf", while "lists\b.axslf" or
            // "lists\b.txt" is left as it is.
            if (string.IsNullOrEmpty(System.IO.Path.GetExtension(m_pathForRightList)))
                m_pathForRightList = string.Format("{0}.axslf", m_pathForRightList);

            // Left is written before right, and the form closes only after both Save calls return.
            m_leftList.Save(m_pathForLeftList);
            m_rightList.Save(m_pathForRightList);


            Close();
        }
        /// <summary>
        /// Right-grid move-up: swaps the focused script with the one above it, skips row 0 and
        /// negative handles, and then moves focus and selection with it.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            GridView view = gvRight;
            view.GridControl.Focus();
            int index = view.FocusedRowHandle;

            if (index <= 0)
                return;

            ScriptFileListItem tmp = m_rightList.Scripts[index];
            m_rightList.Scripts[index] = m_rightList.Scripts[index - 1];
            m_rightList.Scripts[index - 1] = tmp;

            gvRight.FocusedRowHandle = gvRight.FocusedRowHandle - 1;
            gvRight.ClearSelection();
            gvRight.SelectRow(gvRight.FocusedRowHandle);
            gcRight.RefreshDataSource();

        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the bar manager and its controller; Dispose releases everything in
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlLeft;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnNewList;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.PanelControl pnlRight;
        private DevExpress.XtraEditors.SimpleButton btnRemoveRight;
        private DevExpress.XtraEditors.SimpleButton btnSaveRight;
        private DevExpress.XtraEditors.SimpleButton btnNewListRight;
        private DevExpress.XtraEditors.SimpleButton btnOpenRight;
        private DevExpress.XtraEditors.PanelControl pnlMiddle;
        private DevExpress.XtraEditors.SimpleButton btnCopyLeft;
        private DevExpress.XtraEditors.SimpleButton btnCopyRight;
        private DevExpress.XtraEditors.SimpleButton btnMoveLeft;
        private DevExpress.XtraEditors.SimpleButton btnMoveRight;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSaveAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl lblCopy;
        private DevExpress.XtraEditors.LabelControl lblMove;
        /// <summary>
        /// Left grid; its DataSourceChanged and MouseUp events are wired to the focus-reset and
        /// context-menu handlers.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcLeft;
        /// <summary>
        /// Left view with multi-select, whose single column shows each item's ShortFilename;
        /// FocusedRowChanged sets m_focusLeft.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvLeft;
        /// <summary>
        /// Right grid, wired to the same MouseUp handler as the left one and to its own
        /// DataSourceChanged handler.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcRight;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRight;
        private DevExpress.XtraGrid.Columns.GridColumn gcScripts;
        private DevExpress.XtraGrid.Columns.GridColumn gcScriptsRight;
        private DevExpress.XtraEditors.SimpleButton btnMoveUp;
        private DevExpress.XtraEditors.SimpleButton btnMoveDown;
        private DevExpress.XtraEditors.SimpleButton bbMoveDownLeft;
        private DevExpress.XtraEditors.SimpleButton btnMoveUpLeft;
        /// <summary>
        /// Reset button; it reloads both sides from their reset lists' FileName values.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        /// <summary>
        /// Bar manager attached to this form, which the right-click PopupMenu objects use.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose; base.Dispose then releases the
            // form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeft = new DevExpress.XtraEditors.PanelControl();
            this.bbMoveDownLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUpLeft = new DevExpress.XtraEditors.SimpleButton();
            this.gcLeft = new DevExpress.XtraGrid.GridControl();
            this.gvLeft = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcScripts = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewList = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRight = new DevExpress.XtraEditors.PanelControl();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.gcRight = new DevExpress.XtraGrid.GridControl();
            this.gvRight = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcScriptsRight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRemoveRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewListRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenRight = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMiddle = new DevExpress.XtraEditors.PanelControl();
            this.lblCopy = new DevExpress.XtraEditors.LabelControl();
            this.lblMove = new DevExpress.XtraEditors.LabelControl();
            this.btnCopyLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopyRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveRight = new DevExpress.XtraEditors.SimpleButton();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMiddle)).BeginInit();
            this.pnlMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.tlpBottom);
            this.layoutControl1.Controls.Add(this.tableLayoutPanel1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(0, 313, 581, 450);
            this.layoutControl1.OptionsView.UseParentAutoScaleFactor = true;
            this.layoutControl1.Root = this.lcgMain;
            this.layoutControl1.Size = new System.Drawing.Size(700, 507);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tlpBottom
            // 
            this.tlpBottom.ColumnCount = 5;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottom.Controls.Add(this.btnReset, 0, 0);
            this.tlpBottom.Controls.Add(this.btnSaveAll, 3, 0);
            this.tlpBottom.Controls.Add(this.btnCancel, 4, 0);
            this.tlpBottom.Location = new System.Drawing.Point(10, 465);
            this.tlpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 1;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.Size = new System.Drawing.Size(680, 32);
            this.tlpBottom.TabIndex = 5;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(0, 10);
            this.btnReset.Margin = new System.Windows.Forms.Padding(0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 22);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveAll.Location = new System.Drawing.Point(520, 10);
            this.btnSaveAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(75, 22);
            this.btnSaveAll.TabIndex = 1;
            this.btnSaveAll.Text = "Save";
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(605, 10);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.pnlLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlRight, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlMiddle, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 5);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(680, 460);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoSize = true;
            this.pnlLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLeft.Controls.Add(this.bbMoveDownLeft);
            this.pnlLeft.Controls.Add(this.btnMoveUpLeft);
            this.pnlLeft.Controls.Add(this.gcLeft);
            this.pnlLeft.Controls.Add(this.btnRemove);
            this.pnlLeft.Controls.Add(this.btnSave);
            this.pnlLeft.Controls.Add(this.btnNewList);
            this.pnlLeft.Controls.Add(this.btnOpen);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(305, 460);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.TabStop = true;
            // 
            // bbMoveDownLeft
            // 
            this.bbMoveDownLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.bbMoveDownLeft.Location = new System.Drawing.Point(150, 5);
            this.bbMoveDownLeft.Name = "bbMoveDownLeft";
            this.bbMoveDownLeft.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = SelsaRen.Propagate.Properties.Tooltips.MoveScriptDown;
            superToolTip1.Items.Add(toolTipItem1);
            this.bbMoveDownLeft.SuperTip = superToolTip1;
            this.bbMoveDownLeft.TabIndex = 7;
            this.bbMoveDownLeft.Click += new System.EventHandler(this.bbMoveDownLeft_Click);
            // 
            // btnMoveUpLeft
            // 
            this.btnMoveUpLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnMoveUpLeft.Location = new System.Drawing.Point(120, 5);
            this.btnMoveUpLeft.Name = "btnMoveUpLeft";
            this.btnMoveUpLeft.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = SelsaRen.Propagate.Properties.Tooltips.MoveScriptUp;
            superToolTip2.Items.Add(toolTipItem2);
            this.btnMoveUpLeft.SuperTip = superToolTip2;
            this.btnMoveUpLeft.TabIndex = 6;
            this.btnMoveUpLeft.Click += new System.EventHandler(this.btnMoveUpLeft_Click);
            // 
            // gcLeft
            // 
            this.gcLeft.Location = new System.Drawing.Point(0, 39);
            this.gcLeft.MainView = this.gvLeft;
            this.gcLeft.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.gcLeft.Name = "gcLeft";
            this.gcLeft.Size = new System.Drawing.Size(305, 421);
            this.gcLeft.TabIndex = 0;
            this.gcLeft.TabStop = false;
            this.gcLeft.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLeft});
            this.gcLeft.DataSourceChanged += new System.EventHandler(this.gcLeft_DataSourceChanged);
            this.gcLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseUp);
            // 
            // gvLeft
            // 
            this.gvLeft.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcScripts});
            this.gvLeft.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvLeft.GridControl = this.gcLeft;
            this.gvLeft.Name = "gvLeft";
            this.gvLeft.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvLeft.OptionsSelection.MultiSelect = true;
            this.gvLeft.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvLeft.OptionsSelection.UseIndicatorForSelection = false;
            this.gvLeft.OptionsView.ShowGroupPanel = false;
            this.gvLeft.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvLeft.OptionsView.ShowIndicator = false;
            this.gvLeft.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvLeft.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLeft_FocusedRowChanged);
            // 
            // gcScripts
            // 
            this.gcScripts.Caption = "Script";
            this.gcScripts.FieldName = "ShortFilename";
            this.gcScripts.Name = "gcScripts";
            this.gcScripts.OptionsColumn.AllowEdit = false;
            this.gcScripts.OptionsColumn.AllowMove = false;
            this.gcScripts.OptionsColumn.ShowInExpressionEditor = false;
            this.gcScripts.Visible = true;
            this.gcScripts.VisibleIndex = 0;
            // 
            // btnRemove
            // 
            this.btnRemove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRemove.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRemove.Location = new System.Drawing.Point(90, 5);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = SelsaRen.Propagate.Properties.Tooltips.RemoveScript;
            superToolTip3.Items.Add(toolTipItem3);
            this.btnRemove.SuperTip = superToolTip3;
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSave
            // 
            this.btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnSave.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSave.Location = new System.Drawing.Point(60, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = SelsaRen.Propagate.Properties.GuiStrings.SaveScriptList;
            superToolTip4.Items.Add(toolTipItem4);
            this.btnSave.SuperTip = superToolTip4;
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNewList
            // 
            this.btnNewList.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnNewList.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnNewList.Location = new System.Drawing.Point(30, 5);
            this.btnNewList.Name = "btnNewList";
            this.btnNewList.Size = new System.Drawing.Size(24, 24);
            toolTipItem5.Text = SelsaRen.Propagate.Properties.Tooltips.CreateNewScriptList;
            superToolTip5.Items.Add(toolTipItem5);
            this.btnNewList.SuperTip = superToolTip5;
            this.btnNewList.TabIndex = 0;
            this.btnNewList.Click += new System.EventHandler(this.btnNewList_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Appearance.Options.UseImage = true;
            this.btnOpen.AppearanceDisabled.Options.UseImage = true;
            this.btnOpen.AutoSize = true;
            this.btnOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnOpen.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnOpen.Location = new System.Drawing.Point(0, 5);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(0, 3, 3, 1);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnOpen.Size = new System.Drawing.Size(8, 8);
            toolTipItem6.Text = SelsaRen.Propagate.Properties.GuiStrings.OpenScriptList;
            superToolTip6.Items.Add(toolTipItem6);
            this.btnOpen.SuperTip = superToolTip6;
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // pnlRight
            // 
            this.pnlRight.AutoSize = true;
            this.pnlRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlRight.Controls.Add(this.btnMoveDown);
            this.pnlRight.Controls.Add(this.btnMoveUp);
            this.pnlRight.Controls.Add(this.gcRight);
            this.pnlRight.Controls.Add(this.btnRemoveRight);
            this.pnlRight.Controls.Add(this.btnSaveRight);
            this.pnlRight.Controls.Add(this.btnNewListRight);
            this.pnlRight.Controls.Add(this.btnOpenRight);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(375, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(428, 460);
            this.pnlRight.TabIndex = 1;
            this.pnlRight.TabStop = true;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnMoveDown.Location = new System.Drawing.Point(150, 5);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(24, 24);
            toolTipItem7.Text = SelsaRen.Propagate.Properties.Tooltips.MoveScriptDown;
            superToolTip7.Items.Add(toolTipItem7);
            this.btnMoveDown.SuperTip = superToolTip7;
            this.btnMoveDown.TabIndex = 6;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnMoveUp.Location = new System.Drawing.Point(120, 5);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = SelsaRen.Propagate.Properties.Tooltips.MoveScriptUp;
            superToolTip8.Items.Add(toolTipItem8);
            this.btnMoveUp.SuperTip = superToolTip8;
            this.btnMoveUp.TabIndex = 5;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // gcRight
            // 
            this.gcRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gcRight.Location = new System.Drawing.Point(1, 39);
            this.gcRight.MainView = this.gvRight;
            this.gcRight.Margin = new System.Windows.Forms.Padding(0);
            this.gcRight.Name = "gcRight";
            this.gcRight.Size = new System.Drawing.Size(305, 421);
            this.gcRight.TabIndex = 4;
            this.gcRight.TabStop = false;
            this.gcRight.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRight});
            this.gcRight.DataSourceChanged += new System.EventHandler(this.gcRight_DataSourceChanged);
            this.gcRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseUp);
            // 
            // gvRight
            // 
            this.gvRight.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcScriptsRight});
            this.gvRight.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvRight.GridControl = this.gcRight;
            this.gvRight.Name = "gvRight";
            this.gvRight.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvRight.OptionsSelection.MultiSelect = true;
            this.gvRight.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvRight.OptionsSelection.UseIndicatorForSelection = false;
            this.gvRight.OptionsView.ShowGroupPanel = false;
            this.gvRight.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvRight.OptionsView.ShowIndicator = false;
            this.gvRight.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvRight.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvRight_FocusedRowChanged);
            // 
            // gcScriptsRight
            // 
            this.gcScriptsRight.Caption = "Script";
            this.gcScriptsRight.FieldName = "ShortFilename";
            this.gcScriptsRight.Name = "gcScriptsRight";
            this.gcScriptsRight.OptionsColumn.AllowEdit = false;
            this.gcScriptsRight.OptionsColumn.AllowMove = false;
            this.gcScriptsRight.OptionsColumn.ShowInExpressionEditor = false;
            this.gcScriptsRight.Visible = true;
            this.gcScriptsRight.VisibleIndex = 0;
            // 
            // btnRemoveRight
            // 
            this.btnRemoveRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRemoveRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRemoveRight.Location = new System.Drawing.Point(90, 5);
            this.btnRemoveRight.Name = "btnRemoveRight";
            this.btnRemoveRight.Size = new System.Drawing.Size(24, 24);
            toolTipItem9.Text = SelsaRen.Propagate.Properties.Tooltips.RemoveScript;
            superToolTip9.Items.Add(toolTipItem9);
            this.btnRemoveRight.SuperTip = superToolTip9;
            this.btnRemoveRight.TabIndex = 3;
            this.btnRemoveRight.Click += new System.EventHandler(this.btnRemoveRight_Click);
            // 
            // btnSaveRight
            // 
            this.btnSaveRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnSaveRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSaveRight.Location = new System.Drawing.Point(60, 5);
            this.btnSaveRight.Name = "btnSaveRight";
            this.btnSaveRight.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = SelsaRen.Propagate.Properties.GuiStrings.SaveScriptList;
            superToolTip10.Items.Add(toolTipItem10);
            this.btnSaveRight.SuperTip = superToolTip10;
            this.btnSaveRight.TabIndex = 2;
            this.btnSaveRight.Click += new System.EventHandler(this.btnSaveRight_Click);
            // 
            // btnNewListRight
            // 
            this.btnNewListRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnNewListRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnNewListRight.Location = new System.Drawing.Point(30, 5);
            this.btnNewListRight.Name = "btnNewListRight";
            this.btnNewListRight.Size = new System.Drawing.Size(24, 24);
            toolTipItem11.Text = SelsaRen.Propagate.Properties.GuiStrings.CreateNewScriptList;
            superToolTip11.Items.Add(toolTipItem11);
            this.btnNewListRight.SuperTip = superToolTip11;
            this.btnNewListRight.TabIndex = 1;
            this.btnNewListRight.Click += new System.EventHandler(this.btnNewListRight_Click);
            // 
            // btnOpenRight
            // 
            this.btnOpenRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnOpenRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnOpenRight.Location = new System.Drawing.Point(0, 5);
            this.btnOpenRight.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnOpenRight.Name = "btnOpenRight";
            this.btnOpenRight.Size = new System.Drawing.Size(24, 24);
            toolTipItem12.Text = "Open script list\r\n";
            superToolTip12.Items.Add(toolTipItem12);
            this.btnOpenRight.SuperTip = superToolTip12;
            this.btnOpenRight.TabIndex = 0;
            this.btnOpenRight.Click += new System.EventHandler(this.btnOpenRight_Click);
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMiddle.Controls.Add(this.lblCopy);
            this.pnlMiddle.Controls.Add(this.lblMove);
            this.pnlMiddle.Controls.Add(this.btnCopyLeft);
            this.pnlMiddle.Controls.Add(this.btnCopyRight);
            this.pnlMiddle.Controls.Add(this.btnMoveLeft);
            this.pnlMiddle.Controls.Add(this.btnMoveRight);
            this.pnlMiddle.Location = new System.Drawing.Point(305, 0);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(70, 448);
            this.pnlMiddle.TabIndex = 2;
            this.pnlMiddle.TabStop = true;
            // 
            // lblCopy
            // 
            this.lblCopy.Location = new System.Drawing.Point(23, 225);
            this.lblCopy.Margin = new System.Windows.Forms.Padding(0);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(25, 13);
            this.lblCopy.TabIndex = 5;
            this.lblCopy.Text = "Copy";
            // 
            // lblMove
            // 
            this.lblMove.Location = new System.Drawing.Point(22, 94);
            this.lblMove.Margin = new System.Windows.Forms.Padding(0);
            this.lblMove.Name = "lblMove";
            this.lblMove.Size = new System.Drawing.Size(26, 13);
            this.lblMove.TabIndex = 4;
            this.lblMove.Text = "Move";
            // 
            // btnCopyLeft
            // 
            this.btnCopyLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCopyLeft.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCopyLeft.Location = new System.Drawing.Point(17, 278);
            this.btnCopyLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyLeft.Name = "btnCopyLeft";
            this.btnCopyLeft.Size = new System.Drawing.Size(36, 28);
            toolTipItem13.Text = SelsaRen.Propagate.Properties.GuiStrings.CopyLeft;
            superToolTip13.Items.Add(toolTipItem13);
            this.btnCopyLeft.SuperTip = superToolTip13;
            this.btnCopyLeft.TabIndex = 3;
            this.btnCopyLeft.Click += new System.EventHandler(this.btnCopyLeft_Click);
            // 
            // btnCopyRight
            // 
            this.btnCopyRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnCopyRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCopyRight.Location = new System.Drawing.Point(17, 244);
            this.btnCopyRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyRight.Name = "btnCopyRight";
            this.btnCopyRight.Size = new System.Drawing.Size(36, 28);
            toolTipItem14.Text = SelsaRen.Propagate.Properties.GuiStrings.CopyRight;
            superToolTip14.Items.Add(toolTipItem14);
            this.btnCopyRight.SuperTip = superToolTip14;
            this.btnCopyRight.TabIndex = 2;
            this.btnCopyRight.Click += new System.EventHandler(this.btnCopyRight_Click);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnMoveLeft.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMoveLeft.Location = new System.Drawing.Point(17, 147);
            this.btnMoveLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(36, 28);
            toolTipItem15.Text = SelsaRen.Propagate.Properties.GuiStrings.MoveLeft;
            superToolTip15.Items.Add(toolTipItem15);
            this.btnMoveLeft.SuperTip = superToolTip15;
            this.btnMoveLeft.TabIndex = 1;
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnMoveRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMoveRight.Location = new System.Drawing.Point(17, 113);
            this.btnMoveRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(36, 28);
            toolTipItem16.Text = SelsaRen.Propagate.Properties.GuiStrings.MoveRight;
            superToolTip16.Items.Add(toolTipItem16);
            this.btnMoveRight.SuperTip = superToolTip16;
            this.btnMoveRight.TabIndex = 0;
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // lcgMain
            // 
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.lcgMain.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.lcgMain.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this.lcgMain.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 100D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition2.Height = 32D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            this.lcgMain.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 5, 10);
            this.lcgMain.Size = new System.Drawing.Size(700, 507);
            this.lcgMain.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tableLayoutPanel1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(680, 460);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tlpBottom;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 460);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(680, 32);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // barManager1
            // 
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(700, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 507);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(700, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 507);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(700, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 507);
            // 
            // CombineListsFormDx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(700, 507);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CombineListsFormDx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Combine script lists";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.tlpBottom.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMiddle)).EndInit();
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
