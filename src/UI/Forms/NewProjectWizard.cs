/*
 * A two-page wizard dialog in which the user picks scripts and then deployment databases. With
 * isEdit it edits the open project instead of building a new one. Next and Back, as well as the
 * accordion on the left, move between the pages, and each path ends in CheckInterface so the
 * buttons and the accordion match the frame's page index. On the databases page, Next names an
 * unnamed list and replaces the main form's deployment databases, the project's selected list set
 * and the global server list with the editor's contents, then closes with OK. Any close with a
 * Cancel result is confirmed in FormClosing, which reads isEditForm and m_byButton.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI.Controls.ProjectWizardControls;
using SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace;
using SelsaRen.Common.UI.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace SelsaRen.Propagate.UI.Forms
{
    public class NewProjectWizard : XtraForm
    {
        /// <summary>
        /// Static, so every instance shares it and each new wizard overwrites it. It is read by
        /// btnCancel_Click and FormClosing to choose between edit-mode and new-project behaviour.
        /// </summary>
        public static bool isEditForm;
        /// <summary>
        /// Becomes true only after an edit-mode Cancel is confirmed, so FormClosing skips its save
        /// prompt. While it stays false, an Escape or title-bar close in edit mode still asks about
        /// saving.
        /// </summary>
        private bool m_byButton;

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private SimpleButton btnCancel;
        private SimpleButton btnNext;
        private AccordionControl accordionControl;
        private NavigationFrame navigationFrame;
        private NavigationPage navScripts;
        private NavigationPage navDatabases;
        private AccordionControlElement accordionControlElement1;
        private AccordionControlElement acScripts;
        private AccordionControlElement acDatabases;
        private LabelControl labelControl2;
        internal WizardScripts wizardScripts;
        private TableLayoutPanel tlpScripts;
        private LabelControl labelControl1;
        private TableLayoutPanel tlpDatabases;
        private LabelControl labelControl3;
        private SimpleButton btnBack;
        internal DatabaseEditListDx databases;

        public NewProjectWizard(bool isEdit = false)
        {
            //to know whether the form is been invoked by 'Project/Edit project' or by 'Project/New project' so we chould take the corresponding actions when [X] is clicked
            isEditForm = isEdit;//if isEditForm==true, the form is invoked from 'Project/Edit project
            // Must run first, because every call below uses the controls it creates.
            InitializeComponent();
            ApplyUIStrings();
            // The designer leaves navDatabases selected, so the scripts page is restored here
            // before CheckInterface reads the page index.
            InitNavFrame();
            CheckInterface();

            // The designer sets databases.List to null, so an empty list is put in its place;
            // btnNext_Click later reads and assigns its Name.
            databases.List = new DeploymentDatabaseList();

            // Lets the form's KeyDown see F1 and Escape even while a child control has focus.
            KeyPreview = true;
            //bind to the help button
            HelpButtonClicked += HelpButton_Clicked;
            KeyDown += NewProjectWizard_KeyDown;
        }

        /// <summary>
        /// Loads the project being edited: the script tree fills itself, and the database editor
        /// gets the level-0 nodes of the main form's database tree. It needs ScriptsForm.Instance
        /// to exist.
        /// </summary>
        internal void InitializeEditProject()
        {
            // Fill scripts

            this.wizardScripts.scripts.FillTree();

            //List of deployment databases
            System.Collections.Generic.List<DeploymentDatabaseList> databaseLists = new System.Collections.Generic.List<DeploymentDatabaseList>();

            // Only level-0 (database list) nodes are collected. A Tag that is not a
            // DeploymentDatabaseList becomes a null entry because of the "as" cast.
            foreach (TreeListNode node in ScriptsForm.Instance.databaseListControl.tlDatabases.Nodes)
            {
                //database list
                if (node.Level == (int)FormNodes.DatabaseList)
                {
                    databaseLists.Add(node.Tag as DeploymentDatabaseList);
                }
            }

            this.databases.FillTree(databaseLists);
        }

        private void accordionControl_SelectedElementChanged(object sender, DevExpress.XtraBars.Navigation.SelectedElementChangedEventArgs e)
        {
            // Opening the databases page is refused while the script list is empty, and the
            // scripts page is put back.
            if (e.Element == acDatabases)
            {
                if (wizardScripts.IsEmpty)
                {
                    MetroMessage.Info(this, GuiStrings.ScriptListCantBeEmpty);
                    accordionControl.SelectElement(acScripts);
                    // Index 0 is navScripts, the first page added to the frame.
                    navigationFrame.SelectedPageIndex = 0;
                    CheckInterface();
                }
                else
                {
                    navigationFrame.SelectedPage = navDatabases;
                    accordionControl.SelectedElement = acDatabases;
                    CheckInterface();

                }
            }
            else
            {
                // Any element other than acDatabases leads to the scripts page.
                navigationFrame.SelectedPage = navScripts;
                accordionControl.SelectedElement = acScripts;
                CheckInterface();
            }
        }

        private void ApplyUIStrings()
        {
            btnBack.Text = GuiStrings.BackCaption;
            btnNext.Text = GuiStrings.NextCaption;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back only acts on the databases page; CheckInterface hides it on the scripts page.
            if (navigationFrame.SelectedPageIndex == 1)
            {
                //go to script page
                navigationFrame.SelectedPageIndex -= 1;
                CheckInterface();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // In edit mode the user confirms first. Yes resets the project state and sets
            // m_byButton before Close, so FormClosing sees a Cancel result and skips the save
            // question. Any other answer leaves the wizard open.
            if (isEditForm)
            {
                switch (MetroMessage.Question(this, GuiStrings.CloseEditProject, MessageBoxButtons.YesNo))
                {
                    case DialogResult.Yes:
                        DialogResult = DialogResult.Cancel;
                        ScriptsForm.Instance.Project.State = Core.Enums.ProjectState.None;
                        m_byButton = true;
                        Close();
                        break;
                    case DialogResult.No:
                        m_byButton = false;
                        break;
                    default:
                        {
                            m_byButton = false;
                            break;
                        }
                }
            }
            else
            {
                // The project state is reset in FormClosing, once the user has confirmed.
                DialogResult = DialogResult.Cancel;
                // Close raises FormClosing, which asks for confirmation and can still keep the
                // form open.
                Close();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (navigationFrame.SelectedPageIndex == 0)
            {
                if (wizardScripts.IsEmpty)
                {
                    MetroMessage.Info(this, GuiStrings.ScriptListCantBeEmpty);
                    return;
                }

                //go to database page
                navigationFrame.SelectedPageIndex += 1;
                CheckInterface();
            }
            else
            {
                // AllNodesCount counts every node in the tree, so a single node is enough to
                // continue.
                if (databases.DatabaseTreeList.AllNodesCount < 1)
                {
                    //Database list cannot be empty
                    MetroMessage.Info(this, GuiStrings.DatabaseListCannotBeEmpty);
                }
                else
                {
                    // Only an unnamed list gets a generated name. For example, the template
                    // "List_%time%.axdlf" at 2:07:09 PM becomes "List_14-07-09".
                    if (string.IsNullOrEmpty(databases.List.Name))
                    {
                        //give database a name using template
                        string template = GuiOptions.Instance.DatabaseListTemplate;
                        // Any exception from a Replace is swallowed, and the name keeps whatever
                        // the template held at that point, which can be null.
                        try
                        {
                            // The date is eight digits with no separators. The time uses a 24-hour
                            // clock, so 2:07:09 PM gives "14-07-09" and the list name
                            // contains no colons.
                            template = template.Replace("%date%", DateTime.Today.ToString("yyyyMMdd"));
                            template = template.Replace("%time%", DateTime.Now.ToString("HH-mm-ss"));
                        }
                        catch
                        {
                        }
                        //storing the extension to the database list is not needed starting from 2020
                        try
                        {
                            template = template.Replace(".axdlf", "");
                        }
                        catch 
                        {
                        }

                        databases.List.Name = template;
                    }
                    //save the edit changes in the deployment databases and Project's deployment database list

                    ScriptsForm.Instance.DeploymentDatabases.Lists.Clear();
                    ScriptsForm.Instance.DeploymentDatabases.Clear();
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists.Clear();
                    ScriptsForm.Instance.Project.SelectedDatabaseListSet.Clear();
                    GuiOptions.Instance.ServerList.Servers.Clear();


                    // Each saved list goes into both the main form's collection and the project's
                    // selected set, in the same order.
                    foreach (DeploymentDatabaseList dbList in databases.SaveDatabaseLists().Lists)
                    {
                        ScriptsForm.Instance.DeploymentDatabases.Add(dbList);
                        ScriptsForm.Instance.Project.SelectedDatabaseListSet.Add(dbList);
                    }
                    GuiOptions.Instance.ServerList.Servers.Clear();
                    foreach (SelsaRen.Common.MsSQL.Db.MsSQLConnectionInfo serverInfo in databases.SaveServerList())
                    {
                        GuiOptions.Instance.ServerList.AddServer(serverInfo);
                    }
                    // The name is taken back from the first list in the project's set, which
                    // assumes the loop above added at least one.
                    databases.List.Name = ScriptsForm.Instance.Project.SelectedDatabaseListSet.Lists[0].Name;
                    //workaround just for now: if it' still '.axdlf', remove it
                    try
                    {
                        databases.List.Name = databases.List.Name.Replace(".axdlf", "");
                    }
                    catch 
                    {
                    }
                    // The main form's status bar and panels are redrawn only after its collections
                    // have been refilled.
                    ScriptsForm.Instance.StatusBarInfo();
                    ScriptsForm.Instance.FillPanels();

                    // An OK result means FormClosing's Cancel branch does not run, so no
                    // confirmation is asked.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// The page index alone drives the interface. Page 1 shows Back and turns Next into the
        /// Load button, and page 0 hides Back. The accordion selection is set to match in both
        /// cases.
        /// </summary>
        private void CheckInterface()
        {
            if (navigationFrame.SelectedPageIndex == 1)
            {
                btnBack.Visible = true;
                btnNext.Text = GuiStrings.Load;
                accordionControl.SelectedElement = acDatabases;
            }
            else
            {
                btnBack.Visible = false;
                btnNext.Text = GuiStrings.NextCaption;
                accordionControl.SelectedElement = acScripts;
            }
        }

        private void HelpButton_Clicked(object sender, CancelEventArgs e)
        {
            //open NEW project help page
            Process.Start(GuiStrings.HelpButton);
            // Cancel keeps the form out of context-help mode.
            e.Cancel = true;
        }

        private void InitNavFrame()
        {
            navigationFrame.SelectedPage = navScripts;
            accordionControl.SelectedElement = acScripts;
        }

        /// <summary>
        /// Only closes with a Cancel result are handled. OK closes from btnNext_Click pass straight
        /// through.
        /// </summary>
        private void NewProjectWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                if (isEditForm)//if the form is invoked via 'Project/Edit project
                {
                    if (!m_byButton)
                    {
                        DialogResult result = MetroMessage.Question(this, GuiStrings.SaveChanges, MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // Yes saves the edited project through SaveAsProject; No closes
                            // without saving.
                            ScriptsForm.Instance?.Project?.SaveAsProject();
                        }
                    }
                }
                else//if the form is invoked via 'Project/New project
                {
                    // In new-project mode, No sets e.Cancel and keeps the wizard open. That
                    // includes closes started by btnCancel, which sets Cancel before asking.
                    DialogResult result = MetroMessage.Question(this, GuiStrings.CloseWizardConfirmation, MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // Yes discards the partly built project: its state is reset, its script
                        // lists are emptied and the status bar is refreshed.
                        ScriptsForm.Instance.Project.State = Core.Enums.ProjectState.None;
                        ScriptsForm.Instance?.Project?.ScriptListSet?.Clear();
                        ScriptsForm.Instance?.Project?.ExecuteScripts?.Clear();
                        ScriptsForm.Instance?.Project?.ExecutionList?.Clear();
                        ScriptsForm.Instance.RestoreStatusBarCaptions();

                    }
                    else
                    {
                        // Setting Cancel stops the close, and the partly built project is left as
                        // it is.
                        e.Cancel = true;
                    }
                }
            }
        }

        private void NewProjectWizard_KeyDown(object sender, KeyEventArgs e)
        {
            //pressing F1 triggers help 
            if (e.KeyCode == Keys.F1)
            {
                // The handler ignores its sender, so passing null is harmless.
                HelpButton_Clicked(null, new CancelEventArgs());
            }
            //pressing esc triggers close
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null when no designer component was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a four-column table with the accordion on the left, the navigation
        /// frame spanning the other three columns, and Back, Next and Cancel in the bottom row. The
        /// captions for Back and Next set here are replaced by ApplyUIStrings, and the selected
        /// page by InitNavFrame.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new TableLayoutPanel();
            this.btnCancel = new SimpleButton();
            this.accordionControl = new AccordionControl();
            this.accordionControlElement1 = new AccordionControlElement();
            this.acScripts = new AccordionControlElement();
            this.acDatabases = new AccordionControlElement();
            this.navigationFrame = new NavigationFrame();
            this.navScripts = new NavigationPage();
            this.tlpScripts = new TableLayoutPanel();
            this.labelControl1 = new LabelControl();
            this.wizardScripts = new WizardScripts();
            this.navDatabases = new NavigationPage();
            this.tlpDatabases = new TableLayoutPanel();
            this.databases = new DatabaseEditListDx(true);
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.btnNext = new SimpleButton();
            this.btnBack = new SimpleButton();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.accordionControl)).BeginInit();
            ((ISupportInitialize)(this.navigationFrame)).BeginInit();
            this.navigationFrame.SuspendLayout();
            this.navScripts.SuspendLayout();
            this.tlpScripts.SuspendLayout();
            this.navDatabases.SuspendLayout();
            this.tlpDatabases.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.btnCancel, 3, 1);
            this.tlpMain.Controls.Add(this.accordionControl, 0, 0);
            this.tlpMain.Controls.Add(this.navigationFrame, 1, 0);
            this.tlpMain.Controls.Add(this.btnNext, 2, 1);
            this.tlpMain.Controls.Add(this.btnBack, 1, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new Padding(7);
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.Size = new Size(805, 644);
            this.tlpMain.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(720, 611);
            this.btnCancel.Margin = new Padding(10, 10, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // accordionControl
            // 
            this.accordionControl.AllowItemSelection = true;
            this.accordionControl.Dock = DockStyle.Fill;
            this.accordionControl.Elements.AddRange(new AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl.Location = new Point(10, 10);
            this.accordionControl.Name = "accordionControl";
            this.accordionControl.ScrollBarMode = ScrollBarMode.Auto;
            this.accordionControl.Size = new Size(114, 588);
            this.accordionControl.TabIndex = 3;
            this.accordionControl.Text = "accordionControl1";
            this.accordionControl.SelectedElementChanged += new SelectedElementChangedEventHandler(this.accordionControl_SelectedElementChanged);
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new AccordionControlElement[] {
            this.acScripts,
            this.acDatabases});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.HeaderTemplate.AddRange(new HeaderElementInfo[] {
            new HeaderElementInfo(HeaderElementType.Text),
            new HeaderElementInfo(HeaderElementType.Image),
            new HeaderElementInfo(HeaderElementType.HeaderControl),
            new HeaderElementInfo(HeaderElementType.ContextButtons)});
            this.accordionControlElement1.HeaderVisible = false;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Element1";
            // 
            // acScripts
            // 
            this.acScripts.Name = "acScripts";
            this.acScripts.Style = ElementStyle.Item;
            this.acScripts.Text = "Scripts";
            // 
            // acDatabases
            // 
            this.acDatabases.Name = "acDatabases";
            this.acDatabases.Style = ElementStyle.Item;
            this.acDatabases.Text = "Databases";
            // 
            // navigationFrame
            // 
            this.tlpMain.SetColumnSpan(this.navigationFrame, 3);
            this.navigationFrame.Controls.Add(this.navScripts);
            this.navigationFrame.Controls.Add(this.navDatabases);
            this.navigationFrame.Dock = DockStyle.Fill;
            this.navigationFrame.Location = new Point(127, 7);
            this.navigationFrame.Margin = new Padding(0);
            this.navigationFrame.Name = "navigationFrame";
            this.navigationFrame.Pages.AddRange(new NavigationPageBase[] {
            this.navScripts,
            this.navDatabases});
            this.navigationFrame.SelectedPage = this.navDatabases;
            this.navigationFrame.Size = new Size(671, 594);
            this.navigationFrame.TabIndex = 4;
            this.navigationFrame.Text = "navigationFrame1";
            this.navigationFrame.TransitionAnimationProperties.FrameCount = 50;
            // 
            // navScripts
            // 
            this.navScripts.Caption = "navScripts";
            this.navScripts.Controls.Add(this.tlpScripts);
            this.navScripts.Name = "navScripts";
            this.navScripts.Size = new Size(671, 594);
            // 
            // tlpScripts
            // 
            this.tlpScripts.ColumnCount = 1;
            this.tlpScripts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpScripts.Controls.Add(this.labelControl1, 0, 0);
            this.tlpScripts.Controls.Add(this.wizardScripts, 0, 1);
            this.tlpScripts.Location = new Point(0, 0);
            this.tlpScripts.Name = "tlpScripts";
            this.tlpScripts.RowCount = 2;
            this.tlpScripts.RowStyles.Add(new RowStyle());
            this.tlpScripts.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpScripts.Size = new Size(671, 599);
            this.tlpScripts.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(84, 18);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Select scripts";
            // 
            // wizardScripts
            // 
            this.wizardScripts.Dock = DockStyle.Fill;
            this.wizardScripts.Location = new Point(10, 37);
            this.wizardScripts.Margin = new Padding(6, 13, 1, 3);
            this.wizardScripts.Name = "wizardScripts";
            this.wizardScripts.Size = new Size(660, 559);
            this.wizardScripts.TabIndex = 0;
            // 
            // navDatabases
            // 
            this.navDatabases.Caption = "navDatabases";
            this.navDatabases.Controls.Add(this.tlpDatabases);
            this.navDatabases.Controls.Add(this.labelControl2);
            this.navDatabases.Name = "navDatabases";
            this.navDatabases.Size = new Size(671, 594);
            // 
            // tlpDatabases
            // 
            this.tlpDatabases.ColumnCount = 2;
            this.tlpDatabases.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 7F));
            this.tlpDatabases.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpDatabases.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpDatabases.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpDatabases.Controls.Add(this.databases, 1, 1);
            this.tlpDatabases.Controls.Add(this.labelControl3, 0, 0);
            this.tlpDatabases.Dock = DockStyle.Fill;
            this.tlpDatabases.Location = new Point(0, 0);
            this.tlpDatabases.Margin = new Padding(0);
            this.tlpDatabases.Name = "tlpDatabases";
            this.tlpDatabases.RowCount = 3;
            this.tlpDatabases.RowStyles.Add(new RowStyle());
            this.tlpDatabases.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpDatabases.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpDatabases.Size = new Size(671, 594);
            this.tlpDatabases.TabIndex = 1;
            // 
            // databases
            // 
            this.databases.Dock = DockStyle.Fill;
            this.databases.List = null;
            this.databases.Location = new Point(7, 38);
            this.databases.Margin = new Padding(1, 14, 3, 0);
            this.databases.Name = "databases";
            this.databases.NewDatabaseWizard = true;
            this.tlpDatabases.SetRowSpan(this.databases, 2);
            this.databases.Size = new Size(661, 556);
            this.databases.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new Point(3, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(110, 18);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = GuiStrings.SelectDatabases;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(312, 258);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(63, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "labelControl2";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnNext.Location = new Point(635, 611);
            this.btnNext.Margin = new Padding(10, 10, 0, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = AnchorStyles.Right;
            this.btnBack.Location = new Point(550, 611);
            this.btnBack.Margin = new Padding(3, 10, 0, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(75, 23);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "< Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // NewProjectWizard
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(805, 644);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProjectWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New project - *";
            this.FormClosing += new FormClosingEventHandler(this.NewProjectWizard_FormClosing);
            this.tlpMain.ResumeLayout(false);
            ((ISupportInitialize)(this.accordionControl)).EndInit();
            ((ISupportInitialize)(this.navigationFrame)).EndInit();
            this.navigationFrame.ResumeLayout(false);
            this.navScripts.ResumeLayout(false);
            this.tlpScripts.ResumeLayout(false);
            this.tlpScripts.PerformLayout();
            this.navDatabases.ResumeLayout(false);
            this.navDatabases.PerformLayout();
            this.tlpDatabases.ResumeLayout(false);
            this.tlpDatabases.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
