using System;
using System.Windows.Forms;
using SelsaRen.Propagate.Properties;
using DevExpress.XtraEditors;

namespace SelsaRen.Propagate.UI.Forms
{
    /// <summary>
    /// Layout shared by the dialogs that create a script list or a database list: the list's name,
    /// filled from a name template, the items added so far, an add button, OK and Cancel.
    /// </summary>
    public abstract class NewListForm : XtraForm
    {
        protected readonly TextBox txtName = new TextBox();
        protected readonly ListBox lbItems = new ListBox();
        private readonly SimpleButton btnAdd = new SimpleButton();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        protected NewListForm(string title, string nameTemplate, string itemsLabel, string addText)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 400);

            txtName.Text = nameTemplate
                .Replace("%date%", DateTime.Today.ToString("yyyyMMdd"))
                .Replace("%time%", DateTime.Now.ToString("HH-mm-ss"));
            btnAdd.Text = addText;
            btnAdd.AutoSize = true;
            btnAdd.Click += (sender, e) => AddItems();
            btnOk.Text = GuiStrings.OK;
            btnOk.Click += (sender, e) => Accept();
            btnCancel.Text = GuiStrings.Cancel;
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;

            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = GuiStrings.ListName, Anchor = AnchorStyles.Left }, 0, 0);
            tlp.Controls.Add(txtName, 1, 0);
            tlp.Controls.Add(new LabelControl { AutoSize = true, Text = itemsLabel, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, 1);
            tlp.Controls.Add(lbItems, 1, 1);
            tlp.Controls.Add(btnAdd, 1, 2);
            txtName.Dock = DockStyle.Fill;
            lbItems.Dock = DockStyle.Fill;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tlp);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Adds the items the user picks to the list and to lbItems.
        /// </summary>
        protected abstract void AddItems();

        /// <summary>
        /// Completes the list on OK.
        /// </summary>
        protected abstract void Accept();
    }
}
