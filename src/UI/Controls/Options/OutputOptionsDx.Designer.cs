namespace SelsaRen.Propagate.UI.Controls.Options
{
    partial class OutputOptionsDx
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
            this.outputFileOptionsDx1 = new SelsaRen.Propagate.UI.Controls.Options.Output.OutputFileOptionsDx();
            this.exportLocationOptionsDx1 = new ExportLocationOptionsDx();
            this.errorHandlingDx1 = new SelsaRen.Propagate.UI.Controls.Options.Output.ErrorHandlingDx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.outputFileOptionsDx1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.exportLocationOptionsDx1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.errorHandlingDx1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(541, 422);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            // 
            // outputFileOptionsDx1
            // 
            this.outputFileOptionsDx1.Location = new System.Drawing.Point(3, 181);
            this.outputFileOptionsDx1.Name = "outputFileOptionsDx1";
            this.outputFileOptionsDx1.Size = new System.Drawing.Size(541, 62);
            this.outputFileOptionsDx1.TabIndex = 0;
            this.outputFileOptionsDx1.Margin = new System.Windows.Forms.Padding(0);
            // 
            // exportLocationOptionsDx1
            // 
            this.exportLocationOptionsDx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportLocationOptionsDx1.ExportFolder = string.Empty;
            this.exportLocationOptionsDx1.Location = new System.Drawing.Point(3, 3);
            this.exportLocationOptionsDx1.Name = "exportLocationOptionsDx1";
            this.exportLocationOptionsDx1.Size = new System.Drawing.Size(541, 177);
            this.exportLocationOptionsDx1.TabIndex = 1;
            this.exportLocationOptionsDx1.Margin = new System.Windows.Forms.Padding(0);
            // 
            // errorHandlingDx1
            // 
            this.errorHandlingDx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorHandlingDx1.Location = new System.Drawing.Point(3, 253);
            this.errorHandlingDx1.Name = "errorHandlingDx1";
            this.errorHandlingDx1.Size = new System.Drawing.Size(535, 166);
            this.errorHandlingDx1.TabIndex = 2;
            this.errorHandlingDx1.Margin = new System.Windows.Forms.Padding(0);
            // 
            // OutputOptionsDx
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OutputOptionsDx";
            this.Size = new System.Drawing.Size(541, 422);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Output.OutputFileOptionsDx outputFileOptionsDx1;
        private ExportLocationOptionsDx exportLocationOptionsDx1;
        private Output.ErrorHandlingDx errorHandlingDx1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
