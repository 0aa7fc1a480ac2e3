/*
 * A DevExpress user control that shows and edits the project's working script list
 * (ExecuteScripts) in a single-column grid. Toolbar buttons and a right-click menu lead to the
 * same handlers: open a list file, insert another list's scripts, add .sql files, remove the
 * selected rows after a confirmation, and move the focused row up or down. Add and insert run only
 * after EditScriptList or DoOpenScriptList has set m_isListOpened, and add, insert and remove set
 * listChanged. resetList holds the list that Reset(true) reloads. Save writes the working list to
 * a chosen file and can replace the matching entry in the project's ScriptListSet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Controls.Dialogs;
using SelsaRen.Propagate.UI.Forms;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Gesture;

namespace SelsaRen.Propagate.UI.Controls.EditListControls
{
    public partial class EditScriptListDx : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declarations
        public static string name;

        /// <summary>
        /// Filter used by the open, insert and save dialogs for script list files.
        /// </summary>
        private const string AXSLF_FILES_ALL_FILES = "Script list file (*.axslf)|*.axslf";
        /// <summary>
        /// Filter for the multi-select dialog in DoAddScripts.
        /// </summary>
        private const string SQL_FILES_ALL_FILES = "SQL script file (*.sql)|*.sql";
        /// <summary>
        /// Extension that DoAddScripts compares without regard to case, so a selected "Link.URL" is
        /// skipped just like "link.url".
        /// </summary>
        private const string URL = ".url";
        /// <summary>
        /// Path of the last list opened through DoOpenScriptList with ".axslf" removed; the column
        /// caption is built from it.
        /// </summary>
        public string m_fileName = string.Empty;

        #endregion

        /// <summary>
        /// True while Ctrl is held down over the grid; gcScripts_MouseDown reads it to keep a
        /// multi-row selection while Ctrl is held.
        /// </summary>
        private bool isCtrl;
        /// <summary>
        /// Gates add and insert. EditScriptList sets it, btnOpenList_ItemClick stores
        /// DoOpenScriptList's result in it, and nothing in this class clears it.
        /// </summary>
        public bool m_isListOpened ;
        /// <summary>
        /// Set to true after an add, insert or confirmed remove and reported by
        /// isScriptList_Changed; nothing in this class sets it back to false.
        /// </summary>
        private bool listChanged;

        /// <summary>
        /// A bar manager separate from the designer's barManager1 that hosts only the right-click
        /// popup; the constructor gives it the same controller.
        /// </summary>
        private BarManager m_barManager = new BarManager();
        private PopupMenu m_popup;

        private string m_scriptFileName;

        /// <summary>
        /// Backing field of IndexToChange; -1 means no ScriptListSet entry is to be renamed.
        /// </summary>
        private int m_index = -1;

        /// <summary>
        /// The list that Reset(true) reloads into the working list: the object created in the
        /// constructor, the caller's own object from EditScriptList, or a fresh copy loaded in
        /// DoOpenScriptList.
        /// </summary>
        private ScriptFileList resetList;

        #region Constructor

        public EditScriptListDx()
        {
            
            InitializeComponent();
            ApplyUIMenu();
            m_barManager.Controller = barAndDockingController1;
            // The designer leaves the toolbar hidden, and it is shown here once the control is
            // built.
            bar2.Visible = true;
            resetList = new ScriptFileList();
            resetList.NewList();
            // The working list is the project's ExecuteScripts, reached through the ScriptFileList
            // property, and NewList is called on it before the grid is bound.
            ScriptFileList.NewList();
    
            // The grid is bound to the Scripts collection of the working list. While the view is
            // unsorted, a row handle equals a list index, and CheckRows, MoveUp and MoveDown rely
            // on that.
            gvScripts.GridControl.DataSource = ScriptFileList.Scripts;
            // A text editor with a context image is set on the only column, so the script icon
            // shows beside each ShortFilename; the column itself does not allow editing.
            RepositoryItemTextEdit ctxTextEdit = new RepositoryItemTextEdit();
            gcScripts.RepositoryItems.Add(ctxTextEdit);
            this.gvScripts.Columns[0].ColumnEdit = ctxTextEdit;
            ctxTextEdit.ContextImage = IconsExtensions.Small(Icons.LanlaZo,
                                                             BackColorType.AdaptToTextBackgroundColor);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Appends the scripts of another list file through AddToExistingList, refreshes the grid
        /// and selects again the rows whose items are Checked. A cancelled dialog changes nothing.
        /// </summary>
        public void DoInsertScripts()
        {
            using (axOpenFileDialog dialog = new axOpenFileDialog())
            {
                dialog.Title = GuiStrings.SelectScriptListFile;
                dialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                dialog.Filter = AXSLF_FILES_ALL_FILES;

                if (dialog.ShowDialog(null) == DialogResult.OK)
                {
                    ScriptFileList.AddToExistingList(dialog.FileName);
                    gvScripts.GridControl.RefreshDataSource();
                    CheckRows();
                }
            }
        }

		public bool isScriptList_Changed()
		{
			if (listChanged == true)
			{
				return true;
			}
			return false;
		}
			
        /// <summary>
        /// Both paths empty the working list. With isEditlist it then reloads resetList, which
        /// undoes the edits made since EditScriptList or DoOpenScriptList.
        /// </summary>
        public void Reset(bool isEditlist = false)
        {
            if (isEditlist == false)
            {
                ScriptFileList.Clear();
            }
            else
            {
                ScriptFileList.Clear();
                ScriptFileList.Load(resetList);
            }
         
            gvScripts.GridControl.RefreshDataSource();
        }
        
        /// <summary>
        /// With editList set, every entry in the project's ScriptListSet whose FileName matches the
        /// current list is replaced by a copy of that list, so later changes to the shared working
        /// list do not reach the set. IndexToChange keeps the last matching index and is -1 when
        /// nothing matches. The save dialog is then shown in every case; a save gives that entry
        /// the saved file's name.
        /// </summary>
        public void Save(bool editList = false, string name = null)
        {
            // IndexToChange is reset only in this branch, so a call without editList uses the
            // index an earlier call left behind.
            if (editList)
            {
                IndexToChange = -1;
                ScriptFileList editedList = new ScriptFileList { FileName = ScriptFileList.FileName };
                editedList.Load(ScriptFileList);
                for (int i = 0; i < ScriptsForm.Instance.Project.ScriptListSet.Count; i++)
                {
                    if (ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[i].FileName.Equals(ScriptFileList.FileName))
                    {
                        ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[i] = editedList;
                        IndexToChange = i;
                    }
                }
            }
			using (axSaveFileDialog dialog = new axSaveFileDialog())
            {
                dialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                dialog.Filter = AXSLF_FILES_ALL_FILES;
                dialog.Title = GuiStrings.SaveScriptList;
                // The suggested name is the stem of the working list's FileName, e.g. "daily" for
                // "C:\lists\daily.axslf". When that FileName is null or empty, the name argument
                // is used, and it may itself be null.
                dialog.FileName = string.IsNullOrEmpty(ScriptFileList.FileName) ? name :
                                  Path.GetFileNameWithoutExtension(ScriptFileList.FileName);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only the stem is kept and exposed through ScriptFileName, which stays null
                    // until a save is confirmed.
                    m_scriptFileName = Path.GetFileNameWithoutExtension(dialog.FileName);
                    // The write goes to the exact path the dialog returned; a cancelled dialog
                    // writes nothing and renames no set entry.
                    ScriptsForm.Instance.Project.ExecuteScripts.Save(dialog.FileName);
                    if (IndexToChange != -1)
                    {
                        // The name is read from the working list after its Save call has run.
                        ScriptsForm.Instance.Project.ScriptListSet.ScriptListSet[IndexToChange].FileName = ScriptFileList.FileName;
                    }
                }
            }
        }

        public string ScriptFileName
        {
            get
            {
                return m_scriptFileName;
            }
        }

        private ScriptFileList ScriptFileList
        {
            get
            {
                return ScriptsForm.Instance.Project.ExecuteScripts;
            }
        }

        /// <summary>
        /// Index in the project's ScriptListSet of the last entry Save replaced, or -1.
        /// </summary>
        public int IndexToChange
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        /// <summary>
        /// Adds one new item to ExecuteScripts for each selected file, in the order the dialog
        /// returns them. It makes no duplicate check, and it neither refreshes the grid nor selects
        /// rows again; a later refresh such as gcScripts_Click shows the new rows.
        /// </summary>
        internal void DoAddScripts()
        {
            using (axOpenFileDialog dialog = new axOpenFileDialog())
            {
                dialog.Title = GuiStrings.SelectScriptFile;
                dialog.Filter = SQL_FILES_ALL_FILES;
                dialog.Multiselect = true;
                dialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;

                if (dialog.ShowDialog(null) == DialogResult.OK && dialog.FileNames != null)
                {
                    foreach (string file in dialog.FileNames)
                    {
                        if (string.Compare(Path.GetExtension(file), URL, true) == 0) continue;
                        ScriptFileListItem item = new ScriptFileListItem();
                        item.Filename = file;
                        ScriptsForm.Instance.Project.ExecuteScripts.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a file was loaded. When the dialog is cancelled it returns true if a
        /// list was already open and false otherwise, so cancelling keeps the current open state in
        /// btnOpenList_ItemClick.
        /// </summary>
        internal bool DoOpenScriptList()
        {
            using (axOpenFileDialog dialog = new axOpenFileDialog())
            {
                dialog.Title = GuiStrings.SelectScriptListFile;
                dialog.InitialDirectory = GuiOptions.Instance.DefaultExportLocation;
                dialog.Filter = AXSLF_FILES_ALL_FILES;

                if (dialog.ShowDialog(null) == DialogResult.OK)
                {
                    // String.Replace is case-sensitive and removes every occurrence.
                    // "C:\lists\daily.axslf" gives "C:\lists\daily" and the caption "daily", while
                    // "DAILY.AXSLF" stays whole and is shown with its extension.
                    m_fileName = dialog.FileName.Replace(".axslf", string.Empty);
                    ScriptFileList.Load(dialog.FileName);
                    ScriptFileList.FileName = dialog.FileName;
                    // A new list, so that the list passed to EditScriptList (the project's own)
                    // is not overwritten with the opened file.
                    resetList = new ScriptFileList();
                    resetList.Load(dialog.FileName);
                    gvScripts.GridControl.RefreshDataSource();
                    colScriptName.Caption = Path.GetFileName(m_fileName);
                    CheckRows();
                    return true;
                }
                if (m_isListOpened == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the given list into the working list for editing and marks it open. resetList
        /// keeps the caller's object itself, so Reset(true) reloads from it and sees any later
        /// change made to that object. Unlike DoOpenScriptList, it does not select the Checked
        /// rows.
        /// </summary>
        internal void EditScriptList(ScriptFileList list)
        {
            resetList = list;
            ScriptFileList.Load(list);
            ScriptFileList.FileName = list.FileName;
            // Here the caption drops the extension, so "daily.axslf" becomes "daily".
            colScriptName.Caption = Path.GetFileNameWithoutExtension(list.FileName);
            m_isListOpened = true;
            gvScripts.GridControl.RefreshDataSource();
        }

        internal int ScriptFileListCount()
        {
            return this.ScriptFileList.Count;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets the toolbar icons. InitializeMenu builds the same images again for its menu items,
        /// except for Add, which uses a different base icon there.
        /// </summary>
        private void ApplyUIMenu()
        {
            btnAddScript.ImageOptions.Image = IconsExtensions.Small(Icons.LanlaZoAddScript,
                                                                    BackColorType.AdaptToTextBackgroundColor);
            btnInsertList.ImageOptions.Image = IconsExtensions.Small(Icons.LanlaZo, Overlays.AddDocument, OverlayDock.SouthEast,
                                                                     OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
            btnMoveDown.ImageOptions.Image = IconsExtensions.Small(Icons.LanlaZo, Overlays.Down, OverlayDock.BottomRight,
                                                                   OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
            btnMoveUp.ImageOptions.Image = IconsExtensions.Small(Icons.LanlaZo, Overlays.Up, OverlayDock.BottomRight,
                                                                 OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
            btnOpenList.ImageOptions.Image = IconsExtensions.Small(Icons.SelsaRenRefactorScriptFolder,
                                                                   Overlays.OpenDocument, OverlayDock.BottomRight,
                                                                   OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
            btnRemoveScript.ImageOptions.Image = IconsExtensions.Small(Icons.LanlaZo, Overlays.Delete, OverlayDock.SouthEast,
                                                                       OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
        }

        #endregion

        /// <summary>
        /// Add needs an open list. listChanged is set once DoAddScripts returns, even if its dialog
        /// was cancelled.
        /// </summary>
        private void btnAddScript_ItemClick(object sender, EventArgs e)
        {
            if (m_isListOpened == true)
            {
                DoAddScripts();
                listChanged = true;
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.PleaseSelectScriptListToAdd);
            }
        }

        /// <summary>
        /// Same gate as add; listChanged is set whether or not a file was inserted.
        /// </summary>
        private void btnInsertList_ItemClick(object sender, EventArgs e)
        {
            if (m_isListOpened == true)
            {
                DoInsertScripts();
                listChanged = true;
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.PleaseSelectScriptListToInsert);
            }
        }

        private void btnMoveDown_ItemClick(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void btnMoveUp_ItemClick(object sender, EventArgs e)
        {
            MoveUp();
        }

        /// <summary>
        /// The return value replaces m_isListOpened, and a cancelled dialog returns the state it
        /// had before.
        /// </summary>
        private void btnOpenList_ItemClick(object sender, EventArgs e)
        {
            m_isListOpened = DoOpenScriptList();
        }

        /// <summary>
        /// Removal needs a non-empty grid, at least one selected row and a Yes to the confirmation;
        /// otherwise an info message is shown.
        /// </summary>
        private void btnRemoveScript_ItemClick(object sender, EventArgs e)
        {
            if (!gvScripts.IsEmpty && gvScripts.SelectedRowsCount > 0)
            {
                DialogResult result = MetroMessage.Question(this, GuiStrings.RemoveScriptConfirmation, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    DoRemoveScripts();
                    listChanged = true;
                }
            }
            else
            {
                MetroMessage.Info(this, GuiStrings.ScriptListNotSelectedRemove);
            }
        }
        /// <summary>
        /// Selects row i for each script whose Checked flag is true. It passes list index i as a
        /// row handle and adds to the current selection without clearing it first.
        /// </summary>
        private void CheckRows()
        {
            for (int i = 0; i < ScriptFileList.Scripts.Count; i++)
            {
                if (ScriptFileList.Scripts[i].Checked == true)
                {
                    gvScripts.SelectRow(i);
                }
            }
        }

        private void DoRemoveScripts()
        {
            // The items are collected before anything is removed because each removal shifts later
            // rows. With A,B,C,D and handles {1, 3} selected, removing by handle would drop B and
            // then find no row at handle 3.
            int[] rows = gvScripts.GetSelectedRows();
            List<ScriptFileListItem> scripts = new List<ScriptFileListItem>();
            for (int i = 0; i < rows.Length; i++)
            {
                scripts.Add(gvScripts.GetRow(rows[i]) as ScriptFileListItem);
            }
            // Every selected item is taken out of ExecuteScripts through Remove; the grid is bound
            // to that list and drops the rows with it.
            foreach (ScriptFileListItem script in scripts)
            {
                ScriptsForm.Instance.Project.ExecuteScripts.Remove(script);
            }
        }

        /// <summary>
        /// Any click on the grid refreshes it from the bound list, which also brings in rows that
        /// DoAddScripts added without a refresh.
        /// </summary>
        private void gcScripts_Click(object sender, EventArgs e)
        {
            gvScripts.GridControl.RefreshDataSource();
        }

        private void gcScripts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                isCtrl = true;
            }
        }

        private void gcScripts_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                isCtrl = false;
            }
        }

        private void gcScripts_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit info shows whether the press landed on a cell (Column set) or elsewhere in
            // the grid, such as the empty space below the rows.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gcScripts.GetViewAt(e.Location).CalcHitInfo(e.Location) as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo;
            if (e.Button == MouseButtons.Left)
            {
                
                    // A left press outside any column clears the selection. A left press on a cell
                    // while several rows are selected and Ctrl is not held clears it too, so the
                    // click does not add to the earlier multi-row selection.
                    if (hit.Column == null)
                    {
                       gvScripts.ClearSelection();
                    }
                    else if (gvScripts.GetSelectedRows().Length > 1 && !isCtrl)
                    {
                        gvScripts.ClearSelection();
                    }
               
               
            }
            else if (e.Button == MouseButtons.Right && (hit.Column == null))
            {
                gvScripts.ClearSelection();
            }

        }

        /// <summary>
        /// On a right-button release, the popup is created on m_barManager the first time and
        /// reused after that. A fresh GridViewMenu with the list actions is then built and shown.
        /// </summary>
        private void gcScripts_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                m_barManager.Form = this;
                m_popup = m_popup ?? new PopupMenu(m_barManager);
                m_popup.ShowPopup(Cursor.Position);
                InitializeMenu(e);
            }
        }

        /// <summary>
        /// Builds the right-click menu on every call and wires each item to the same handler as its
        /// toolbar button. BeginGroup puts separators before Open and before Remove, which gives
        /// the groups Move up/Move down, Open/Add/Insert and Remove. e.Location is in grid
        /// coordinates because the event comes from gcScripts.
        /// </summary>
        private void InitializeMenu(MouseEventArgs e)
        {
            GridViewMenu menu = new GridViewMenu(gvScripts);

            DXMenuItem moveUp = new DXMenuItem(GuiStrings.MoveUp, new EventHandler(MoveUp));
            moveUp.Image =
                IconsExtensions.Small(Icons.LanlaZo, Overlays.Up, OverlayDock.BottomRight, OverlaySize.Normal,
                                      BackColorType.AdaptToTextBackgroundColor);
            DXMenuItem moveDown = new DXMenuItem(GuiStrings.MoveDown, new EventHandler(MoveDown));
            moveDown.Image =
                IconsExtensions.Small(Icons.LanlaZo, Overlays.Down, OverlayDock.BottomRight,
                                      OverlaySize.Normal,
                                      BackColorType.AdaptToTextBackgroundColor);

            DXMenuItem openScriptList = new DXMenuItem(GuiStrings.Open, new EventHandler(btnOpenList_ItemClick));
            openScriptList.Image =
                IconsExtensions.Small(Icons.SelsaRenRefactorScriptFolder, Overlays.OpenDocument,
                                      OverlayDock.BottomRight, OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
            openScriptList.BeginGroup = true;

            DXMenuItem addScript = new DXMenuItem(GuiStrings.Add, new EventHandler(btnAddScript_ItemClick));
            addScript.Image =
                IconsExtensions.Small(Icons.LanlaZo, Overlays.Add, OverlayDock.SouthEast,
                                      OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
            DXMenuItem insertScript = new DXMenuItem(GuiStrings.Insert, new EventHandler(btnInsertList_ItemClick));
            insertScript.Image =
                IconsExtensions.Small(Icons.LanlaZo, Overlays.AddDocument, OverlayDock.SouthEast,
                                      OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
            DXMenuItem removeScript = new DXMenuItem(GuiStrings.Remove, new EventHandler(btnRemoveScript_ItemClick));
            removeScript.Image =
                IconsExtensions.Small(Icons.LanlaZo, Overlays.Delete, OverlayDock.SouthEast,
                                      OverlaySize.Normal, BackColorType.AdaptToTextBackgroundColor);
            removeScript.BeginGroup = true;
            menu.Items.Add(moveUp);
            menu.Items.Add(moveDown);
            menu.Items.Add(openScriptList);
            menu.Items.Add(addScript);
            menu.Items.Add(insertScript);
            menu.Items.Add(removeScript);
            menu.Show(e.Location);
        }

        /// <summary>
        /// This overload and the MoveUp one match EventHandler so that menu items can call them.
        /// </summary>
        private void MoveDown(object sender, EventArgs e)
        {
            MoveDown();
        }

        /// <summary>
        /// Swaps the focused item with the one below it in Scripts, then moves the focus and a
        /// single selection along with it. Example: A,B,C focused on 0 becomes B,A,C focused on 1,
        /// so A stays focused.
        /// </summary>
        private void MoveDown()
        {
            //return focus on Script list
            gvScripts.GridControl.Focus();
            int focusedRow = gvScripts.FocusedRowHandle;

            // A negative handle means no data row is focused, and the last index has nothing below
            // it; both cases return without a change. The handle is used directly as a list index.
            if (focusedRow < 0 || focusedRow.Equals(ScriptFileList.Scripts.Count - 1))
                return;

            ScriptFileListItem script = ScriptFileList.Scripts[focusedRow];
            ScriptFileList.Scripts[focusedRow] = ScriptFileList.Scripts[focusedRow + 1];
            ScriptFileList.Scripts[focusedRow + 1] = script;
            gvScripts.FocusedRowHandle = gvScripts.FocusedRowHandle + 1; 

            gvScripts.ClearSelection();
            gvScripts.SelectRow(gvScripts.FocusedRowHandle);
            gcScripts.RefreshDataSource();
        }

        private void MoveUp(object sender, EventArgs e)
        {
            MoveUp();
        }

        /// <summary>
        /// Mirror of MoveDown: A,B,C focused on 2 becomes A,C,B focused on 1.
        /// </summary>
        private void MoveUp()
        {
            //return focus on Script list
            gvScripts.GridControl.Focus();
            int focusedRow = gvScripts.FocusedRowHandle;

            // Handle 0 has nothing above it, and negative handles are not data rows.
            if (focusedRow <= 0)
                return;

            ScriptFileListItem script = ScriptFileList.Scripts[focusedRow];
            ScriptFileList.Scripts[focusedRow] = ScriptFileList.Scripts[focusedRow - 1];
            ScriptFileList.Scripts[focusedRow - 1] = script;
            gvScripts.FocusedRowHandle = gvScripts.FocusedRowHandle - 1;

            gvScripts.ClearSelection();
            gvScripts.SelectRow(gvScripts.FocusedRowHandle);
            gcScripts.RefreshDataSource();
        }

        /// <summary>
        /// Saves with the default arguments: editList is false, and no name is suggested when the
        /// list has no FileName.
        /// </summary>
        private void SaveItem_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
