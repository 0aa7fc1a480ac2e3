namespace SelsaRen.Propagate.UI.Controls.Options
{
    partial class GeneralOptionsDx
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.tlpStartup = new System.Windows.Forms.TableLayoutPanel();
            this.rgStartAction = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ttStartupAction = new ToolTipHelper();
            this.lblStartupAction = new DevExpress.XtraEditors.LabelControl();
            this.themeChooser1 = new SelsaRen.Common.UI.Controls.ThemeChooser();
            this.telemetryOptions = new SelsaRen.Common.UI.Controls.TelemetryOptions();
            this.tlpStartup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgStartAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpStartup
            // 
            this.tlpStartup.ColumnCount = 3;
            this.tlpStartup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpStartup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpStartup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStartup.Controls.Add(this.rgStartAction, 2, 1);
            this.tlpStartup.Controls.Add(this.panelControl1, 1, 0);
            this.tlpStartup.Controls.Add(this.themeChooser1, 2, 2);
            this.tlpStartup.Controls.Add(this.telemetryOptions, 2, 3);
            this.tlpStartup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStartup.Location = new System.Drawing.Point(0, 0);
            this.tlpStartup.Name = "tlpStartup";
            this.tlpStartup.RowCount = 4;
            this.tlpStartup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpStartup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpStartup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpStartup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpStartup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStartup.Size = new System.Drawing.Size(612, 431);
            this.tlpStartup.TabIndex = 0;
            // 
            // rgStartAction
            // 
            this.rgStartAction.Location = new System.Drawing.Point(30, 26);
            this.rgStartAction.Name = "rgStartAction";
            this.rgStartAction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgStartAction.Properties.Appearance.Options.UseBackColor = true;
            this.rgStartAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgStartAction.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "New project wizard"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Last project"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "None")});
            this.rgStartAction.Size = new System.Drawing.Size(117, 69);
            this.rgStartAction.TabIndex = 1;
            this.rgStartAction.SelectedIndexChanged += new System.EventHandler(this.rgStartAction_SelectedIndexChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlpStartup.SetColumnSpan(this.panelControl1, 2);
            this.panelControl1.Controls.Add(this.ttStartupAction);
            this.panelControl1.Controls.Add(this.lblStartupAction);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(16, 3);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(593, 17);
            this.panelControl1.TabIndex = 11;
            // 
            // ttStartupAction
            // 
            this.ttStartupAction.Location = new System.Drawing.Point(96, 1);
            this.ttStartupAction.Name = "ttStartupAction";
            this.ttStartupAction.Size = new System.Drawing.Size(16, 16);
            this.ttStartupAction.TabIndex = 2;
            this.ttStartupAction.TooltipText = null;
            this.ttStartupAction.TooltipTitle = null;
            // 
            // lblStartupAction
            // 
            this.lblStartupAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStartupAction.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblStartupAction.Appearance.Options.UseFont = true;
            this.lblStartupAction.Location = new System.Drawing.Point(0, -1);
            this.lblStartupAction.Name = "lblStartupAction";
            this.lblStartupAction.Size = new System.Drawing.Size(90, 18);
            this.lblStartupAction.TabIndex = 1;
            this.lblStartupAction.Text = "Startup action";
            // 
            // themeChooser1
            // 
            this.themeChooser1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpStartup.SetColumnSpan(this.themeChooser1, 3);
            this.themeChooser1.Location = new System.Drawing.Point(3, 101);
            this.themeChooser1.Name = "themeChooser1";
            this.themeChooser1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.themeChooser1.Size = new System.Drawing.Size(300, 61);
            this.themeChooser1.TabIndex = 10;
            this.themeChooser1.ThemeOptions = null;
            // 
            // telemetryOptions
            // 
            this.telemetryOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpStartup.SetColumnSpan(this.telemetryOptions, 4);
            this.telemetryOptions.Location = new System.Drawing.Point(3, 162);
            this.telemetryOptions.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.telemetryOptions.Name = "telemetryOptions";
            this.telemetryOptions.Size = new System.Drawing.Size(300, 52);
            this.telemetryOptions.TabIndex = 11;
            this.telemetryOptions.TelemetryOption = null;
            // 
            // GeneralOptionsDx
            // 
            this.Controls.Add(this.tlpStartup);
            this.Name = "GeneralOptionsDx";
            this.Size = new System.Drawing.Size(612, 431);
            this.tlpStartup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgStartAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpStartup;
        private DevExpress.XtraEditors.RadioGroup rgStartAction;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private ToolTipHelper ttStartupAction;
        private DevExpress.XtraEditors.LabelControl lblStartupAction;
        private SelsaRen.Common.UI.Controls.ThemeChooser themeChooser1;
        private SelsaRen.Common.UI.Controls.TelemetryOptions telemetryOptions;
    }
}
