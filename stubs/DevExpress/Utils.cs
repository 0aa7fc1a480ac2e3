// Stands in for the DevExpress utility types (DevExpress.Utils and its Menu, Animation, Svg and Gesture
// namespaces): appearance objects, image collections, tooltips and the DXMenuItem context-menu model,
// built on System.Windows.Forms. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// A three-state option; only True and False are used.
    /// </summary>
    public enum DefaultBoolean
    {
        True,
        False
    }

    /// <summary>
    /// Appearance settings of a control or an element; stored only.
    /// </summary>
    public class AppearanceObject
    {
        /// <summary>
        /// Gets or sets the background colour.
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// Gets or sets the text colour.
        /// </summary>
        public Color ForeColor { get; set; }

        /// <summary>
        /// Gets or sets the font style added to the control's font.
        /// </summary>
        public FontStyle FontStyleDelta { get; set; }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Gets the flags that say which settings are used.
        /// </summary>
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        /// <summary>
        /// Restores the default settings.
        /// </summary>
        public void Reset()
        {
            ForeColor = Color.Empty;
            FontStyleDelta = FontStyle.Regular;
        }
    }

    /// <summary>
    /// Flags that say which appearance settings are used; stored only.
    /// </summary>
    public class AppearanceOptions
    {
        /// <summary>
        /// Gets or sets whether the background colour is used.
        /// </summary>
        public bool UseBackColor { get; set; }

        /// <summary>
        /// Gets or sets whether the font is used.
        /// </summary>
        public bool UseFont { get; set; }

        /// <summary>
        /// Gets or sets whether the image is used.
        /// </summary>
        public bool UseImage { get; set; }
    }

    /// <summary>
    /// A list of images addressed by index.
    /// </summary>
    public class ImageCollection : Component
    {
        /// <summary>
        /// Gets or sets the size of the images.
        /// </summary>
        public Size ImageSize { get; set; }

        /// <summary>
        /// Gets the images in the order they were added.
        /// </summary>
        public Images Images { get; } = new Images();

        /// <summary>
        /// Adds an image under a name.
        /// </summary>
        public void AddImage(Image image, string name)
        {
            Images.Add(image, name);
        }

        /// <summary>
        /// Removes all images.
        /// </summary>
        public void Clear()
        {
            Images.Clear();
        }
    }

    /// <summary>
    /// The images of an <see cref="ImageCollection"/>.
    /// </summary>
    public class Images : List<Image>
    {
        /// <summary>
        /// Adds an image under a name and returns its index.
        /// </summary>
        public int Add(Image image, string name)
        {
            Add(image);
            return Count - 1;
        }
    }

    /// <summary>
    /// A tooltip made of items; shown as a plain tooltip with the items' text.
    /// </summary>
    public class SuperToolTip
    {
        /// <summary>
        /// Gets the items of the tooltip.
        /// </summary>
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        /// <summary>
        /// Gets the text of all items, one per line, for a plain tooltip.
        /// </summary>
        internal string Text
        {
            get
            {
                return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
            }
        }
    }

    /// <summary>
    /// One line of a <see cref="SuperToolTip"/>.
    /// </summary>
    public class ToolTipItem
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// Shared tooltip settings; does nothing here.
    /// </summary>
    public class ToolTipController : Component
    {
        /// <summary>
        /// Creates the controller inside a container.
        /// </summary>
        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// Workspace switching with transitions; does nothing here.
    /// </summary>
    public class WorkspaceManager : Component
    {
        /// <summary>
        /// Creates the manager inside a container.
        /// </summary>
        public WorkspaceManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Gets or sets the control whose workspaces are managed.
        /// </summary>
        public Control TargetControl { get; set; }

        /// <summary>
        /// Gets or sets the transition animation.
        /// </summary>
        public object TransitionType { get; set; }
    }
}

namespace DevExpress.Utils.Animation
{
    /// <summary>
    /// A push transition animation; not animated here.
    /// </summary>
    public class PushTransition
    {
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>
    /// A context-menu command with a caption and a click handler.
    /// </summary>
    public class DXMenuItem
    {
        private readonly EventHandler m_click;

        /// <summary>
        /// Creates a command item.
        /// </summary>
        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            m_click = click;
        }

        /// <summary>
        /// Gets or sets the shown text.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Gets or sets whether a separator comes before the item.
        /// </summary>
        public bool BeginGroup { get; set; }

        /// <summary>
        /// Builds the WinForms menu item that shows this item.
        /// </summary>
        internal virtual ToolStripMenuItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image);
            if (m_click != null)
            {
                item.Click += (s, e) => m_click(this, EventArgs.Empty);
            }
            return item;
        }
    }

    /// <summary>
    /// A context-menu item that opens a submenu.
    /// </summary>
    public class DXSubMenuItem : DXMenuItem
    {
        /// <summary>
        /// Creates a submenu item.
        /// </summary>
        public DXSubMenuItem(string caption) : base(caption, null)
        {
        }

        /// <summary>
        /// Gets the items of the submenu.
        /// </summary>
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <inheritdoc/>
        internal override ToolStripMenuItem CreateToolStripItem()
        {
            ToolStripMenuItem item = base.CreateToolStripItem();
            Items.AddTo(item.DropDownItems);
            return item;
        }
    }

    /// <summary>
    /// The items of a context menu or submenu.
    /// </summary>
    public class DXMenuItemCollection : List<DXMenuItem>
    {
        private static ContextMenuStrip s_menu;

        /// <summary>
        /// Adds the WinForms items for these items, with separators where a group begins.
        /// </summary>
        internal void AddTo(ToolStripItemCollection target)
        {
            foreach (DXMenuItem item in this)
            {
                if (item.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                target.Add(item.CreateToolStripItem());
            }
        }

        /// <summary>
        /// Shows the items as a context menu at a point in a control's client coordinates.
        /// </summary>
        internal void Show(Control control, Point point)
        {
            // The menu shown before is closed by now; it goes when the next one comes.
            s_menu?.Dispose();
            s_menu = new ContextMenuStrip();
            AddTo(s_menu.Items);
            s_menu.Show(control, point);
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// Placeholder so that the namespace exists; the program imports it without using a type from it.
    /// </summary>
    internal static class SvgNamespace
    {
    }
}

namespace DevExpress.Utils.Gesture
{
    /// <summary>
    /// Placeholder so that the namespace exists; the program imports it without using a type from it.
    /// </summary>
    internal static class GestureNamespace
    {
    }
}
