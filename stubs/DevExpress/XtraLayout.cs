// Stands in for the DevExpress layout control (DevExpress.XtraLayout and DevExpress.XtraLayout.Utils):
// a System.Windows.Forms panel that holds its controls where the designer put them and sizes them from
// the layout items (table rows, or stretching toward the edges the items touch). Only the members the
// program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// How an item's size is limited.
    /// </summary>
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }

    /// <summary>
    /// How an item's text width is found; stored only.
    /// </summary>
    public enum TextAlignModeItem
    {
        CustomSize
    }

    /// <summary>
    /// A column of a table layout group; stored only (the groups have one full-width column).
    /// </summary>
    public class ColumnDefinition
    {
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets how the width is meant.
        /// </summary>
        public SizeType SizeType { get; set; }
    }

    /// <summary>
    /// A row of a table layout group.
    /// </summary>
    public class RowDefinition
    {
        /// <summary>
        /// Gets or sets the height, in pixels or as a share.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets how the height is meant (Percent shares the free height, otherwise pixels).
        /// </summary>
        public SizeType SizeType { get; set; }
    }

    /// <summary>
    /// Table options of a layout group.
    /// </summary>
    public class OptionsTableLayoutGroup
    {
        /// <summary>
        /// Gets the columns.
        /// </summary>
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        /// <summary>
        /// Gets the rows.
        /// </summary>
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    /// <summary>
    /// Table options of a layout item.
    /// </summary>
    public class OptionsTableLayoutItem
    {
        /// <summary>
        /// Gets or sets the table row of the item.
        /// </summary>
        public int RowIndex { get; set; }
    }

    /// <summary>
    /// Customization form options; stored only.
    /// </summary>
    public class OptionsCustomizationForm
    {
        /// <summary>
        /// Gets or sets the form's bounds at design time.
        /// </summary>
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>
    /// View options of a layout control; stored only.
    /// </summary>
    public class OptionsView
    {
        /// <summary>
        /// Gets or sets whether the parent's scale factor is used.
        /// </summary>
        public bool UseParentAutoScaleFactor { get; set; }
    }

    /// <summary>
    /// An element of a layout: its place in the designer and its padding.
    /// </summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the designer position.
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// Gets or sets the designer size.
        /// </summary>
        public Size Size { get; set; }

        /// <summary>
        /// Gets or sets the smallest size; stored only.
        /// </summary>
        public Size MinSize { get; set; }

        /// <summary>
        /// Gets or sets the largest size; stored only.
        /// </summary>
        public Size MaxSize { get; set; }

        /// <summary>
        /// Gets or sets whether the size is fixed (Custom) or may stretch.
        /// </summary>
        public SizeConstraintsType SizeConstraintsType { get; set; }

        /// <summary>
        /// Gets or sets the space inside the item around its content.
        /// </summary>
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2, 2, 2, 2);

        /// <summary>
        /// Gets or sets the item's text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets whether the text shows.
        /// </summary>
        public bool TextVisible { get; set; } = true;

        /// <summary>
        /// Gets or sets the size of the text area.
        /// </summary>
        public Size TextSize { get; set; }

        /// <inheritdoc/>
        public void BeginInit()
        {
        }

        /// <inheritdoc/>
        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A layout item that holds a control.
    /// </summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        /// <summary>
        /// Gets or sets the held control (also in the layout control's Controls).
        /// </summary>
        public Control Control { get; set; }

        /// <summary>
        /// Gets the table options.
        /// </summary>
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();

        /// <summary>
        /// Gets or sets how the text width is found; stored only.
        /// </summary>
        public TextAlignModeItem TextAlignMode { get; set; }

        /// <summary>
        /// Gets or sets the gap between text and control; stored only.
        /// </summary>
        public int TextToControlDistance { get; set; }
    }

    /// <summary>
    /// Empty space in a layout.
    /// </summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        /// <summary>
        /// Gets or sets whether the item highlights under the mouse; stored only.
        /// </summary>
        public bool AllowHotTrack { get; set; }
    }

    /// <summary>
    /// A group of layout items.
    /// </summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        /// <summary>
        /// Gets the items.
        /// </summary>
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();

        /// <summary>
        /// Gets or sets how the items are placed.
        /// </summary>
        public LayoutMode LayoutMode { get; set; }

        /// <summary>
        /// Gets the table options.
        /// </summary>
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();

        /// <summary>
        /// Gets or sets whether indents show without borders; stored only.
        /// </summary>
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        /// <summary>
        /// Gets or sets whether the group border shows; stored only.
        /// </summary>
        public bool GroupBordersVisible { get; set; }
    }

    /// <summary>
    /// A panel that holds controls placed by layout items.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Gets or sets the root group.
        /// </summary>
        public LayoutControlGroup Root { get; set; }

        /// <summary>
        /// Gets or sets whether users may change the layout; stored only.
        /// </summary>
        public bool AllowCustomization { get; set; }

        /// <summary>
        /// Gets the customization form options; stored only.
        /// </summary>
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        /// <summary>
        /// Gets the view options; stored only.
        /// </summary>
        public OptionsView OptionsView { get; } = new OptionsView();

        private IEnumerable<LayoutControlItem> ControlItems
        {
            get
            {
                return Root == null ? Enumerable.Empty<LayoutControlItem>()
                    : Root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null);
            }
        }

        /// <inheritdoc/>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Outside table mode, lets each control stretch toward the right and bottom edges its item touches,
        /// unless the item's size is fixed.
        /// </summary>
        public void EndInit()
        {
            if (Root == null || Root.LayoutMode == LayoutMode.Table)
            {
                return;
            }
            Utils.Padding padding = Root.Padding;
            foreach (LayoutControlItem item in ControlItems)
            {
                AnchorStyles anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (item.SizeConstraintsType != SizeConstraintsType.Custom)
                {
                    if (item.Location.X + item.Size.Width >= Root.Size.Width - padding.Left - padding.Right)
                    {
                        anchor |= AnchorStyles.Right;
                    }
                    if (item.Location.Y + item.Size.Height >= Root.Size.Height - padding.Top - padding.Bottom)
                    {
                        anchor |= AnchorStyles.Bottom;
                    }
                }
                item.Control.Anchor = anchor;
            }
        }

        /// <summary>
        /// In table mode, places each control in its row: Percent rows share the height left by the others.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Root == null || Root.LayoutMode != LayoutMode.Table)
            {
                return;
            }
            Utils.Padding padding = Root.Padding;
            var area = new Rectangle(padding.Left, padding.Top, ClientSize.Width - padding.Left - padding.Right,
                ClientSize.Height - padding.Top - padding.Bottom);
            List<RowDefinition> rows = Root.OptionsTableLayoutGroup.RowDefinitions;
            double fixedHeight = rows.Where(r => r.SizeType != SizeType.Percent).Sum(r => r.Height);
            double shares = rows.Where(r => r.SizeType == SizeType.Percent).Sum(r => r.Height);
            var tops = new int[rows.Count + 1];
            tops[0] = area.Top;
            for (int i = 0; i < rows.Count; i++)
            {
                double height = rows[i].SizeType == SizeType.Percent
                    ? Math.Max(0, area.Height - fixedHeight) * rows[i].Height / shares
                    : rows[i].Height;
                tops[i + 1] = tops[i] + (int)height;
            }
            foreach (LayoutControlItem item in ControlItems)
            {
                int row = Math.Min(item.OptionsTableLayoutItem.RowIndex, rows.Count - 1);
                Utils.Padding inner = item.Padding;
                item.Control.SetBounds(area.Left + inner.Left, tops[row] + inner.Top,
                    Math.Max(0, area.Width - inner.Left - inner.Right),
                    Math.Max(0, tops[row + 1] - tops[row] - inner.Top - inner.Bottom));
            }
        }

        /// <summary>
        /// Draws the visible texts of the items left of their controls.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (LayoutControlItem item in ControlItems.Where(i => i.TextVisible && !string.IsNullOrEmpty(i.Text)))
            {
                var bounds = new Rectangle(Root.Padding.Left + item.Location.X + item.Padding.Left, Root.Padding.Top + item.Location.Y,
                    item.TextSize.Width, item.Size.Height);
                TextRenderer.DrawText(e.Graphics, item.Text, Font, bounds, ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoClipping);
            }
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// How a layout group places its items.
    /// </summary>
    public enum LayoutMode
    {
        Regular,
        Table
    }

    /// <summary>
    /// Space around the content of a layout item or group.
    /// </summary>
    public struct Padding
    {
        /// <summary>
        /// Creates the padding from its four sides.
        /// </summary>
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        /// <summary>
        /// Gets the left side.
        /// </summary>
        public int Left { get; }

        /// <summary>
        /// Gets the right side.
        /// </summary>
        public int Right { get; }

        /// <summary>
        /// Gets the top side.
        /// </summary>
        public int Top { get; }

        /// <summary>
        /// Gets the bottom side.
        /// </summary>
        public int Bottom { get; }
    }
}
