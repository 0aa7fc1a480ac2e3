/*
 * Shows and edits the script execution settings held in the shared GuiOptions.Instance object:
 * serial or parallel running, and a thread count. The constructor builds the controls and then
 * loads the current settings into them. SaveScriptExecutionOptions copies the controls back, while
 * SetDefault only resets the controls. The two check boxes share radio group 0, so checking one
 * clears the other.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Propagate.Core.Enums;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace SelsaRen.Propagate.UI.Controls.Options.ScriptExec
{
	public class ScriptExOptimDx : XtraUserControl
	{
		private IContainer components;
		private LayoutControl layoutControl1;
		private CheckEdit rbRunParralel;
		private CheckEdit rbRunSerial;
		private LabelControl labelControl1;
		private LayoutControlGroup Root;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem3;
		private EmptySpaceItem emptySpaceItem3;
		private LayoutControlItem layoutControlItem2;
		private EmptySpaceItem emptySpaceItem4;
		private SpinEdit spinEditThreadCount;
		private LayoutControlItem layoutControlItem4;
		private EmptySpaceItem emptySpaceItem5;
		private EmptySpaceItem emptySpaceItem2;
		private EmptySpaceItem emptySpaceItem7;

		public ScriptExOptimDx()
		{
			// InitializeComponent must run first, because ApplyUI writes into the controls it
			// creates.
			InitializeComponent();
			ApplyUI();
		}

		public void SaveScriptExecutionOptions()
		{
			var optionsClass = GuiOptions.Instance;

			// The spin editor holds a decimal, limited to a maximum of 16 with a whole-number
			// mask; the cast turns it into an int.
			optionsClass.ThreadCount = (int)spinEditThreadCount.Value;

			if (rbRunSerial.Checked)
			{
				optionsClass.ScriptExecutionParallel = ScriptExecutionParallelType.Serial;
			}
			// If neither box is checked, the stored mode stays as it was; if both were checked,
			// Parallel would win because it is written last.
			if (rbRunParralel.Checked)
			{
				optionsClass.ScriptExecutionParallel = ScriptExecutionParallelType.Parallel;
			}
		}

		public void SetDefault()
		{
			// This only changes the controls. Nothing is stored until SaveScriptExecutionOptions runs.
			spinEditThreadCount.Value = 5;
			rbRunSerial.Checked = true;
		}

		private void ApplyUI()
		{
			var optionsClass = GuiOptions.Instance;

			// A value other than Serial or Parallel matches no case and leaves both boxes
			// unchanged.
			switch (optionsClass.ScriptExecutionParallel)
			{
				case ScriptExecutionParallelType.Serial:
					rbRunSerial.Checked = true;
					break;
				case ScriptExecutionParallelType.Parallel:
					rbRunParralel.Checked = true;
					break;
			}
			spinEditThreadCount.Value = optionsClass.ThreadCount;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl1 = new LayoutControl();
			spinEditThreadCount = new SpinEdit();
			rbRunParralel = new CheckEdit();
			rbRunSerial = new CheckEdit();
			labelControl1 = new LabelControl();
			Root = new LayoutControlGroup();
			layoutControlItem1 = new LayoutControlItem();
			layoutControlItem3 = new LayoutControlItem();
			emptySpaceItem3 = new EmptySpaceItem();
			layoutControlItem2 = new LayoutControlItem();
			emptySpaceItem4 = new EmptySpaceItem();
			layoutControlItem4 = new LayoutControlItem();
			emptySpaceItem5 = new EmptySpaceItem();
			emptySpaceItem2 = new EmptySpaceItem();
			emptySpaceItem7 = new EmptySpaceItem();
			((ISupportInitialize)(layoutControl1)).BeginInit();
			layoutControl1.SuspendLayout();
			((ISupportInitialize)(spinEditThreadCount.Properties)).BeginInit();
			((ISupportInitialize)(rbRunParralel.Properties)).BeginInit();
			((ISupportInitialize)(rbRunSerial.Properties)).BeginInit();
			((ISupportInitialize)(Root)).BeginInit();
			((ISupportInitialize)(layoutControlItem1)).BeginInit();
			((ISupportInitialize)(layoutControlItem3)).BeginInit();
			((ISupportInitialize)(emptySpaceItem3)).BeginInit();
			((ISupportInitialize)(layoutControlItem2)).BeginInit();
			((ISupportInitialize)(emptySpaceItem4)).BeginInit();
			((ISupportInitialize)(layoutControlItem4)).BeginInit();
			((ISupportInitialize)(emptySpaceItem5)).BeginInit();
			((ISupportInitialize)(emptySpaceItem2)).BeginInit();
			((ISupportInitialize)(emptySpaceItem7)).BeginInit();
			SuspendLayout();
			// 
			// layoutControl1
			// 
			layoutControl1.AllowCustomization = false;
			layoutControl1.Controls.Add(spinEditThreadCount);
			layoutControl1.Controls.Add(rbRunParralel);
			layoutControl1.Controls.Add(rbRunSerial);
			layoutControl1.Controls.Add(labelControl1);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(583, 79, 650, 400);
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(413, 102);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			// 
			// spinEditThreadCount
			// 
			spinEditThreadCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditThreadCount.Location = new Point(291, 80);
			spinEditThreadCount.Name = "spinEditThreadCount";
			spinEditThreadCount.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			spinEditThreadCount.Properties.Mask.EditMask = "n0";
			spinEditThreadCount.Properties.MaxValue = new decimal(new int[] { 16, 0, 0, 0 });
			spinEditThreadCount.Size = new Size(43, 20);
			spinEditThreadCount.StyleController = layoutControl1;
			spinEditThreadCount.TabIndex = 7;
			// 
			// rbRunParralel
			// 
			rbRunParralel.Location = new Point(22, 57);
			rbRunParralel.Name = "rbRunParralel";
			rbRunParralel.Properties.Caption = "Parallel ";
			rbRunParralel.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgCheckBox1;
			rbRunParralel.Properties.RadioGroupIndex = 0;
			rbRunParralel.Size = new Size(59, 19);
			rbRunParralel.StyleController = layoutControl1;
			rbRunParralel.TabIndex = 6;
			rbRunParralel.TabStop = false;
			// 
			// rbRunSerial
			// 
			rbRunSerial.Location = new Point(22, 34);
			rbRunSerial.Name = "rbRunSerial";
			rbRunSerial.Properties.Caption = "Serial ";
			rbRunSerial.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgCheckBox1;
			rbRunSerial.Properties.RadioGroupIndex = 0;
			rbRunSerial.Size = new Size(51, 19);
			rbRunSerial.StyleController = layoutControl1;
			rbRunSerial.TabIndex = 5;
			rbRunSerial.TabStop = false;
			// 
			// labelControl1
			// 
			labelControl1.Appearance.Font = new Font("Tahoma", 11.25F);
			labelControl1.Appearance.Options.UseFont = true;
			labelControl1.Location = new Point(2, 2);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new Size(62, 18);
			labelControl1.StyleController = layoutControl1;
			labelControl1.TabIndex = 4;
			labelControl1.Text = "Execution";
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem3, emptySpaceItem3, layoutControlItem2, emptySpaceItem4, layoutControlItem4, emptySpaceItem5, emptySpaceItem2, emptySpaceItem7 });
			Root.Name = "Root";
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			Root.Size = new Size(413, 102);
			Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = labelControl1;
			layoutControlItem1.Location = new Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new Size(413, 22);
			layoutControlItem1.TextSize = new Size(0, 0);
			layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = rbRunParralel;
			layoutControlItem3.Location = new Point(20, 55);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new Size(63, 23);
			layoutControlItem3.TextSize = new Size(0, 0);
			layoutControlItem3.TextVisible = false;
			// 
			// emptySpaceItem3
			// 
			emptySpaceItem3.AllowHotTrack = false;
			emptySpaceItem3.Location = new Point(0, 32);
			emptySpaceItem3.MaxSize = new Size(20, 46);
			emptySpaceItem3.MinSize = new Size(20, 46);
			emptySpaceItem3.Name = "emptySpaceItem3";
			emptySpaceItem3.Size = new Size(20, 46);
			emptySpaceItem3.SizeConstraintsType = SizeConstraintsType.Custom;
			emptySpaceItem3.TextSize = new Size(0, 0);
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = rbRunSerial;
			layoutControlItem2.Location = new Point(20, 32);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new Size(55, 23);
			layoutControlItem2.Text = "Serial execution";
			layoutControlItem2.TextSize = new Size(0, 0);
			layoutControlItem2.TextVisible = false;
			// 
			// emptySpaceItem4
			// 
			emptySpaceItem4.AllowHotTrack = false;
			emptySpaceItem4.Location = new Point(0, 22);
			emptySpaceItem4.MaxSize = new Size(413, 10);
			emptySpaceItem4.MinSize = new Size(413, 10);
			emptySpaceItem4.Name = "emptySpaceItem4";
			emptySpaceItem4.Size = new Size(413, 10);
			emptySpaceItem4.SizeConstraintsType = SizeConstraintsType.Custom;
			emptySpaceItem4.TextSize = new Size(0, 0);
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = spinEditThreadCount;
			layoutControlItem4.Location = new Point(58, 78);
			layoutControlItem4.MaxSize = new Size(278, 24);
			layoutControlItem4.MinSize = new Size(278, 24);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new Size(355, 24);
			layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem4.Text = "Databases to execute against simultaneously:";
			layoutControlItem4.TextAlignMode = TextAlignModeItem.CustomSize;
			layoutControlItem4.TextSize = new Size(221, 13);
			layoutControlItem4.TextToControlDistance = 10;
			// 
			// emptySpaceItem5
			// 
			emptySpaceItem5.AllowHotTrack = false;
			emptySpaceItem5.Location = new Point(0, 78);
			emptySpaceItem5.MaxSize = new Size(58, 24);
			emptySpaceItem5.MinSize = new Size(58, 24);
			emptySpaceItem5.Name = "emptySpaceItem5";
			emptySpaceItem5.Size = new Size(58, 24);
			emptySpaceItem5.SizeConstraintsType = SizeConstraintsType.Custom;
			emptySpaceItem5.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			emptySpaceItem2.AllowHotTrack = false;
			emptySpaceItem2.Location = new Point(75, 32);
			emptySpaceItem2.Name = "emptySpaceItem2";
			emptySpaceItem2.Size = new Size(338, 23);
			emptySpaceItem2.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem7
			// 
			emptySpaceItem7.AllowHotTrack = false;
			emptySpaceItem7.Location = new Point(83, 55);
			emptySpaceItem7.Name = "emptySpaceItem7";
			emptySpaceItem7.Size = new Size(330, 23);
			emptySpaceItem7.TextSize = new Size(0, 0);
			// 
			// ScriptExOptimDx
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl1);
			Name = "ScriptExOptimDx";
			Size = new Size(413, 102);
			((ISupportInitialize)(layoutControl1)).EndInit();
			layoutControl1.ResumeLayout(false);
			((ISupportInitialize)(spinEditThreadCount.Properties)).EndInit();
			((ISupportInitialize)(rbRunParralel.Properties)).EndInit();
			((ISupportInitialize)(rbRunSerial.Properties)).EndInit();
			((ISupportInitialize)(Root)).EndInit();
			((ISupportInitialize)(layoutControlItem1)).EndInit();
			((ISupportInitialize)(layoutControlItem3)).EndInit();
			((ISupportInitialize)(emptySpaceItem3)).EndInit();
			((ISupportInitialize)(layoutControlItem2)).EndInit();
			((ISupportInitialize)(emptySpaceItem4)).EndInit();
			((ISupportInitialize)(layoutControlItem4)).EndInit();
			((ISupportInitialize)(emptySpaceItem5)).EndInit();
			((ISupportInitialize)(emptySpaceItem2)).EndInit();
			((ISupportInitialize)(emptySpaceItem7)).EndInit();
			ResumeLayout(false);
		}
		
		#endregion
	}
}
