// Stands in for the DevExpress navigation controls (DevExpress.XtraBars.Navigation), built on
// System.Windows.Forms: a navigation frame that shows only its selected page, and an accordion drawn as
// a list of clickable elements. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>
    /// Kind of an accordion element: a group of elements or a selectable item.
    /// </summary>
    public enum ElementStyle
    {
        Group,
        Item
    }

    /// <summary>
    /// A part of an element header; stored only.
    /// </summary>
    public enum HeaderElementType
    {
        Text,
        Image,
        HeaderControl,
        ContextButtons
    }

    /// <summary>
    /// When scroll bars are shown; stored only.
    /// </summary>
    public enum ScrollBarMode
    {
        Auto
    }

    /// <summary>
    /// Handles a change of the selected accordion element.
    /// </summary>
    public delegate void SelectedElementChangedEventHandler(object sender, SelectedElementChangedEventArgs e);

    /// <summary>
    /// Data of a change of the selected accordion element.
    /// </summary>
    public class SelectedElementChangedEventArgs : EventArgs
    {
        internal SelectedElementChangedEventArgs(AccordionControlElement element)
        {
            Element = element;
        }

        /// <summary>
        /// Gets the newly selected element.
        /// </summary>
        public AccordionControlElement Element { get; }
    }

    /// <summary>
    /// A part of an element header; stored only.
    /// </summary>
    public class HeaderElementInfo
    {
        /// <summary>
        /// Creates a header part.
        /// </summary>
        public HeaderElementInfo(HeaderElementType type)
        {
        }
    }

    /// <summary>
    /// An element of an accordion: a group, or an item the user can select.
    /// </summary>
    public class AccordionControlElement : Component
    {
        /// <summary>
        /// Gets the child elements.
        /// </summary>
        public PartCollection<AccordionControlElement> Elements { get; } = new PartCollection<AccordionControlElement>();

        /// <summary>
        /// Gets or sets whether the children are shown; stored only, children are always shown.
        /// </summary>
        public bool Expanded { get; set; }

        /// <summary>
        /// Gets the parts of the header; stored only.
        /// </summary>
        public PartCollection<HeaderElementInfo> HeaderTemplate { get; } = new PartCollection<HeaderElementInfo>();

        /// <summary>
        /// Gets or sets whether the element's own row is shown.
        /// </summary>
        public bool HeaderVisible { get; set; } = true;

        /// <summary>
        /// Gets or sets the name; stored only.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets whether the element is a group or an item.
        /// </summary>
        public ElementStyle Style { get; set; }

        /// <summary>
        /// Gets or sets the shown text.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// A list of elements drawn one per row; clicking an item selects it.
    /// </summary>
    public class AccordionControl : Control, ISupportInitialize
    {
        private const int RowHeight = 30;

        private AccordionControlElement m_selectedElement;

        /// <summary>
        /// Creates an empty accordion.
        /// </summary>
        public AccordionControl()
        {
            ResizeRedraw = true;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Occurs when a different element is selected, by a click or in code.
        /// </summary>
        public event SelectedElementChangedEventHandler SelectedElementChanged;

        /// <summary>
        /// Gets or sets whether clicking an item selects it.
        /// </summary>
        public bool AllowItemSelection { get; set; }

        /// <summary>
        /// Gets the top-level elements.
        /// </summary>
        public PartCollection<AccordionControlElement> Elements { get; } = new PartCollection<AccordionControlElement>();

        /// <summary>
        /// Gets or sets when scroll bars are shown; stored only.
        /// </summary>
        public ScrollBarMode ScrollBarMode { get; set; }

        /// <summary>
        /// Gets or sets the selected element; a change raises <see cref="SelectedElementChanged"/>.
        /// </summary>
        public AccordionControlElement SelectedElement
        {
            get
            {
                return m_selectedElement;
            }
            set
            {
                if (value == m_selectedElement)
                {
                    return;
                }
                m_selectedElement = value;
                Invalidate();
                SelectedElementChanged?.Invoke(this, new SelectedElementChangedEventArgs(value));
            }
        }

        private List<AccordionControlElement> Rows => Flatten(Elements).ToList();

        /// <summary>
        /// Selects an element.
        /// </summary>
        public void SelectElement(AccordionControlElement element)
        {
            SelectedElement = element;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Selects the clicked item.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            List<AccordionControlElement> rows = Rows;
            int index = e.Y / RowHeight;
            if (AllowItemSelection && index < rows.Count && rows[index].Style == ElementStyle.Item)
            {
                SelectedElement = rows[index];
            }
        }

        /// <summary>
        /// Draws one row per shown element, items indented and the selected one highlighted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<AccordionControlElement> rows = Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                var bounds = new Rectangle(0, i * RowHeight, Width, RowHeight);
                bool selected = rows[i] == m_selectedElement;
                if (selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                }
                bounds.X = rows[i].Style == ElementStyle.Item ? 16 : 4;
                TextRenderer.DrawText(e.Graphics, rows[i].Text, Font, bounds,
                    selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        private static IEnumerable<AccordionControlElement> Flatten(IEnumerable<AccordionControlElement> elements)
        {
            return elements.SelectMany(element => (element.HeaderVisible ? new[] { element } : new AccordionControlElement[0]).Concat(Flatten(element.Elements)));
        }
    }

    /// <summary>
    /// Base of the pages of a <see cref="NavigationFrame"/>.
    /// </summary>
    public class NavigationPageBase : Control
    {
    }

    /// <summary>
    /// A page of a <see cref="NavigationFrame"/>; its content is in its Controls.
    /// </summary>
    public class NavigationPage : NavigationPageBase
    {
        /// <summary>
        /// Gets or sets the caption; stored only.
        /// </summary>
        public string Caption { get; set; }
    }

    /// <summary>
    /// Page-change animation settings; stored only.
    /// </summary>
    public class TransitionAnimationProperties
    {
        /// <summary>
        /// Gets or sets the number of frames.
        /// </summary>
        public int FrameCount { get; set; }
    }

    /// <summary>
    /// Holds pages and shows only the selected one, filling the frame.
    /// </summary>
    public class NavigationFrame : Control, ISupportInitialize
    {
        private NavigationPageBase m_selectedPage;

        /// <summary>
        /// Creates an empty frame.
        /// </summary>
        public NavigationFrame()
        {
            Pages = new PartCollection<NavigationPageBase>(page =>
            {
                page.Dock = DockStyle.Fill;
                ShowSelectedPage();
            });
        }

        /// <summary>
        /// Gets the pages, in order.
        /// </summary>
        public PartCollection<NavigationPageBase> Pages { get; }

        /// <summary>
        /// Gets or sets the shown page.
        /// </summary>
        public NavigationPageBase SelectedPage
        {
            get
            {
                return m_selectedPage;
            }
            set
            {
                m_selectedPage = value;
                ShowSelectedPage();
            }
        }

        /// <summary>
        /// Gets or sets the index of the shown page in <see cref="Pages"/>.
        /// </summary>
        public int SelectedPageIndex
        {
            get
            {
                return Pages.IndexOf(m_selectedPage);
            }
            set
            {
                SelectedPage = Pages[value];
            }
        }

        /// <summary>
        /// Gets the page-change animation settings; stored only.
        /// </summary>
        public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Shows the selected page, the first page when none is selected, and hides the others.
        /// </summary>
        private void ShowSelectedPage()
        {
            if (m_selectedPage == null && Pages.Count > 0)
            {
                m_selectedPage = Pages[0];
            }
            foreach (NavigationPageBase page in Pages)
            {
                page.Visible = page == m_selectedPage;
            }
        }
    }
}
