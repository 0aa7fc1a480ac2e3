// Stands in for the DevExpress editors (DevExpress.XtraEditors and its Controls, Repository and Container
// namespaces): forms, user controls, buttons, labels, panels, check, spin and radio editors, built on
// System.Windows.Forms. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Where a button's image sits; stored only.
    /// </summary>
    public enum ImageLocation
    {
        MiddleCenter
    }

    /// <summary>
    /// A form.
    /// </summary>
    public class XtraForm : Form
    {
        /// <summary>
        /// Gets the appearance settings; stored only.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>
    /// A user control.
    /// </summary>
    public class XtraUserControl : UserControl
    {
    }

    /// <summary>
    /// A push button with an optional tooltip.
    /// </summary>
    public class SimpleButton : Button
    {
        private SuperToolTip m_superTip;
        private ToolTip m_toolTip;

        /// <summary>
        /// Gets the appearance settings; stored only.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Gets the appearance settings of the disabled button; stored only.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        /// <summary>
        /// Gets or sets the border style; stored only.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }

        /// <summary>
        /// Gets the image options; stored only.
        /// </summary>
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();

        /// <summary>
        /// Gets or sets the tooltip, shown as a plain tooltip.
        /// </summary>
        public SuperToolTip SuperTip
        {
            get
            {
                return m_superTip;
            }
            set
            {
                m_superTip = value;
                if (m_toolTip == null)
                {
                    m_toolTip = new ToolTip();
                }
                m_toolTip.SetToolTip(this, value?.Text);
            }
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolTip?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Image options of a <see cref="SimpleButton"/>; stored only.
    /// </summary>
    public class SimpleButtonImageOptions
    {
        /// <summary>
        /// Gets or sets where the image sits.
        /// </summary>
        public ImageLocation Location { get; set; }
    }

    /// <summary>
    /// A text label.
    /// </summary>
    public class LabelControl : Label
    {
        /// <summary>
        /// Gets the appearance settings; stored only.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Gets or sets the shared style source; stored only.
        /// </summary>
        public object StyleController { get; set; }
    }

    /// <summary>
    /// A panel that holds other controls.
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Gets or sets the border style; stored only.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }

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
    /// A check box; check boxes with the same radio group index act as radio buttons.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        /// <summary>
        /// Creates the check box.
        /// </summary>
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        /// <summary>
        /// Gets the editor settings.
        /// </summary>
        public RepositoryItemCheckEdit Properties { get; }

        /// <summary>
        /// Gets or sets the shared style source; stored only.
        /// </summary>
        public object StyleController { get; set; }

        /// <inheritdoc/>
        protected override void OnClick(EventArgs e)
        {
            // A checked radio item stays checked when clicked again.
            if (Properties.RadioGroupIndex >= 0 && Checked)
            {
                return;
            }
            base.OnClick(e);
        }

        /// <inheritdoc/>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    if (control is CheckEdit other && other != this
                        && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>
    /// A numeric editor with spin buttons.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        /// <summary>
        /// Creates the editor with no upper limit until one is set.
        /// </summary>
        public SpinEdit()
        {
            Maximum = decimal.MaxValue;
            Properties = new RepositoryItemSpinEdit(this);
        }

        /// <summary>
        /// Gets the editor settings.
        /// </summary>
        public RepositoryItemSpinEdit Properties { get; }

        /// <summary>
        /// Gets or sets the shared style source; stored only.
        /// </summary>
        public object StyleController { get; set; }

        /// <summary>
        /// Gets or sets the value, kept within the limits.
        /// </summary>
        public new decimal Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = Math.Min(Math.Max(value, Minimum), Maximum);
            }
        }

        /// <summary>
        /// Gets or sets the value as an object.
        /// </summary>
        public object EditValue
        {
            get
            {
                return Value;
            }
            set
            {
                Value = Convert.ToDecimal(value);
            }
        }
    }

    /// <summary>
    /// A group of radio buttons, one per item.
    /// </summary>
    public class RadioGroup : Control
    {
        private int m_selectedIndex = -1;

        /// <summary>
        /// Creates the group.
        /// </summary>
        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup(this);
        }

        /// <summary>
        /// Gets the editor settings.
        /// </summary>
        public RepositoryItemRadioGroup Properties { get; }

        /// <summary>
        /// Gets or sets the index of the checked item (-1 for none).
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return m_selectedIndex;
            }
            set
            {
                if (value == m_selectedIndex)
                {
                    return;
                }
                m_selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                {
                    ((RadioButton)Controls[i]).Checked = i == value;
                }
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when the checked item changes.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Makes one radio button per item.
        /// </summary>
        internal void BuildButtons()
        {
            Controls.Clear();
            int height = 23;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var button = new RadioButton
                {
                    Text = Properties.Items[i].Description,
                    Location = new Point(0, i * height),
                    AutoSize = true,
                    Checked = i == m_selectedIndex
                };
                button.CheckedChanged += (s, e) =>
                {
                    if (button.Checked)
                    {
                        SelectedIndex = index;
                    }
                };
                Controls.Add(button);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Border styles; stored only.
    /// </summary>
    public enum BorderStyles
    {
        NoBorder,
        UltraFlat
    }

    /// <summary>
    /// Kinds of predefined editor buttons; stored only.
    /// </summary>
    public enum ButtonPredefines
    {
        Combo
    }

    /// <summary>
    /// Check box drawing styles; stored only.
    /// </summary>
    public enum CheckBoxStyle
    {
        SvgCheckBox1
    }

    /// <summary>
    /// A button inside an editor; stored only.
    /// </summary>
    public class EditorButton
    {
        /// <summary>
        /// Creates a predefined button.
        /// </summary>
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    /// <summary>
    /// One item of a <see cref="RadioGroup"/>.
    /// </summary>
    public class RadioGroupItem
    {
        /// <summary>
        /// Creates an item with a value and the shown text.
        /// </summary>
        public RadioGroupItem(object value, string description)
        {
            Description = description;
        }

        /// <summary>
        /// Gets the shown text.
        /// </summary>
        public string Description { get; }
    }

    /// <summary>
    /// The items of a <see cref="RadioGroup"/>; the group shows a button per item.
    /// </summary>
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly RadioGroup m_owner;

        internal RadioGroupItemCollection(RadioGroup owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Adds several items.
        /// </summary>
        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items)
            {
                Items.Add(item);
            }
            m_owner.BuildButtons();
        }
    }

    /// <summary>
    /// Check box options of a check editor; stored only.
    /// </summary>
    public class CheckBoxOptions
    {
        /// <summary>
        /// Gets or sets the drawing style.
        /// </summary>
        public CheckBoxStyle Style { get; set; }
    }

    /// <summary>
    /// Input mask settings of a spin editor; stored only (the editor shows whole numbers, as "n0" asks).
    /// </summary>
    public class MaskProperties
    {
        /// <summary>
        /// Gets or sets the mask.
        /// </summary>
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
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
    /// Settings of a picture editor; stored only.
    /// </summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Settings of a text editor in a grid column; stored only.
    /// </summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>
        /// Gets or sets the image shown next to the text.
        /// </summary>
        public Image ContextImage { get; set; }
    }

    /// <summary>
    /// Settings of a <see cref="CheckEdit"/>.
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit m_owner;

        internal RepositoryItemCheckEdit(CheckEdit owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Gets or sets the text next to the box.
        /// </summary>
        public string Caption
        {
            get
            {
                return m_owner.Text;
            }
            set
            {
                m_owner.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the radio group; check editors with the same index (0 or more) act as radio buttons.
        /// </summary>
        public int RadioGroupIndex { get; set; } = -1;

        /// <summary>
        /// Gets the check box options; stored only.
        /// </summary>
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
    }

    /// <summary>
    /// Settings of a <see cref="SpinEdit"/>.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private readonly SpinEdit m_owner;

        internal RepositoryItemSpinEdit(SpinEdit owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Gets the editor's buttons; stored only.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        /// <summary>
        /// Gets the input mask.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();

        /// <summary>
        /// Gets or sets the largest value.
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                return m_owner.Maximum;
            }
            set
            {
                m_owner.Maximum = value;
            }
        }
    }

    /// <summary>
    /// Settings of a <see cref="RadioGroup"/>.
    /// </summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        internal RepositoryItemRadioGroup(RadioGroup owner)
        {
            Items = new RadioGroupItemCollection(owner);
        }

        /// <summary>
        /// Gets the items.
        /// </summary>
        public RadioGroupItemCollection Items { get; }

        /// <summary>
        /// Gets the appearance settings; stored only.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Gets or sets the border style; stored only.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>
    /// Placeholder so that the namespace exists; the program imports it without using a type from it.
    /// </summary>
    internal static class ContainerNamespace
    {
    }
}
