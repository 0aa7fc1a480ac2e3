// Stands in for the DevExpress ribbon (DevExpress.XtraBars.Ribbon), built on System.Windows.Forms: the
// ribbon is a strip of page tabs over a strip with the selected page's groups and their items; the
// status bar is a strip of item links. Only the members the program calls.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Look of a ribbon; stored only.
    /// </summary>
    public enum RibbonControlStyle
    {
        Office2013
    }

    /// <summary>
    /// The quick access toolbar of a ribbon; stored only.
    /// </summary>
    public class RibbonQuickAccessToolbar
    {
        /// <summary>
        /// Gets or sets whether the customize item is shown.
        /// </summary>
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>
    /// A ribbon docked to the top of its form: page tabs, and the items of the selected page's
    /// visible groups. Clicks on its items, its status bar's items and its popup menus' items raise
    /// <see cref="ItemClick"/>.
    /// </summary>
    public class RibbonControl : Control, System.ComponentModel.ISupportInitialize
    {
        private readonly ToolStrip m_tabs = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };

        private readonly ToolStrip m_commands = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };

        private bool m_initializing;

        private bool m_minimized;

        private RibbonPage m_selectedPage;

        private RibbonPage m_shownPage;

        /// <summary>
        /// Creates an empty ribbon.
        /// </summary>
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Items = new PartCollection<BarItem>(item => item.Ribbon = this);
            Pages = new PartCollection<RibbonPage>(page =>
            {
                page.Ribbon = this;
                Rebuild();
            });
            Controls.Add(m_commands);
            Controls.Add(m_tabs);
        }

        /// <summary>
        /// Occurs when an item of the ribbon, its status bar or its popup menus is clicked.
        /// </summary>
        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// Gets or sets the shared style; stored only.
        /// </summary>
        public BarAndDockingController Controller { get; set; }

        /// <summary>
        /// Gets the ribbon's own expand/collapse item, which is not shown.
        /// </summary>
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();

        /// <summary>
        /// Gets the items of the ribbon.
        /// </summary>
        public PartCollection<BarItem> Items { get; }

        /// <summary>
        /// Gets or sets the highest item identifier; stored only.
        /// </summary>
        public int MaxItemId { get; set; }

        /// <summary>
        /// Gets or sets whether only the page tabs are shown. Clicking a tab shows the page again.
        /// </summary>
        public bool Minimized
        {
            get
            {
                return m_minimized;
            }
            set
            {
                m_minimized = value;
                UpdatePages();
            }
        }

        /// <summary>
        /// Gets the pages, in tab order.
        /// </summary>
        public PartCollection<RibbonPage> Pages { get; }

        /// <summary>
        /// Gets the in-place editors of the ribbon; stored only.
        /// </summary>
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        /// <summary>
        /// Gets or sets the look; stored only.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }

        /// <summary>
        /// Gets the ribbon's own search item, which is not shown.
        /// </summary>
        public BarItem SearchEditItem { get; } = new BarButtonItem();

        /// <summary>
        /// Gets or sets whether the application button is shown; stored only.
        /// </summary>
        public DefaultBoolean ShowApplicationButton { get; set; }

        /// <summary>
        /// Gets or sets whether the expand/collapse button is shown; stored only.
        /// </summary>
        public DefaultBoolean ShowExpandCollapseButton { get; set; }

        /// <summary>
        /// Gets or sets whether the toolbar location selector is shown; stored only.
        /// </summary>
        public bool ShowQatLocationSelector { get; set; }

        /// <summary>
        /// Gets or sets whether the toolbar customize item is shown; stored only.
        /// </summary>
        public bool ShowToolbarCustomizeItem { get; set; }

        /// <summary>
        /// Gets or sets the status bar linked to the ribbon.
        /// </summary>
        public RibbonStatusBar StatusBar { get; set; }

        /// <summary>
        /// Gets the quick access toolbar; stored only.
        /// </summary>
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        /// <summary>
        /// Shows a popup menu when a control is right-clicked.
        /// </summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    menu.ShowPopup(MousePosition);
                }
            };
        }

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            m_initializing = true;
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            m_initializing = false;
            Rebuild();
        }

        internal void OnItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        /// <summary>
        /// Selects a page and shows it.
        /// </summary>
        internal void SelectPage(RibbonPage page)
        {
            m_selectedPage = page;
            Minimized = false;
        }

        /// <summary>
        /// Adds the tabs of all pages again, after pages, groups or links were added.
        /// </summary>
        internal void Rebuild()
        {
            if (m_initializing)
            {
                return;
            }
            m_tabs.Items.Clear();
            foreach (RibbonPage page in Pages)
            {
                m_tabs.Items.Add(page.Tab);
            }
            m_shownPage = null;
            UpdatePages();
        }

        /// <summary>
        /// Shows the tabs of the visible pages and the groups of the selected page. The items of the shown page stay in place when only visibility changes, because
        /// this also runs inside the click of one of them.
        /// </summary>
        internal void UpdatePages()
        {
            if (m_initializing)
            {
                return;
            }
            if (m_selectedPage == null || !m_selectedPage.Visible || !Pages.Contains(m_selectedPage))
            {
                m_selectedPage = Pages.FirstOrDefault(page => page.Visible);
            }
            foreach (RibbonPage page in Pages)
            {
                page.Tab.Available = page.Visible;
                page.Tab.Checked = page == m_selectedPage;
            }
            m_tabs.PerformLayout();
            if (m_shownPage != m_selectedPage)
            {
                m_commands.Items.Clear();
                foreach (RibbonPageGroup group in m_selectedPage?.Groups ?? Enumerable.Empty<RibbonPageGroup>())
                {
                    group.AddTo(m_commands.Items);
                }
                m_shownPage = m_selectedPage;
            }
            m_commands.Visible = !m_minimized;
            PerformLayout();
        }

        /// <summary>
        /// Fits the height to the tabs and, unless minimized, the items.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Height = m_tabs.PreferredSize.Height + (m_minimized ? 0 : m_commands.PreferredSize.Height);
        }
    }

    /// <summary>
    /// A page of a ribbon, shown as a tab.
    /// </summary>
    public class RibbonPage
    {
        private bool m_visible = true;

        /// <summary>
        /// Creates an empty page.
        /// </summary>
        public RibbonPage()
        {
            Groups = new PartCollection<RibbonPageGroup>(group =>
            {
                group.Page = this;
                Ribbon?.Rebuild();
            });
            Tab.Click += (s, e) => Ribbon?.SelectPage(this);
        }

        /// <summary>
        /// Gets the groups, in order.
        /// </summary>
        public PartCollection<RibbonPageGroup> Groups { get; }

        /// <summary>
        /// Gets or sets the name; stored only.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the tab text.
        /// </summary>
        public string Text
        {
            get
            {
                return Tab.Text;
            }
            set
            {
                Tab.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the page's tab is shown.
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
                Ribbon?.UpdatePages();
            }
        }

        internal RibbonControl Ribbon { get; set; }

        internal ToolStripButton Tab { get; } = new ToolStripButton();
    }

    /// <summary>
    /// A group of item links on a ribbon page, shown after its caption.
    /// </summary>
    public class RibbonPageGroup
    {
        private readonly ToolStripSeparator m_separator = new ToolStripSeparator();

        private readonly ToolStripLabel m_label = new ToolStripLabel { ForeColor = SystemColors.GrayText };

        private bool m_visible = true;

        /// <summary>
        /// Creates an empty group.
        /// </summary>
        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(LinkKind.Ribbon, () => Page?.Ribbon, link =>
            {
                link.Shown = m_visible;
                Page?.Ribbon?.Rebuild();
            });
        }

        /// <summary>
        /// Gets or sets whether the caption button is shown; stored only.
        /// </summary>
        public DefaultBoolean CaptionButtonVisible { get; set; }

        /// <summary>
        /// Gets the links of the group.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; }

        /// <summary>
        /// Gets or sets the name; stored only.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        public string Text
        {
            get
            {
                return m_label.Text;
            }
            set
            {
                m_label.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the group is shown.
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
                m_separator.Available = value;
                m_label.Available = value;
                foreach (BarItemLink link in ItemLinks.Links)
                {
                    link.Shown = value;
                    link.Item.UpdateViews();
                }
            }
        }

        internal RibbonPage Page { get; set; }

        /// <summary>
        /// Adds a separator after earlier groups, the caption and the items.
        /// </summary>
        internal void AddTo(ToolStripItemCollection items)
        {
            if (items.Count > 0)
            {
                items.Add(m_separator);
            }
            items.Add(m_label);
            foreach (BarItemLink link in ItemLinks.Links)
            {
                link.AddTo(items);
            }
        }
    }

    /// <summary>
    /// The status bar of a ribbon form, docked to the bottom: a strip of item links.
    /// </summary>
    public class RibbonStatusBar : Control
    {
        private readonly ToolStrip m_strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };

        /// <summary>
        /// Creates an empty status bar.
        /// </summary>
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Controls.Add(m_strip);
            ItemLinks = new BarItemLinkCollection(LinkKind.Bar, () => Ribbon, link => link.AddTo(m_strip.Items));
        }

        /// <summary>
        /// Gets the links of the status bar.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; }

        /// <summary>
        /// Gets or sets the ribbon whose ItemClick the status bar's items raise.
        /// </summary>
        public RibbonControl Ribbon { get; set; }

        /// <summary>
        /// Gets or sets the tooltip controller; stored only.
        /// </summary>
        public ToolTipController ToolTipController { get; set; }
    }

    /// <summary>
    /// A form with a ribbon and a ribbon status bar.
    /// </summary>
    public class RibbonForm : XtraForm
    {
        /// <summary>
        /// Gets or sets the form's ribbon.
        /// </summary>
        public RibbonControl Ribbon { get; set; }

        /// <summary>
        /// Gets or sets the form's status bar.
        /// </summary>
        public RibbonStatusBar StatusBar { get; set; }
    }
}
