// Stands in for the DevExpress bar controls (DevExpress.XtraBars): bar managers with toolbars, bar items,
// popup menus and item clicks, built on System.Windows.Forms. Each link of an item is shown as a ToolStrip
// item (button, drop-down button, label or menu item). Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Style of a bar button.
    /// </summary>
    public enum BarButtonStyle
    {
        Default,
        DropDown
    }

    /// <summary>
    /// Side of the form a bar is docked to.
    /// </summary>
    public enum BarDockStyle
    {
        Top
    }

    /// <summary>
    /// Alignment of an item in a bar or status bar.
    /// </summary>
    public enum BarItemLinkAlignment
    {
        Default,
        Right
    }

    /// <summary>
    /// What an item shows; stored only.
    /// </summary>
    public enum BarItemPaintStyle
    {
        Caption,
        CaptionGlyph,
        CaptionInMenu
    }

    /// <summary>
    /// Whether an item is shown.
    /// </summary>
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    /// <summary>
    /// Which settings a link overrides; stored only.
    /// </summary>
    public enum BarLinkUserDefines
    {
        Caption,
        PaintStyle
    }

    /// <summary>
    /// Handles a click on a bar item.
    /// </summary>
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// Data of a click on a bar item.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        /// <summary>
        /// Gets the clicked item.
        /// </summary>
        public BarItem Item { get; }
    }

    /// <summary>
    /// A list of parts of a bar, ribbon, dock or navigation control that tells its owner about each
    /// added part.
    /// </summary>
    public class PartCollection<T> : Collection<T>
    {
        private readonly Action<T> m_added;

        internal PartCollection(Action<T> added = null)
        {
            m_added = added;
        }

        /// <summary>
        /// Adds the parts in order.
        /// </summary>
        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        /// <inheritdoc/>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            m_added?.Invoke(item);
        }
    }

    /// <summary>
    /// Where a link shows its item.
    /// </summary>
    internal enum LinkKind
    {
        Bar,
        Ribbon,
        Menu
    }

    /// <summary>
    /// One appearance of an item in a bar, ribbon group, status bar or menu, with its ToolStrip item.
    /// </summary>
    internal class BarItemLink
    {
        private ToolStripItem m_view;

        internal BarItemLink(BarItem item, bool beginGroup, LinkKind kind, Func<RibbonControl> ribbon)
        {
            Item = item;
            BeginGroup = beginGroup;
            Kind = kind;
            Ribbon = ribbon;
        }

        internal BarItem Item { get; }

        internal bool BeginGroup { get; }

        internal LinkKind Kind { get; }

        /// <summary>
        /// Gets the ribbon whose ItemClick a click on this link raises, or null.
        /// </summary>
        internal Func<RibbonControl> Ribbon { get; }

        /// <summary>
        /// Gets or sets whether the link's group shows it.
        /// </summary>
        internal bool Shown { get; set; } = true;

        internal ToolStripItem View => m_view ?? (m_view = Item.CreateView(this));

        /// <summary>
        /// Gets the separator shown before the link when it begins a group.
        /// </summary>
        internal ToolStripSeparator Separator { get; } = new ToolStripSeparator();

        /// <summary>
        /// Adds the ToolStrip item, after a separator when the link begins a group.
        /// </summary>
        internal void AddTo(ToolStripItemCollection items)
        {
            if (BeginGroup && items.Count > 0)
            {
                items.Add(Separator);
            }
            items.Add(View);
        }
    }

    /// <summary>
    /// The item links of a popup menu, ribbon page group or status bar.
    /// </summary>
    public class BarItemLinkCollection
    {
        private readonly LinkKind m_kind;

        private readonly Func<RibbonControl> m_ribbon;

        private readonly Action<BarItemLink> m_added;

        internal BarItemLinkCollection(LinkKind kind, Func<RibbonControl> ribbon, Action<BarItemLink> added)
        {
            m_kind = kind;
            m_ribbon = ribbon;
            m_added = added;
        }

        internal List<BarItemLink> Links { get; } = new List<BarItemLink>();

        /// <summary>
        /// Adds a link to an item, optionally after a separator.
        /// </summary>
        public void Add(BarItem item, bool beginGroup = false)
        {
            var link = new BarItemLink(item, beginGroup, m_kind, m_ribbon);
            Links.Add(link);
            m_added(link);
        }

        /// <summary>
        /// Adds a link to an item with a key tip, which is not shown.
        /// </summary>
        public void Add(BarItem item, string keyTip)
        {
            Add(item, false);
        }
    }

    /// <summary>
    /// Images of a bar item.
    /// </summary>
    public class BarItemImageOptions
    {
        private readonly BarItem m_owner;

        private Image m_image;

        internal BarItemImageOptions(BarItem owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Gets or sets the small image.
        /// </summary>
        public Image Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
                m_owner.UpdateViews();
            }
        }
    }

    /// <summary>
    /// Base of the bar items: a command with a caption that can be linked to bars, ribbon groups,
    /// status bars and menus. Changes show on every link.
    /// </summary>
    public abstract class BarItem : Component
    {
        private readonly List<BarItemLink> m_links = new List<BarItemLink>();

        private string m_caption;

        private Image m_largeGlyph;

        private BarItemVisibility m_visibility;

        /// <summary>
        /// Creates an item.
        /// </summary>
        protected BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
        }

        /// <summary>
        /// Occurs when the item is clicked.
        /// </summary>
        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// Gets or sets the alignment in a bar or status bar.
        /// </summary>
        public BarItemLinkAlignment Alignment { get; set; }

        /// <summary>
        /// Gets or sets the shown text.
        /// </summary>
        public string Caption
        {
            get
            {
                return m_caption;
            }
            set
            {
                m_caption = value;
                UpdateViews();
            }
        }

        /// <summary>
        /// Gets or sets the small image.
        /// </summary>
        public Image Glyph
        {
            get
            {
                return ImageOptions.Image;
            }
            set
            {
                ImageOptions.Image = value;
            }
        }

        /// <summary>
        /// Gets or sets the identifier; stored only.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the images of the item.
        /// </summary>
        public BarItemImageOptions ImageOptions { get; }

        /// <summary>
        /// Gets or sets the large image shown in ribbon groups.
        /// </summary>
        public Image LargeGlyph
        {
            get
            {
                return m_largeGlyph;
            }
            set
            {
                m_largeGlyph = value;
                UpdateViews();
            }
        }

        /// <summary>
        /// Gets or sets the name, passed to click handlers with the item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets what the item shows; stored only.
        /// </summary>
        public BarItemPaintStyle PaintStyle { get; set; }

        /// <summary>
        /// Gets or sets the tooltip.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }

        /// <summary>
        /// Gets or sets whether the item is shown.
        /// </summary>
        public BarItemVisibility Visibility
        {
            get
            {
                return m_visibility;
            }
            set
            {
                m_visibility = value;
                UpdateViews();
            }
        }

        /// <summary>
        /// Gets or sets the ribbon whose Items hold this item.
        /// </summary>
        internal RibbonControl Ribbon { get; set; }

        /// <summary>
        /// Acts as a user click: raises ItemClick on the item and on its ribbon.
        /// </summary>
        public void PerformClick()
        {
            OnClick(null);
        }

        /// <summary>
        /// Raises ItemClick on the item, then on the ribbon of the clicked link or of the item.
        /// </summary>
        internal virtual void OnClick(RibbonControl ribbon)
        {
            var e = new ItemClickEventArgs(this);
            ItemClick?.Invoke(this, e);
            (ribbon ?? Ribbon)?.OnItemClick(e);
        }

        /// <summary>
        /// Creates the ToolStrip item that shows one link.
        /// </summary>
        internal ToolStripItem CreateView(BarItemLink link)
        {
            ToolStripItem view = link.Kind == LinkKind.Menu ? new ToolStripMenuItem() : NewView();
            if (Alignment == BarItemLinkAlignment.Right)
            {
                view.Alignment = ToolStripItemAlignment.Right;
            }
            if (view is ToolStripSplitButton split)
            {
                split.ButtonClick += (s, e) => OnClick(link.Ribbon());
            }
            else if (!(view is ToolStripDropDownButton))
            {
                view.Click += (s, e) => OnClick(link.Ribbon());
            }
            m_links.Add(link);
            UpdateView(view, link);
            return view;
        }

        /// <summary>
        /// Creates the ToolStrip item of a bar, ribbon or status-bar link.
        /// </summary>
        internal abstract ToolStripItem NewView();

        /// <summary>
        /// Shows the item's current state on every link.
        /// </summary>
        internal void UpdateViews()
        {
            foreach (BarItemLink link in m_links)
            {
                UpdateView(link.View, link);
            }
        }

        /// <summary>
        /// Shows the item's current state on one ToolStrip item.
        /// </summary>
        internal virtual void UpdateView(ToolStripItem view, BarItemLink link)
        {
            // The art is blank here, so an item with no caption shows its tooltip title instead.
            view.Text = string.IsNullOrEmpty(Caption) && SuperTip?.Items.Count > 0 ? SuperTip.Items[0].Text : Caption;
            view.Image = link.Kind == LinkKind.Ribbon ? LargeGlyph ?? Glyph : Glyph;
            view.ToolTipText = SuperTip?.Text;
            view.Available = link.Separator.Available = Visibility == BarItemVisibility.Always && link.Shown;

            // Mono lays out again only for items it shows, so an item shown again needs this.
            view.Owner?.PerformLayout();
        }
    }

    /// <summary>
    /// A command button; with the drop-down style it opens a popup menu.
    /// </summary>
    public class BarButtonItem : BarItem
    {
        /// <summary>
        /// Gets or sets whether the whole button opens the drop-down menu instead of raising ItemClick.
        /// </summary>
        public bool ActAsDropDown { get; set; }

        /// <summary>
        /// Gets or sets the button style.
        /// </summary>
        public BarButtonStyle ButtonStyle { get; set; }

        /// <summary>
        /// Gets or sets the menu of a drop-down button.
        /// </summary>
        public PopupMenu DropDownControl { get; set; }

        /// <inheritdoc/>
        internal override ToolStripItem NewView()
        {
            if (ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null)
            {
                return new ToolStripButton();
            }
            if (ActAsDropDown)
            {
                return new ToolStripDropDownButton { DropDown = DropDownControl.Menu };
            }
            return new ToolStripSplitButton { DropDown = DropDownControl.Menu };
        }
    }

    /// <summary>
    /// A toggle button; a click toggles Checked before ItemClick is raised.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        private bool m_checked;

        /// <summary>
        /// Gets or sets the bindable check state; stored only.
        /// </summary>
        public bool BindableChecked { get; set; }

        /// <summary>
        /// Gets or sets whether the button is checked. Setting it raises no event.
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_checked;
            }
            set
            {
                m_checked = value;
                UpdateViews();
            }
        }

        /// <inheritdoc/>
        internal override void OnClick(RibbonControl ribbon)
        {
            Checked = !Checked;
            base.OnClick(ribbon);
        }

        /// <inheritdoc/>
        internal override ToolStripItem NewView()
        {
            return new ToolStripButton();
        }

        /// <inheritdoc/>
        internal override void UpdateView(ToolStripItem view, BarItemLink link)
        {
            base.UpdateView(view, link);
            // The program links check items into ribbon groups only, which show buttons.
            ((ToolStripButton)view).Checked = Checked;
        }
    }

    /// <summary>
    /// A text label, used for status-bar texts and as a fixed-width spacer in toolbars.
    /// </summary>
    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// Gets or sets whether HTML tags are drawn; stored only.
        /// </summary>
        public DefaultBoolean AllowHtmlText { get; set; }

        /// <summary>
        /// Gets or sets the border; stored only.
        /// </summary>
        public BorderStyles Border { get; set; }

        /// <summary>
        /// Gets or sets the size; stored only.
        /// </summary>
        public Size Size { get; set; }

        /// <summary>
        /// Gets or sets the width used when the item has no caption.
        /// </summary>
        public int Width { get; set; }

        /// <inheritdoc/>
        internal override ToolStripItem NewView()
        {
            return new ToolStripLabel();
        }

        /// <inheritdoc/>
        internal override void UpdateView(ToolStripItem view, BarItemLink link)
        {
            base.UpdateView(view, link);
            if (Width > 0 && string.IsNullOrEmpty(Caption))
            {
                view.AutoSize = false;
                view.Width = Width;
            }
        }
    }

    /// <summary>
    /// One link of a toolbar: an item, optionally starting a group.
    /// </summary>
    public class LinkPersistInfo
    {
        /// <summary>
        /// Creates a link to an item, optionally after a separator.
        /// </summary>
        public LinkPersistInfo(BarItem item, bool beginGroup = false)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        /// <summary>
        /// Creates a link to an item with its own paint style, which is not used.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
        {
        }

        internal BarItem Item { get; }

        internal bool BeginGroup { get; }
    }

    /// <summary>
    /// Options of a toolbar; stored only.
    /// </summary>
    public class BarOptions
    {
        /// <summary>
        /// Gets or sets whether the quick-customization button is shown.
        /// </summary>
        public bool AllowQuickCustomization { get; set; }

        /// <summary>
        /// Gets or sets whether the bar cannot be closed.
        /// </summary>
        public bool DisableClose { get; set; }

        /// <summary>
        /// Gets or sets whether the bar cannot be customised.
        /// </summary>
        public bool DisableCustomization { get; set; }

        /// <summary>
        /// Gets or sets whether a border is drawn.
        /// </summary>
        public bool DrawBorder { get; set; }

        /// <summary>
        /// Gets or sets whether the drag border is drawn.
        /// </summary>
        public bool DrawDragBorder { get; set; }

        /// <summary>
        /// Gets or sets whether the bar takes a whole row.
        /// </summary>
        public bool UseWholeRow { get; set; }
    }

    /// <summary>
    /// A toolbar of a <see cref="BarManager"/>, shown as a ToolStrip with its links in order.
    /// </summary>
    public class Bar
    {
        private readonly List<BarItemLink> m_links = new List<BarItemLink>();

        private bool m_visible = true;

        /// <summary>
        /// Creates a toolbar.
        /// </summary>
        public Bar()
        {
            LinksPersistInfo = new PartCollection<LinkPersistInfo>(info =>
            {
                m_links.Add(new BarItemLink(info.Item, info.BeginGroup, LinkKind.Bar, () => null));
                Manager?.Place();
            });
            // Mono does not move an item back from the overflow menu when the bar gets wider, so
            // the items are put in again.
            Strip.SizeChanged += (sender, e) => Rebuild();
        }

        /// <summary>
        /// Gets or sets the indent between items; stored only.
        /// </summary>
        public int BarItemHorzIndent { get; set; }

        /// <summary>
        /// Gets or sets the bar name; stored only.
        /// </summary>
        public string BarName { get; set; }

        /// <summary>
        /// Gets or sets the dock column; stored only.
        /// </summary>
        public int DockCol { get; set; }

        /// <summary>
        /// Gets or sets the dock row; bars are shown in the manager's Bars order.
        /// </summary>
        public int DockRow { get; set; }

        /// <summary>
        /// Gets or sets the side the bar docks to.
        /// </summary>
        public BarDockStyle DockStyle { get; set; }

        /// <summary>
        /// Gets the links of the bar, in order.
        /// </summary>
        public PartCollection<LinkPersistInfo> LinksPersistInfo { get; }

        /// <summary>
        /// Gets the bar options; stored only.
        /// </summary>
        public BarOptions OptionsBar { get; } = new BarOptions();

        /// <summary>
        /// Gets or sets the bar caption; stored only.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets whether the bar is shown.
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                m_visible = value;
                Strip.Visible = value;
                Manager?.FitHeight();
            }
        }

        internal BarManager Manager { get; set; }

        internal ToolStrip Strip { get; } = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top, Font = Control.DefaultFont };

        /// <summary>
        /// Fills the ToolStrip with the links.
        /// </summary>
        internal void Rebuild()
        {
            Strip.Items.Clear();
            foreach (BarItemLink link in m_links)
            {
                link.AddTo(Strip.Items);
            }
        }
    }

    /// <summary>
    /// Shared bar settings; stored only.
    /// </summary>
    public class BarPropertiesBar
    {
        /// <summary>
        /// Gets or sets whether links are highlighted.
        /// </summary>
        public bool AllowLinkLighting { get; set; }

        /// <summary>
        /// Gets or sets the default small image size.
        /// </summary>
        public Size DefaultGlyphSize { get; set; }

        /// <summary>
        /// Gets or sets the default large image size.
        /// </summary>
        public Size DefaultLargeGlyphSize { get; set; }

        /// <summary>
        /// Gets or sets whether icons are scaled.
        /// </summary>
        public bool ScaleIcons { get; set; }
    }

    /// <summary>
    /// Shared style of bars and dock panels; stored only.
    /// </summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        /// <summary>
        /// Creates the controller inside a container.
        /// </summary>
        public BarAndDockingController(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Gets the bar settings.
        /// </summary>
        public BarPropertiesBar PropertiesBar { get; } = new BarPropertiesBar();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// The area of a form where a manager's bars are placed.
    /// </summary>
    public class BarDockControl : Control
    {
        /// <summary>
        /// Gets or sets the manager of the bars shown here.
        /// </summary>
        public BarManager Manager { get; set; }
    }

    /// <summary>
    /// Owns the toolbars of a form or user control and places them in its top dock control.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private bool m_initializing;

        /// <summary>
        /// Creates a manager.
        /// </summary>
        public BarManager()
        {
            Bars = new PartCollection<Bar>(bar =>
            {
                bar.Manager = this;
                Place();
            });
            DockControls = new PartCollection<BarDockControl>(control => Place());
        }

        /// <summary>
        /// Creates a manager inside a container, which disposes it.
        /// </summary>
        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Gets or sets whether bars can be customised; stored only.
        /// </summary>
        public bool AllowCustomization { get; set; }

        /// <summary>
        /// Gets or sets whether bars can be moved; stored only.
        /// </summary>
        public bool AllowMoveBarOnToolbar { get; set; }

        /// <summary>
        /// Gets or sets whether quick customization is offered; stored only.
        /// </summary>
        public bool AllowQuickCustomization { get; set; }

        /// <summary>
        /// Gets or sets whether the toolbars menu is offered; stored only.
        /// </summary>
        public bool AllowShowToolbarsPopup { get; set; }

        /// <summary>
        /// Gets the toolbars, top to bottom.
        /// </summary>
        public PartCollection<Bar> Bars { get; }

        /// <summary>
        /// Gets or sets the shared style; stored only.
        /// </summary>
        public BarAndDockingController Controller { get; set; }

        /// <summary>
        /// Gets the dock controls; the bars go into the one docked to the top.
        /// </summary>
        public PartCollection<BarDockControl> DockControls { get; }

        /// <summary>
        /// Gets or sets the form or user control that owns the bars.
        /// </summary>
        public Control Form { get; set; }

        /// <summary>
        /// Gets the items of the manager.
        /// </summary>
        public PartCollection<BarItem> Items { get; } = new PartCollection<BarItem>();

        /// <summary>
        /// Gets or sets the main menu bar, one of <see cref="Bars"/>.
        /// </summary>
        public Bar MainMenu { get; set; }

        /// <summary>
        /// Gets or sets the highest item identifier; stored only.
        /// </summary>
        public int MaxItemId { get; set; }

        void ISupportInitialize.BeginInit()
        {
            m_initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            m_initializing = false;
            Place();
        }

        /// <summary>
        /// Puts the bars, filled with their links, into the top dock control, first bar on top.
        /// </summary>
        internal void Place()
        {
            BarDockControl top = DockControls.FirstOrDefault(control => control.Dock == DockStyle.Top);
            if (m_initializing || top == null)
            {
                return;
            }
            foreach (Bar bar in Bars.Reverse())
            {
                bar.Rebuild();
                top.Controls.Add(bar.Strip);
            }
            FitHeight();
        }

        /// <summary>
        /// Sizes the top dock control to the shown bars.
        /// </summary>
        internal void FitHeight()
        {
            BarDockControl top = DockControls.FirstOrDefault(control => control.Dock == DockStyle.Top);
            if (top != null)
            {
                top.Height = Bars.Where(bar => bar.Visible).Sum(bar => bar.Strip.PreferredSize.Height);
            }
        }
    }

    /// <summary>
    /// A menu of item links, shown at a point or as the drop-down of a button.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        /// <summary>
        /// Creates an empty menu.
        /// </summary>
        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection(LinkKind.Menu, () => Ribbon, link => link.AddTo(Menu.Items));
        }

        /// <summary>
        /// Creates a menu inside a container.
        /// </summary>
        public PopupMenu(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Creates a menu for a bar manager.
        /// </summary>
        public PopupMenu(BarManager manager) : this()
        {
        }

        /// <summary>
        /// Gets the links of the menu.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; }

        /// <summary>
        /// Gets or sets the name; stored only.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the ribbon whose ItemClick the menu's items raise.
        /// </summary>
        public RibbonControl Ribbon { get; set; }

        internal ContextMenuStrip Menu { get; } = new ContextMenuStrip();

        /// <summary>
        /// Adds a link to an item at the end.
        /// </summary>
        public void AddItem(BarItem item)
        {
            ItemLinks.Add(item);
        }

        /// <summary>
        /// Shows the menu at a screen point; a menu without items shows nothing.
        /// </summary>
        public void ShowPopup(Point point)
        {
            if (Menu.Items.Count > 0)
            {
                Menu.Show(point);
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
