// Stands in for the DevExpress tree list (DevExpress.XtraTreeList and its Columns, Nodes, Menu, Data and
// ViewInfo namespaces): an owner-drawn System.Windows.Forms control that shows nodes with expand buttons,
// tri-state check boxes, state images and the first column's text, with multi-selection, a focused node,
// hit tests and context menus. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Selection modes; stored only.
    /// </summary>
    public enum TreeListMultiSelectMode
    {
        CellSelect
    }

    /// <summary>
    /// Animation kinds; stored only.
    /// </summary>
    public enum TreeListAnimationType
    {
        AnimateAllContent,
        AnimateAllOperations,
        NeverAnimate
    }

    /// <summary>
    /// Check box styles: Check shows the check boxes, Default hides them.
    /// </summary>
    public enum DefaultNodeCheckBoxStyle
    {
        Default,
        Check
    }

    /// <summary>
    /// Focus rectangle styles; stored only.
    /// </summary>
    public enum DrawFocusRectStyle
    {
        None
    }

    /// <summary>
    /// Tree line styles; stored only.
    /// </summary>
    public enum LineStyle
    {
        None,
        Percent50
    }

    /// <summary>
    /// When expand buttons show; stored only.
    /// </summary>
    public enum ShowButtonModeEnum
    {
        ShowAlways
    }

    /// <summary>
    /// What lies under a point of the tree.
    /// </summary>
    public enum HitInfoType
    {
        Empty,
        Cell,
        Button,
        NodeCheckBox
    }

    /// <summary>
    /// Handles an event about one node.
    /// </summary>
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>
    /// Handles a change of a node.
    /// </summary>
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    /// <summary>
    /// Handles the moment before a node expands.
    /// </summary>
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    /// <summary>
    /// Data of an event about one node.
    /// </summary>
    public class NodeEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data for a node.
        /// </summary>
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        /// <summary>
        /// Gets the node.
        /// </summary>
        public TreeListNode Node { get; }
    }

    /// <summary>
    /// Data of a node change.
    /// </summary>
    public class NodeChangedEventArgs : NodeEventArgs
    {
        /// <summary>
        /// Creates the data for a node (null when the whole tree changed).
        /// </summary>
        public NodeChangedEventArgs(TreeListNode node) : base(node)
        {
        }
    }

    /// <summary>
    /// Data of the moment before a node expands.
    /// </summary>
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        /// <summary>
        /// Creates the data for a node.
        /// </summary>
        public BeforeExpandEventArgs(TreeListNode node) : base(node)
        {
        }
    }

    /// <summary>
    /// Data of the moment before a node collapses.
    /// </summary>
    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        /// <summary>
        /// Creates the data for a node.
        /// </summary>
        public BeforeCollapseEventArgs(TreeListNode node) : base(node)
        {
        }
    }

    /// <summary>
    /// A selected cell; one per selected node, as the tree has one column.
    /// </summary>
    public class TreeListCell
    {
        internal TreeListCell(TreeListNode node)
        {
            Node = node;
        }

        /// <summary>
        /// Gets the node of the cell.
        /// </summary>
        public TreeListNode Node { get; }
    }

    /// <summary>
    /// What lies under a point of the tree.
    /// </summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType hitInfoType)
        {
            HitInfoType = hitInfoType;
        }

        /// <summary>
        /// Gets the kind of element under the point.
        /// </summary>
        public HitInfoType HitInfoType { get; }

        /// <summary>
        /// Gets whether the point is on a row.
        /// </summary>
        public bool InRow
        {
            get
            {
                return HitInfoType != HitInfoType.Empty;
            }
        }
    }

    /// <summary>
    /// The selected nodes, in the order they were selected.
    /// </summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList m_tree;
        internal readonly List<TreeListNode> m_nodes = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList tree)
        {
            m_tree = tree;
        }

        /// <summary>
        /// Gets the number of selected nodes.
        /// </summary>
        public int Count
        {
            get
            {
                return m_nodes.Count;
            }
        }

        /// <summary>
        /// Gets a selected node by its position in the selection.
        /// </summary>
        public TreeListNode this[int index]
        {
            get
            {
                return m_nodes[index];
            }
        }

        /// <summary>
        /// Unselects all nodes.
        /// </summary>
        public void Clear()
        {
            m_tree.SetSelection(new TreeListNode[0]);
        }

        /// <summary>
        /// Unselects all nodes.
        /// </summary>
        public void UnselectAll()
        {
            Clear();
        }

        /// <inheritdoc/>
        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return m_nodes.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Behaviour options.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Gets or sets whether a user's check click is passed down to the children and up to the parents.
        /// </summary>
        public bool AllowRecursiveNodeChecking { get; set; }

        /// <summary>
        /// Gets or sets whether cells can be edited; the tree never edits in place.
        /// </summary>
        public bool Editable { get; set; } = true;
    }

    /// <summary>
    /// Selection options.
    /// </summary>
    public class TreeListOptionsSelection
    {
        /// <summary>
        /// Gets or sets whether the focused cell is highlighted; stored only.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the focused row is highlighted; stored only.
        /// </summary>
        public bool EnableAppearanceFocusedRow { get; set; } = true;

        /// <summary>
        /// Gets or sets whether several nodes can be selected.
        /// </summary>
        public bool MultiSelect { get; set; }

        /// <summary>
        /// Gets or sets the selection mode; stored only.
        /// </summary>
        public TreeListMultiSelectMode MultiSelectMode { get; set; }

        /// <summary>
        /// Gets or sets whether a right click selects the node under the mouse.
        /// </summary>
        public bool SelectNodesOnRightClick { get; set; }
    }

    /// <summary>
    /// View options.
    /// </summary>
    public class TreeListOptionsView
    {
        private readonly TreeList m_tree;
        private bool m_showCheckBoxes;

        internal TreeListOptionsView(TreeList tree)
        {
            m_tree = tree;
        }

        /// <summary>
        /// Gets or sets whether check boxes are shown.
        /// </summary>
        public bool ShowCheckBoxes
        {
            get
            {
                return m_showCheckBoxes;
            }
            set
            {
                m_showCheckBoxes = value;
                m_tree.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether columns fit the width; stored only.
        /// </summary>
        public bool AutoWidth { get; set; } = true;

        /// <summary>
        /// Gets or sets the animation; stored only.
        /// </summary>
        public TreeListAnimationType AnimationType { get; set; }

        /// <summary>
        /// Gets or sets the check box style, the same setting as ShowCheckBoxes.
        /// </summary>
        public DefaultNodeCheckBoxStyle CheckBoxStyle
        {
            get
            {
                return m_showCheckBoxes ? DefaultNodeCheckBoxStyle.Check : DefaultNodeCheckBoxStyle.Default;
            }
            set
            {
                ShowCheckBoxes = value == DefaultNodeCheckBoxStyle.Check;
            }
        }

        /// <summary>
        /// Gets or sets the focus rectangle style; stored only.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>
        /// Gets or sets whether bands show; stored only.
        /// </summary>
        public DefaultBoolean ShowBandsMode { get; set; }

        /// <summary>
        /// Gets or sets whether column headers show; stored only (never shown).
        /// </summary>
        public bool ShowColumns { get; set; }

        /// <summary>
        /// Gets or sets whether horizontal lines show; stored only.
        /// </summary>
        public bool ShowHorzLines { get; set; }

        /// <summary>
        /// Gets or sets whether the row indicator shows; stored only.
        /// </summary>
        public bool ShowIndicator { get; set; }

        /// <summary>
        /// Gets or sets whether vertical lines show; stored only.
        /// </summary>
        public bool ShowVertLines { get; set; }

        /// <summary>
        /// Gets or sets the tree line style; stored only.
        /// </summary>
        public LineStyle TreeLineStyle { get; set; }
    }

    /// <summary>
    /// Built-in menu options; stored only.
    /// </summary>
    public class TreeListOptionsMenu
    {
        /// <summary>
        /// Gets or sets whether the built-in node menu is used.
        /// </summary>
        public bool EnableNodeMenu { get; set; }
    }

    /// <summary>
    /// Appearance settings of the tree.
    /// </summary>
    public class TreeListAppearanceCollection
    {
        /// <summary>
        /// Gets the row appearance (text colour and font style are drawn).
        /// </summary>
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    /// <summary>
    /// A tree of nodes with one visible column, check boxes and multi-selection.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        private const int ButtonWidth = 16;
        private const int CheckWidth = 18;

        private readonly TreeListNodes m_nodes;
        private readonly VScrollBar m_scrollBar = new VScrollBar();
        private int m_nextId;
        private int m_updateCount;
        private TreeListNode m_focusedNode;

        /// <summary>
        /// Creates an empty tree.
        /// </summary>
        public TreeList()
        {
            m_nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            OptionsView = new TreeListOptionsView(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
            m_scrollBar.Dock = DockStyle.Right;
            m_scrollBar.Visible = false;
            m_scrollBar.ValueChanged += (s, e) => Invalidate();
            Controls.Add(m_scrollBar);
        }

        /// <summary>
        /// Gets the nodes at the root level.
        /// </summary>
        public TreeListNodes Nodes
        {
            get
            {
                return m_nodes;
            }
        }

        /// <summary>
        /// Gets the columns; the first one is shown.
        /// </summary>
        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();

        /// <summary>
        /// Gets the selected nodes.
        /// </summary>
        public TreeListMultiSelection Selection { get; }

        /// <summary>
        /// Gets the node last clicked, moved to by keyboard or set with <see cref="SetFocusedNode"/>.
        /// </summary>
        public TreeListNode FocusedNode
        {
            get
            {
                return m_focusedNode;
            }
        }

        /// <summary>
        /// Gets the number of nodes at all levels.
        /// </summary>
        public int AllNodesCount
        {
            get
            {
                return GetNodeList().Count;
            }
        }

        /// <summary>
        /// Gets the appearance settings.
        /// </summary>
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();

        /// <summary>
        /// Gets the behaviour options.
        /// </summary>
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        /// <summary>
        /// Gets the selection options.
        /// </summary>
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        /// <summary>
        /// Gets the view options.
        /// </summary>
        public TreeListOptionsView OptionsView { get; }

        /// <summary>
        /// Gets the built-in menu options.
        /// </summary>
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        /// <summary>
        /// Gets or sets the node images (an <see cref="ImageCollection"/>), picked by StateImageIndex.
        /// </summary>
        public object StateImageList { get; set; }

        /// <summary>
        /// Gets or sets when expand buttons show; stored only.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>
        /// Gets or sets the indent of each level in pixels.
        /// </summary>
        public int TreeLevelWidth { get; set; } = 18;

        /// <summary>
        /// Raised after a user click changes a node's check state.
        /// </summary>
        public event NodeEventHandler AfterCheckNode;

        /// <summary>
        /// Raised after a node expands.
        /// </summary>
        public event NodeEventHandler AfterExpand;

        /// <summary>
        /// Raised before a node expands.
        /// </summary>
        public event BeforeExpandEventHandler BeforeExpand;

        /// <summary>
        /// Raised before a node collapses.
        /// </summary>
        public event EventHandler<BeforeCollapseEventArgs> BeforeCollapse;

        /// <summary>
        /// Raised when nodes are added, removed or cleared, checked by the user, expanded or collapsed.
        /// </summary>
        public event NodeChangedEventHandler NodeChanged;

        /// <summary>
        /// Raised after the selection changes.
        /// </summary>
        public event EventHandler SelectionChanged;

        private int RowHeight
        {
            get
            {
                return Math.Max(18, Font.Height + 4);
            }
        }

        /// <inheritdoc/>
        public void BeginInit()
        {
        }

        /// <inheritdoc/>
        public void EndInit()
        {
        }

        /// <summary>
        /// Stops repainting until <see cref="EndUpdate"/>.
        /// </summary>
        public void BeginUpdate()
        {
            m_updateCount++;
        }

        /// <summary>
        /// Repaints after <see cref="BeginUpdate"/>.
        /// </summary>
        public void EndUpdate()
        {
            if (m_updateCount > 0)
            {
                m_updateCount--;
            }
            RefreshView();
        }

        /// <summary>
        /// Starts adding nodes; same as <see cref="BeginUpdate"/>.
        /// </summary>
        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        /// <summary>
        /// Ends adding nodes; same as <see cref="EndUpdate"/>.
        /// </summary>
        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        /// <summary>
        /// Sizes the columns to their content; the single column always fills the width.
        /// </summary>
        public void BestFitColumns()
        {
        }

        /// <summary>
        /// Adds a node as the last child of a parent (null for the root level).
        /// </summary>
        /// <param name="nodeData">An array with one value per column, or anything else for no values.</param>
        /// <param name="parentNode">The parent node.</param>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, m_nextId++);
            if (nodeData is object[] values)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    node.SetValue(i, values[i]);
                }
            }
            TreeListNodes target = parentNode == null ? m_nodes : parentNode.Nodes;
            node.ParentNode = parentNode;
            target.m_list.Add(node);
            OnNodeChanged(node);
            return node;
        }

        /// <summary>
        /// Adds a node as the last child of a parent and sets its tag.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode node = AppendNode(nodeData, parentNode);
            node.Tag = tag;
            return node;
        }

        /// <summary>
        /// Adds a node as the last child of the node with the given id (-1 for the root level).
        /// </summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, parentNodeId == -1 ? null : FindNode(n => n.Id == parentNodeId));
        }

        /// <summary>
        /// Removes a node with its children from wherever it sits.
        /// </summary>
        public void DeleteNode(TreeListNode node)
        {
            if (!node.Siblings.Remove(node))
            {
                return;
            }
            List<TreeListNode> removed = GetNodeList(node.Nodes);
            removed.Add(node);
            if (removed.Contains(m_focusedNode))
            {
                m_focusedNode = null;
            }
            if (Selection.m_nodes.Any(removed.Contains))
            {
                SetSelection(Selection.m_nodes.Where(n => !removed.Contains(n)).ToList());
            }
            OnNodeChanged(node);
        }

        /// <summary>
        /// Removes all nodes.
        /// </summary>
        public void ClearNodes()
        {
            m_nodes.m_list.Clear();
            m_focusedNode = null;
            if (Selection.Count > 0)
            {
                SetSelection(new TreeListNode[0]);
            }
            OnNodeChanged(null);
        }

        /// <summary>
        /// Returns the first node, at any level, that matches a condition.
        /// </summary>
        public TreeListNode FindNode(Predicate<TreeListNode> match)
        {
            return GetNodeList().Find(match);
        }

        /// <summary>
        /// Returns the first node, at any level, whose value in the named column equals a value.
        /// </summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            int column = Columns.FindIndex(c => c.FieldName == fieldName);
            return FindNode(n => Equals(n.GetValue(column), value));
        }

        /// <summary>
        /// Returns all nodes, parents before their children.
        /// </summary>
        public List<TreeListNode> GetNodeList()
        {
            return GetNodeList(m_nodes);
        }

        /// <summary>
        /// Returns a node's position among its siblings.
        /// </summary>
        public int GetNodeIndex(TreeListNode node)
        {
            return node.Siblings.IndexOf(node);
        }

        /// <summary>
        /// Moves a node to another position among its siblings; an index out of range leaves it in place.
        /// </summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            List<TreeListNode> siblings = node.Siblings;
            if (index < 0 || index >= siblings.Count || !siblings.Remove(node))
            {
                return;
            }
            siblings.Insert(index, node);
            RefreshView();
        }

        /// <summary>
        /// Returns the node on the row under a point, or null.
        /// </summary>
        public TreeListNode GetNodeAt(int x, int y)
        {
            List<TreeListNode> rows = GetVisibleNodes();
            int row = m_scrollBar.Value + y / RowHeight;
            return y >= 0 && row < rows.Count ? rows[row] : null;
        }

        /// <summary>
        /// Tells what lies under a point.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListNode node = GetNodeAt(point.X, point.Y);
            if (node == null || point.X >= ClientSize.Width - (m_scrollBar.Visible ? m_scrollBar.Width : 0))
            {
                return new TreeListHitInfo(HitInfoType.Empty);
            }
            int x = point.X - node.Level * TreeLevelWidth;
            if (x >= 0 && x < ButtonWidth && node.ShowsButton)
            {
                return new TreeListHitInfo(HitInfoType.Button);
            }
            if (x >= ButtonWidth && x < ButtonWidth + CheckWidth && OptionsView.ShowCheckBoxes)
            {
                return new TreeListHitInfo(HitInfoType.NodeCheckBox);
            }
            return new TreeListHitInfo(HitInfoType.Cell);
        }

        /// <summary>
        /// Checks all nodes.
        /// </summary>
        public void CheckAll()
        {
            GetNodeList().ForEach(n => n.CheckState = CheckState.Checked);
        }

        /// <summary>
        /// Unchecks all nodes.
        /// </summary>
        public void UncheckAll()
        {
            GetNodeList().ForEach(n => n.CheckState = CheckState.Unchecked);
        }

        /// <summary>
        /// Expands all nodes.
        /// </summary>
        public void ExpandAll()
        {
            GetNodeList().ForEach(n => n.Expanded = true);
        }

        /// <summary>
        /// Collapses all nodes.
        /// </summary>
        public void CollapseAll()
        {
            GetNodeList().ForEach(n => n.Expanded = false);
        }

        /// <summary>
        /// Expands every node up to the given level.
        /// </summary>
        public void ExpandToLevel(int level)
        {
            GetNodeList().Where(n => n.Level <= level).ToList().ForEach(n => n.Expanded = true);
        }

        /// <summary>
        /// Returns one cell per selected node.
        /// </summary>
        public List<TreeListCell> GetSelectedCells()
        {
            return Selection.m_nodes.Select(n => new TreeListCell(n)).ToList();
        }

        /// <summary>
        /// Selects all shown nodes.
        /// </summary>
        public void SelectAll()
        {
            SetSelection(GetVisibleNodes());
        }

        /// <summary>
        /// Adds a node to the selection.
        /// </summary>
        public void SelectNode(TreeListNode node)
        {
            SetSelected(node, true);
        }

        /// <summary>
        /// Adds a node's cell to the selection.
        /// </summary>
        public void SelectCell(TreeListNode node, TreeListColumn column)
        {
            SetSelected(node, true);
        }

        /// <summary>
        /// Makes a node the focused node.
        /// </summary>
        public void SetFocusedNode(TreeListNode node)
        {
            m_focusedNode = node;
            EnsureVisible(node);
            RefreshView();
        }

        /// <summary>
        /// Adds a node to or removes it from the selection.
        /// </summary>
        internal void SetSelected(TreeListNode node, bool selected)
        {
            if (selected == Selection.m_nodes.Contains(node))
            {
                return;
            }
            List<TreeListNode> nodes = OptionsSelection.MultiSelect ? Selection.m_nodes.ToList() : new List<TreeListNode>();
            if (selected)
            {
                nodes.Add(node);
            }
            else
            {
                nodes.Remove(node);
            }
            SetSelection(nodes);
        }

        /// <summary>
        /// Replaces the selection and raises <see cref="SelectionChanged"/> if it changed.
        /// </summary>
        internal void SetSelection(IEnumerable<TreeListNode> nodes)
        {
            List<TreeListNode> list = nodes.ToList();
            if (list.SequenceEqual(Selection.m_nodes))
            {
                return;
            }
            Selection.m_nodes.Clear();
            Selection.m_nodes.AddRange(list);
            RefreshView();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Expands or collapses a node and raises the expand events.
        /// </summary>
        internal void OnExpandedChanging(TreeListNode node, bool expanded)
        {
            if (expanded)
            {
                BeforeExpand?.Invoke(this, new BeforeExpandEventArgs(node));
            }
            else
            {
                BeforeCollapse?.Invoke(this, new BeforeCollapseEventArgs(node));
            }
        }

        /// <summary>
        /// Raises the events that follow an expand or collapse.
        /// </summary>
        internal void OnExpandedChanged(TreeListNode node)
        {
            if (node.Expanded)
            {
                AfterExpand?.Invoke(this, new NodeEventArgs(node));
            }
            OnNodeChanged(node);
        }

        /// <summary>
        /// Raises <see cref="NodeChanged"/> and repaints.
        /// </summary>
        internal void OnNodeChanged(TreeListNode node)
        {
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node));
            RefreshView();
        }

        /// <summary>
        /// Updates the scroll bar and repaints, unless updates are suspended.
        /// </summary>
        internal void RefreshView()
        {
            if (m_updateCount > 0)
            {
                return;
            }
            int rows = GetVisibleNodes().Count;
            int page = Math.Max(1, ClientSize.Height / RowHeight);
            m_scrollBar.Visible = rows > page;
            m_scrollBar.Maximum = Math.Max(0, rows - 1);
            m_scrollBar.LargeChange = page;
            m_scrollBar.Value = Math.Max(0, Math.Min(m_scrollBar.Value, rows - page));
            Invalidate();
        }

        /// <inheritdoc/>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RefreshView();
        }

        /// <inheritdoc/>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<TreeListNode> rows = GetVisibleNodes();
            int height = RowHeight;
            int width = ClientSize.Width - (m_scrollBar.Visible ? m_scrollBar.Width : 0);
            var images = StateImageList as ImageCollection;
            Color rowColor = Appearance.Row.ForeColor.IsEmpty ? ForeColor : Appearance.Row.ForeColor;
            using (var font = new Font(Font, Font.Style | Appearance.Row.FontStyleDelta))
            {
                for (int row = m_scrollBar.Value; row < rows.Count && (row - m_scrollBar.Value) * height < ClientSize.Height; row++)
                {
                    TreeListNode node = rows[row];
                    int y = (row - m_scrollBar.Value) * height;
                    int x = node.Level * TreeLevelWidth;
                    bool selected = node.Selected;
                    if (selected)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, x + ButtonWidth, y, width - x - ButtonWidth, height);
                    }
                    if (node.ShowsButton)
                    {
                        var box = new Rectangle(x + 3, y + (height - 9) / 2, 8, 8);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
                        e.Graphics.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
                        if (!node.Expanded)
                        {
                            e.Graphics.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                        }
                    }
                    x += ButtonWidth;
                    if (OptionsView.ShowCheckBoxes)
                    {
                        var box = new Rectangle(x + 1, y + (height - 13) / 2, 13, 13);
                        if (node.CheckState == CheckState.Indeterminate)
                        {
                            ControlPaint.DrawMixedCheckBox(e.Graphics, box, ButtonState.Checked);
                        }
                        else
                        {
                            ControlPaint.DrawCheckBox(e.Graphics, box, node.Checked ? ButtonState.Checked : ButtonState.Normal);
                        }
                        x += CheckWidth;
                    }
                    if (images != null && node.StateImageIndex >= 0 && node.StateImageIndex < images.Images.Count)
                    {
                        Size size = images.ImageSize.IsEmpty ? images.Images[node.StateImageIndex].Size : images.ImageSize;
                        e.Graphics.DrawImage(images.Images[node.StateImageIndex], x, y + (height - size.Height) / 2, size.Width, size.Height);
                        x += size.Width + 3;
                    }
                    TextRenderer.DrawText(e.Graphics, node.GetDisplayText(0), font, new Rectangle(x, y, Math.Max(0, width - x), height),
                        selected ? SystemColors.HighlightText : rowColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                }
            }
        }

        /// <inheritdoc/>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            TreeListNode node = GetNodeAt(e.X, e.Y);
            if (e.Button == MouseButtons.Left && hit.HitInfoType == HitInfoType.Button)
            {
                node.Expanded = !node.Expanded;
            }
            else if (e.Button == MouseButtons.Left && hit.HitInfoType == HitInfoType.NodeCheckBox)
            {
                UserCheck(node);
            }
            else if (e.Button == MouseButtons.Left && hit.InRow)
            {
                ClickSelect(node);
            }
            else if (e.Button == MouseButtons.Right && hit.InRow && OptionsSelection.SelectNodesOnRightClick)
            {
                m_focusedNode = node;
                if (!node.Selected)
                {
                    SetSelection(new[] { node });
                }
            }
            base.OnMouseDown(e);
        }

        /// <inheritdoc/>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && CalcHitInfo(e.Location).HitInfoType == HitInfoType.Cell)
            {
                TreeListNode node = GetNodeAt(e.X, e.Y);
                node.Expanded = !node.Expanded;
            }
            base.OnMouseDoubleClick(e);
        }

        /// <inheritdoc/>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (m_scrollBar.Visible)
            {
                int value = m_scrollBar.Value - Math.Sign(e.Delta) * 3;
                m_scrollBar.Value = Math.Max(0, Math.Min(value, m_scrollBar.Maximum - m_scrollBar.LargeChange + 1));
            }
            base.OnMouseWheel(e);
        }

        /// <inheritdoc/>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || base.IsInputKey(keyData);
        }

        /// <inheritdoc/>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            List<TreeListNode> rows = GetVisibleNodes();
            int index = rows.IndexOf(m_focusedNode);
            if (e.KeyCode == Keys.Up && index > 0)
            {
                ClickSelect(rows[index - 1]);
            }
            else if (e.KeyCode == Keys.Down && index + 1 < rows.Count)
            {
                ClickSelect(rows[index + 1]);
            }
            else if (e.KeyCode == Keys.Left && index >= 0)
            {
                m_focusedNode.Expanded = false;
            }
            else if (e.KeyCode == Keys.Right && index >= 0)
            {
                m_focusedNode.Expanded = true;
            }
            else if (e.KeyCode == Keys.Space && index >= 0 && OptionsView.ShowCheckBoxes)
            {
                UserCheck(m_focusedNode);
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Focuses a node and selects it as a click does: Ctrl adds or removes it, Shift selects the range
        /// from the focused node, otherwise it becomes the only selected node.
        /// </summary>
        private void ClickSelect(TreeListNode node)
        {
            TreeListNode previous = m_focusedNode;
            m_focusedNode = node;
            EnsureVisible(node);
            if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0)
            {
                SetSelected(node, !node.Selected);
            }
            else if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Shift) != 0 && previous != null)
            {
                List<TreeListNode> rows = GetVisibleNodes();
                int from = rows.IndexOf(previous);
                int to = rows.IndexOf(node);
                SetSelection(rows.GetRange(Math.Min(from, to), Math.Abs(to - from) + 1));
            }
            else
            {
                SetSelection(new[] { node });
            }
        }

        /// <summary>
        /// Toggles a node's check state as a user click does, passes it down and up when recursive checking
        /// is on, and raises <see cref="AfterCheckNode"/>.
        /// </summary>
        private void UserCheck(TreeListNode node)
        {
            CheckState state = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            node.CheckState = state;
            if (OptionsBehavior.AllowRecursiveNodeChecking)
            {
                GetNodeList(node.Nodes).ForEach(n => n.CheckState = state);
                for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                {
                    CheckState first = parent.Nodes[0].CheckState;
                    parent.CheckState = parent.Nodes.All(n => n.CheckState == first) ? first : CheckState.Indeterminate;
                }
            }
            OnNodeChanged(node);
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        /// <summary>
        /// Scrolls so that a node's row shows.
        /// </summary>
        private void EnsureVisible(TreeListNode node)
        {
            int row = GetVisibleNodes().IndexOf(node);
            int page = Math.Max(1, ClientSize.Height / RowHeight);
            if (row >= 0 && m_scrollBar.Visible && (row < m_scrollBar.Value || row >= m_scrollBar.Value + page))
            {
                m_scrollBar.Value = Math.Max(0, Math.Min(row, m_scrollBar.Maximum - page + 1));
            }
        }

        /// <summary>
        /// Returns the nodes whose rows show (every ancestor expanded), top to bottom.
        /// </summary>
        private List<TreeListNode> GetVisibleNodes()
        {
            var result = new List<TreeListNode>();
            AddVisible(m_nodes, result);
            return result;
        }

        private static void AddVisible(TreeListNodes nodes, List<TreeListNode> result)
        {
            foreach (TreeListNode node in nodes.m_list)
            {
                result.Add(node);
                if (node.Expanded)
                {
                    AddVisible(node.Nodes, result);
                }
            }
        }

        private static List<TreeListNode> GetNodeList(TreeListNodes nodes)
        {
            var result = new List<TreeListNode>();
            foreach (TreeListNode node in nodes.m_list)
            {
                result.Add(node);
                result.AddRange(GetNodeList(node.Nodes));
            }
            return result;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A node of a <see cref="TreeList"/>: cell values, tag, check state, children.
    /// </summary>
    public class TreeListNode
    {
        private readonly TreeList m_tree;
        private readonly Dictionary<int, object> m_values = new Dictionary<int, object>();
        private CheckState m_checkState;
        private bool m_expanded;
        private bool m_hasChildren;

        /// <summary>
        /// Creates a node that belongs to no tree.
        /// </summary>
        public TreeListNode()
        {
            Nodes = new TreeListNodes(null, this);
        }

        internal TreeListNode(TreeList tree, int id)
        {
            m_tree = tree;
            Id = id;
            Nodes = new TreeListNodes(tree, this);
        }

        /// <summary>
        /// Gets the node's number, unique in its tree.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Gets or sets the object the node stands for.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Gets the child nodes.
        /// </summary>
        public TreeListNodes Nodes { get; }

        /// <summary>
        /// Gets the parent node (null at the root level).
        /// </summary>
        public TreeListNode ParentNode { get; internal set; }

        /// <summary>
        /// Gets the root-level node this node sits under (itself at the root level).
        /// </summary>
        public TreeListNode RootNode
        {
            get
            {
                return ParentNode == null ? this : ParentNode.RootNode;
            }
        }

        /// <summary>
        /// Gets the depth of the node (0 at the root level).
        /// </summary>
        public int Level
        {
            get
            {
                return ParentNode == null ? 0 : ParentNode.Level + 1;
            }
        }

        /// <summary>
        /// Gets the first child, or null.
        /// </summary>
        public TreeListNode FirstNode
        {
            get
            {
                return Nodes.FirstNode;
            }
        }

        /// <summary>
        /// Gets the next sibling, or null.
        /// </summary>
        public TreeListNode NextNode
        {
            get
            {
                List<TreeListNode> siblings = Siblings;
                int index = siblings.IndexOf(this);
                return index >= 0 && index + 1 < siblings.Count ? siblings[index + 1] : null;
            }
        }

        /// <summary>
        /// Gets the previous sibling, or null.
        /// </summary>
        public TreeListNode PrevNode
        {
            get
            {
                List<TreeListNode> siblings = Siblings;
                int index = siblings.IndexOf(this);
                return index > 0 ? siblings[index - 1] : null;
            }
        }

        /// <summary>
        /// Gets whether the node has children; setting it to true keeps the expand button shown when it has none.
        /// </summary>
        public bool HasChildren
        {
            get
            {
                return Nodes.Count > 0;
            }
            set
            {
                m_hasChildren = value;
                m_tree?.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the check state; setting it does not raise AfterCheckNode.
        /// </summary>
        public CheckState CheckState
        {
            get
            {
                return m_checkState;
            }
            set
            {
                m_checkState = value;
                m_tree?.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether the node is checked.
        /// </summary>
        public bool Checked
        {
            get
            {
                return CheckState == CheckState.Checked;
            }
            set
            {
                CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Gets or sets whether the children show.
        /// </summary>
        public bool Expanded
        {
            get
            {
                return m_expanded;
            }
            set
            {
                if (value == m_expanded)
                {
                    return;
                }
                m_tree?.OnExpandedChanging(this, value);
                m_expanded = value;
                m_tree?.OnExpandedChanged(this);
            }
        }

        /// <summary>
        /// Gets or sets whether the node is selected.
        /// </summary>
        public bool Selected
        {
            get
            {
                return m_tree != null && m_tree.Selection.m_nodes.Contains(this);
            }
            set
            {
                m_tree?.SetSelected(this, value);
            }
        }

        /// <summary>
        /// Gets or sets the index of the node's image in the tree's StateImageList.
        /// </summary>
        public int StateImageIndex { get; set; } = -1;

        /// <summary>
        /// Gets whether the expand button shows.
        /// </summary>
        internal bool ShowsButton
        {
            get
            {
                return HasChildren || m_hasChildren;
            }
        }

        internal List<TreeListNode> Siblings
        {
            get
            {
                return ParentNode != null ? ParentNode.Nodes.m_list : m_tree != null ? m_tree.Nodes.m_list : new List<TreeListNode>();
            }
        }

        /// <summary>
        /// Returns the value in a column.
        /// </summary>
        public object GetValue(int column)
        {
            m_values.TryGetValue(column, out object value);
            return value;
        }

        /// <summary>
        /// Sets the value in a column.
        /// </summary>
        public void SetValue(int column, object value)
        {
            m_values[column] = value;
            m_tree?.Invalidate();
        }

        /// <summary>
        /// Returns the text shown for a column's value.
        /// </summary>
        public string GetDisplayText(int column)
        {
            return GetValue(column)?.ToString() ?? string.Empty;
        }
    }

    /// <summary>
    /// The child nodes of a node, or the root-level nodes of a tree.
    /// </summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList m_tree;
        private readonly TreeListNode m_owner;
        internal readonly List<TreeListNode> m_list = new List<TreeListNode>();

        internal TreeListNodes(TreeList tree, TreeListNode owner)
        {
            m_tree = tree;
            m_owner = owner;
        }

        /// <summary>
        /// Gets the number of nodes.
        /// </summary>
        public int Count
        {
            get
            {
                return m_list.Count;
            }
        }

        /// <summary>
        /// Gets the first node, or null.
        /// </summary>
        public TreeListNode FirstNode
        {
            get
            {
                return m_list.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets a node by its position.
        /// </summary>
        public TreeListNode this[int index]
        {
            get
            {
                return m_list[index];
            }
        }

        /// <summary>
        /// Removes all nodes of this collection.
        /// </summary>
        public void Clear()
        {
            if (m_owner == null && m_tree != null)
            {
                m_tree.ClearNodes();
                return;
            }
            foreach (TreeListNode node in m_list.ToList())
            {
                Remove(node);
            }
        }

        /// <summary>
        /// Removes a node with its children from wherever it sits in the tree.
        /// </summary>
        public void Remove(TreeListNode node)
        {
            if (m_tree != null)
            {
                m_tree.DeleteNode(node);
            }
            else
            {
                m_list.Remove(node);
            }
        }

        /// <inheritdoc/>
        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return m_list.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// Column options.
    /// </summary>
    public class TreeListOptionsColumn
    {
        /// <summary>
        /// Gets or sets whether the cells can be edited; the tree never edits in place.
        /// </summary>
        public bool AllowEdit { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the column shows in the expression editor; stored only.
        /// </summary>
        public bool ShowInExpressionEditor { get; set; }
    }

    /// <summary>
    /// Column image options; stored only.
    /// </summary>
    public class TreeListColumnImageOptions
    {
        /// <summary>
        /// Gets or sets the header image index.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>
    /// A column of a <see cref="TreeList"/>; its position in Columns is the value index of the nodes.
    /// </summary>
    public class TreeListColumn : Component
    {
        /// <summary>
        /// Gets or sets the header text; stored only.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the field name that FindNodeByFieldValue looks for.
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the column options.
        /// </summary>
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        /// <summary>
        /// Gets the image options; stored only.
        /// </summary>
        public TreeListColumnImageOptions ImageOptions { get; } = new TreeListColumnImageOptions();

        /// <summary>
        /// Gets or sets the smallest width; stored only.
        /// </summary>
        public int MinWidth { get; set; }

        /// <summary>
        /// Gets or sets the width; stored only.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets the type of unbound data; stored only.
        /// </summary>
        public UnboundColumnType UnboundType { get; set; }

        /// <summary>
        /// Gets or sets whether the column shows; stored only (the first column always shows).
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets or sets the display position; stored only.
        /// </summary>
        public int VisibleIndex { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    /// <summary>
    /// Types of unbound column data; stored only.
    /// </summary>
    public enum UnboundColumnType
    {
        String
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    /// <summary>
    /// A context menu for a tree, shown as a ContextMenuStrip.
    /// </summary>
    public class TreeListMenu
    {
        private readonly TreeList m_tree;

        /// <summary>
        /// Creates an empty menu for a tree.
        /// </summary>
        public TreeListMenu(TreeList tree)
        {
            m_tree = tree;
        }

        /// <summary>
        /// Gets the menu items.
        /// </summary>
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <summary>
        /// Shows the menu at a point in the tree's client coordinates.
        /// </summary>
        public void Show(Point point)
        {
            Items.Show(m_tree, point);
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>
    /// Placeholder so that the namespace exists; the program imports it without using a type from it.
    /// </summary>
    internal static class ViewInfoNamespace
    {
    }
}
