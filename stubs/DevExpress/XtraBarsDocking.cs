// Stands in for the DevExpress dock manager (DevExpress.XtraBars.Docking), built on System.Windows.Forms:
// dock panels are docked controls of the form with a caption and a close button, resized by dragging
// their inner edge; a panel that holds panels stacks them. The layout file keeps each panel's visibility
// and size. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// Where a dock panel is docked: to a side of the form, or filling its part of a parent panel.
    /// </summary>
    public enum DockingStyle
    {
        Left,
        Bottom,
        Fill
    }

    /// <summary>
    /// Whether a dock panel is shown.
    /// </summary>
    public enum DockVisibility
    {
        Visible,
        Hidden
    }

    /// <summary>
    /// Data of a dock panel event.
    /// </summary>
    public class DockPanelEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Holds the content of a dock panel, which sizes it to the area under its caption.
    /// </summary>
    public class ControlContainer : Panel
    {
    }

    /// <summary>
    /// Options of a dock panel; stored only.
    /// </summary>
    public class DockPanelOptions
    {
        /// <summary>
        /// Gets or sets whether the maximize button is shown.
        /// </summary>
        public bool ShowMaximizeButton { get; set; }
    }

    /// <summary>
    /// A panel docked to a side of the form, with its content in a <see cref="ControlContainer"/>
    /// under a caption with a close button, or a panel that stacks the panels it holds top to bottom.
    /// </summary>
    public class DockPanel : Control
    {
        private const int CaptionHeight = 22;

        private const int EdgeSize = 4;

        private DockingStyle m_dock;

        private DockVisibility m_visibility;

        private AnchorStyles m_edge;

        private bool m_dragging;

        private Point m_dragStart;

        private Size m_dragSize;

        /// <summary>
        /// Creates a shown panel.
        /// </summary>
        public DockPanel()
        {
            ResizeRedraw = true;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Gets or sets where the panel is docked.
        /// </summary>
        public new DockingStyle Dock
        {
            get
            {
                return m_dock;
            }
            set
            {
                m_dock = value;
                base.Dock = value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Bottom ? DockStyle.Bottom : DockStyle.None;
                SetEdge(value == DockingStyle.Left ? AnchorStyles.Right : value == DockingStyle.Bottom ? AnchorStyles.Top : AnchorStyles.None);
            }
        }

        /// <summary>
        /// Gets or sets the identifier that keys the panel in the layout file.
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets the panel options; stored only.
        /// </summary>
        public DockPanelOptions Options { get; } = new DockPanelOptions();

        /// <summary>
        /// Gets or sets the size before docking; stored only.
        /// </summary>
        public Size OriginalSize { get; set; }

        /// <summary>
        /// Gets or sets the dock style to restore; stored only.
        /// </summary>
        public DockingStyle SavedDock { get; set; }

        /// <summary>
        /// Gets or sets the index to restore; stored only.
        /// </summary>
        public int SavedIndex { get; set; }

        /// <summary>
        /// Gets or sets whether the panel is shown. A panel that holds panels is shown only while one
        /// of them is.
        /// </summary>
        public DockVisibility Visibility
        {
            get
            {
                return m_visibility;
            }
            set
            {
                m_visibility = value;
                UpdateShown();
                (Parent as DockPanel)?.UpdateShown();
            }
        }

        /// <summary>
        /// Gets or sets the manager of a root or hidden panel.
        /// </summary>
        internal DockManager Manager { get; set; }

        private bool IsContainer => Controls.OfType<DockPanel>().Any();

        private Rectangle CaptionBounds => new Rectangle(0, m_edge == AnchorStyles.Top ? EdgeSize : 0,
            Width - (m_edge == AnchorStyles.Right ? EdgeSize : 0), IsContainer ? 0 : CaptionHeight);

        private Rectangle ContentBounds => new Rectangle(0, CaptionBounds.Bottom, CaptionBounds.Width,
            Height - CaptionBounds.Bottom - (m_edge == AnchorStyles.Bottom ? EdgeSize : 0));

        private Rectangle CloseBounds => new Rectangle(CaptionBounds.Right - CaptionHeight, CaptionBounds.Top, CaptionHeight, CaptionBounds.Height);

        private Rectangle EdgeBounds
        {
            get
            {
                switch (m_edge)
                {
                    case AnchorStyles.Right:
                        return new Rectangle(Width - EdgeSize, 0, EdgeSize, Height);
                    case AnchorStyles.Top:
                        return new Rectangle(0, 0, Width, EdgeSize);
                    case AnchorStyles.Bottom:
                        return new Rectangle(0, Height - EdgeSize, Width, EdgeSize);
                    default:
                        return Rectangle.Empty;
                }
            }
        }

        /// <summary>
        /// Shows the panel.
        /// </summary>
        public new void Show()
        {
            Visibility = DockVisibility.Visible;
        }

        /// <summary>
        /// Hides the panel.
        /// </summary>
        public new void Hide()
        {
            Visibility = DockVisibility.Hidden;
        }

        /// <summary>
        /// Returns this panel and every panel it holds.
        /// </summary>
        internal IEnumerable<DockPanel> WithChildren()
        {
            return new[] { this }.Concat(Controls.OfType<DockPanel>().SelectMany(panel => panel.WithChildren()));
        }

        /// <summary>
        /// Fits the content container under the caption, or stacks the shown panels this panel
        /// holds; each but the last keeps its height (leaving the ones below their original height) and can
        /// be resized by its bottom edge.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle content = ContentBounds;
            foreach (ControlContainer container in Controls.OfType<ControlContainer>())
            {
                container.Bounds = content;
            }
            List<DockPanel> shown = Controls.OfType<DockPanel>().Where(panel => panel.m_visibility == DockVisibility.Visible).ToList();
            int top = content.Top;
            for (int i = 0; i < shown.Count; i++)
            {
                bool last = i == shown.Count - 1;
                // A panel that filled the stack alone must still leave the panels below it their original height.
                int below = shown.Skip(i + 1).Sum(panel => panel.OriginalSize.Height);
                int height = Math.Max(0, last ? content.Bottom - top : Math.Min(shown[i].Height, content.Bottom - top - below));
                shown[i].SetEdge(last ? AnchorStyles.None : AnchorStyles.Bottom);
                shown[i].SetBounds(content.Left, top, content.Width, height);
                top += height;
            }
        }

        /// <summary>
        /// Closes the panel when its close button is clicked.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!IsContainer && CloseBounds.Contains(e.Location))
            {
                Visibility = DockVisibility.Hidden;
                (Manager ?? (Parent as DockPanel)?.Manager)?.OnClosedPanel();
            }
        }

        /// <inheritdoc/>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_dragging = EdgeBounds.Contains(e.Location);
            m_dragStart = MousePosition;
            m_dragSize = Size;
        }

        /// <summary>
        /// Resizes the panel while its edge is dragged.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_dragging)
            {
                if (m_edge == AnchorStyles.Right)
                {
                    Width = Math.Max(EdgeSize, m_dragSize.Width + MousePosition.X - m_dragStart.X);
                }
                else
                {
                    int delta = MousePosition.Y - m_dragStart.Y;
                    Height = Math.Max(EdgeSize, m_dragSize.Height + (m_edge == AnchorStyles.Top ? -delta : delta));
                }
                Parent?.PerformLayout();
            }
            else
            {
                Cursor = !EdgeBounds.Contains(e.Location) ? Cursors.Default : m_edge == AnchorStyles.Right ? Cursors.VSplit : Cursors.HSplit;
            }
        }

        /// <inheritdoc/>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_dragging = false;
        }

        /// <summary>
        /// Draws the resize edge, and the caption with its close button.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, EdgeBounds);
            if (!IsContainer)
            {
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, CaptionBounds);
                TextRenderer.DrawText(e.Graphics, " " + Text, Font, CaptionBounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, "×", Font, CloseBounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }

        /// <inheritdoc/>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Sets the side whose edge resizes the panel.
        /// </summary>
        private void SetEdge(AnchorStyles edge)
        {
            if (edge != m_edge)
            {
                m_edge = edge;
                PerformLayout();
                Invalidate();
            }
        }

        private void UpdateShown()
        {
            Visible = m_visibility == DockVisibility.Visible &&
                (!IsContainer || Controls.OfType<DockPanel>().Any(panel => panel.m_visibility == DockVisibility.Visible));
            PerformLayout();
        }
    }

    /// <summary>
    /// Places the dock panels on the form, reports panels closed by the user, and saves and restores
    /// their layout.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        /// <summary>
        /// Creates a manager inside a container.
        /// </summary>
        public DockManager(IContainer container)
        {
            container.Add(this);
            HiddenPanels = new PartCollection<DockPanel>(panel => panel.Manager = this);
            RootPanels = new PartCollection<DockPanel>(panel => panel.Manager = this);
        }

        /// <summary>
        /// Occurs when the user closes a panel with its close button.
        /// </summary>
        public event EventHandler<DockPanelEventArgs> ClosedPanel;

        /// <summary>
        /// Gets or sets the form the panels dock to.
        /// </summary>
        public ContainerControl Form { get; set; }

        /// <summary>
        /// Gets the panels that start hidden.
        /// </summary>
        public PartCollection<DockPanel> HiddenPanels { get; }

        /// <summary>
        /// Gets the panels docked to the form.
        /// </summary>
        public PartCollection<DockPanel> RootPanels { get; }

        /// <summary>
        /// Gets the type names of controls kept above the panels; stored only.
        /// </summary>
        public PartCollection<string> TopZIndexControls { get; } = new PartCollection<string>();

        private IEnumerable<DockPanel> Panels => RootPanels.Concat(HiddenPanels).SelectMany(panel => panel.WithChildren());

        /// <summary>
        /// Writes each panel's visibility and size to an XML file.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            new XDocument(new XElement("DockLayout", Panels.Select(panel => new XElement("Panel",
                new XAttribute("ID", panel.ID),
                new XAttribute("Visible", panel.Visibility == DockVisibility.Visible),
                new XAttribute("Width", panel.Width),
                new XAttribute("Height", panel.Height))))).Save(path);
        }

        /// <summary>
        /// Restores each panel's visibility and size from a file written by <see cref="SaveLayoutToXml"/>.
        /// A missing or unreadable file, and entries of unknown panels, are ignored.
        /// </summary>
        public void RestoreLayoutFromXml(string path)
        {
            XDocument document;
            try
            {
                document = XDocument.Load(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException)
            {
                return;
            }
            foreach (XElement element in document.Root.Elements("Panel"))
            {
                DockPanel panel = Panels.FirstOrDefault(p => p.ID.ToString() == (string)element.Attribute("ID"));
                if (panel != null &&
                    int.TryParse((string)element.Attribute("Width"), out int width) &&
                    int.TryParse((string)element.Attribute("Height"), out int height))
                {
                    panel.Size = new Size(width, height);
                    panel.Visibility = (string)element.Attribute("Visible") == "true" ? DockVisibility.Visible : DockVisibility.Hidden;
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// Adds the panels that are not on the form yet, docked just before the form's filling control.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            foreach (DockPanel panel in RootPanels.Concat(HiddenPanels).Where(panel => panel.Parent == null))
            {
                Form.Controls.Add(panel);
                Control fill = Form.Controls.Cast<Control>().FirstOrDefault(control => control.Dock == DockStyle.Fill);
                if (fill != null)
                {
                    Form.Controls.SetChildIndex(panel, Form.Controls.GetChildIndex(fill) + 1);
                }
            }
        }

        internal void OnClosedPanel()
        {
            ClosedPanel?.Invoke(this, new DockPanelEventArgs());
        }
    }
}
