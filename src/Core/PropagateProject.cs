/*
 * Holds a deployment project made of script lists and database lists, and moves it to and from an
 * .axpf XML file. The menu-level methods (New, LoadProjectFile, LoadRecentProject, SaveAsProject,
 * SerializeProjectFile) show dialogs and write through CreateXml or read through LoadXml using
 * LINQ to XML. They also update the singleton ScriptsForm caption, the GuiOptions last folder, the
 * recent-project list and the server list. A second path over the XmlDocument m_doc (LoadFromFile,
 * LoadFromXml, Save, Backup, Unbackup) validates text against a DTD and stamps Version and
 * Application attributes on save. Passwords pass through Crypto2 on save and load, and State lives
 * in a static field shared by every instance.
 */
using SelsaRen.Common.Misc;
using SelsaRen.Common.MsSQL;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI;
using SelsaRen.Propagate.UI.Controls.Dialogs;
using SelsaRen.Propagate.UI.Forms;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Represent propagate project
    /// </summary>
    public class PropagateProject
    {
        #region Fields

        public const string CANT_DECRYPT_PASSWORD = "Cannot decrypt password for {0}.{1} database";

        /// <summary>
        /// Static, so every PropagateProject instance, including the one ScriptsForm holds, reads
        /// and writes this same value through State.
        /// </summary>
        private static ProjectState m_state;

        /// <summary>
        /// Backs the Name, Comments, Version and Application attributes and the DTD-checked load
        /// and save path; it is separate from the XDocument that CreateXml and LoadXml build.
        /// </summary>
        protected XmlDocument m_doc = new XmlDocument();

        private const string PROJECT_EXT = "axpf";
        /// <summary>
        /// Filter string in "description|pattern" form, given to both the open and the save
        /// dialogs.
        /// </summary>
        private const string PROJECT_FILE = "SelsaRen Propagate project file (*.axpf)|*.axpf";
        private const string PROJECT_FILES_ALL_FILES = "SelsaRen Propagate project file (*.axpf)|*.axpf";
        protected const string XS_LOGON = "Logon";

        protected const string XS_LOGON2 = "Logon2";

        /// <summary>
        /// Refilled on every read of ExecutionList, so the same list object is returned each time
        /// with fresh contents.
        /// </summary>
        DeploymentDatabaseList m_executionList = new DeploymentDatabaseList();

        protected const string XS_OPTIONS_PROFILE = "Options";

        /// <summary>
        /// Cached by RootElementName on first use.
        /// </summary>
        private string m_rootElementName = string.Empty;

        public string FileTypeName;

        /// <summary>
        /// Snapshot written by Backup and read back by Unbackup.
        /// </summary>
        private StoredState m_storedState;

        #endregion

        #region Properties

        /// <summary>
        /// Checked scripts gathered by CheckScriptListSet, kept free of repeated file names.
        /// </summary>
        public ScriptFileList ExecuteScripts { get; set; } = new ScriptFileList();

        public string ProjectPath { get; set; } = string.Empty;

        public string ProjectTitle { get; set; } = string.Empty;

        public ScriptFileListSet ScriptListSet { get; set; } = new ScriptFileListSet();

        public DeploymentDatabaseList SelectedDatabaseList { get; set; } = new DeploymentDatabaseList();

        public DeploymentDatabaseListSet SelectedDatabaseListSet { get; set; } = new DeploymentDatabaseListSet();

        #endregion

        /// <summary>
        /// The constructor
        /// </summary>
        public PropagateProject()
        {
            // IsNew starts true, which makes ProjectName report "*".
            IsNew = true;
            FileTypeName = "Project";
            RootList = new ScriptFileList();
            RootList.FileName = "rootList";
            // Because m_state is static, constructing any project also resets the State seen
            // through every other instance to None.
            m_state = ProjectState.None;
        }

        #region XML Handling

        protected string AppName
        {
            // Unlike Comments and Name, reading assumes the attribute exists; GetProjectAsXml sets
            // it on every DoSave.
            get { return ProjectElement.Attributes["Application"].Value; }
            set { ProjectElement.SetAttribute("Application", value); }
        }

        public string Comments
        {
            // When the attribute is missing, a detached attribute is created only to read its
            // empty Value, so the getter returns an empty string without changing m_doc.
            get { return (ProjectElement.Attributes["Comments"] ?? m_doc.CreateAttribute("Comments")).Value; }
            set { ProjectElement.SetAttribute("Comments", value); }
        }

        public string CurrentExt
        {
            get { return null; }
        }

        protected string DefaultFileName
        {
            get
            {
                // With FileTypeName "Project" and CurrentExt null, string concatenation treats
                // null as empty and yields "New Project.".
                return "New " + FileTypeName + "." + CurrentExt;
            }
        }

        public DeploymentDatabaseList ExecutionList
        {
            get
            {
                // Rebuilding here means a caller holding an earlier reference to the list also
                // sees it refilled.
                CreateExecutionList();
                return m_executionList;
            }
        }

        public string FileName { get; set; }

        protected string FileNameOnly
        {
            get
            {
                return Path.GetFileName(FileName);
            }
        }

        public string Filter
        {
            get { return null; }
        }

        public bool IsDirty { get; set; }

        public bool IsExists { get; set; }

        public bool IsNew { get; set; }

        public string Name
        {
            get { return (ProjectElement.Attributes["Name"] ?? m_doc.CreateAttribute("Name")).Value; }
            set { ProjectElement.SetAttribute("Name", value); }
        }

        protected string ProductName
        {
            get
            {
                return SelsaRen.Common.Misc.ProductInfo.Instance.ProductName;
            }
        }

        public string ProjectExtension
        {
            get { return PROJECT_EXT; }
        }

        public string ProjectFiles
        {
            get { return PROJECT_FILE; }
        }

        public string ProjectFolder
        {
            // Reports the process working directory, not a folder taken from FileName or
            // ProjectPath.
            get { return Environment.CurrentDirectory; }
            set { }
        }

        public string ProjectName
        {
            get
            {
                if (IsNew)
                {
                    return "*";
                }
                else
                {
                    return Path.GetFileName(FileName);
                }
            }
        }

        protected string RootElementName
        {
            get
            {
                if (string.IsNullOrEmpty(m_rootElementName))
                {
                    // Built once from ProductName plus "Project" with spaces removed, then passed
                    // through XmlConvert.EncodeName so any character not allowed in an XML name is
                    // escaped; a product name "My App" gives "MyAppProject".
                    m_rootElementName = XmlConvert.EncodeName((ProductName + "Project").Replace(" ", string.Empty));
                }
                return m_rootElementName;
            }
        }

        public ScriptFileList RootList { get; set; }

        public ProjectState State
        {
            get
            {
                return m_state;
            }
            set
            {
                m_state = value;
            }
        }

        protected string Version
        {
            get { return ProjectElement.Attributes["Version"].Value; }
            set { ProjectElement.SetAttribute("Version", value); }
        }

        protected XmlElement ProjectElement
        {
            get
            {
                // The XmlDocument indexer looks only at top-level nodes, so this finds the project
                // element only when it is the document element.
                XmlElement result = m_doc[RootElementName];
                if (result != null)
                {
                    return result;
                }
                else if (m_doc.DocumentElement != null)
                {
                    m_doc.DocumentElement.AppendChild(m_doc.CreateElement(RootElementName));
                    return m_doc.DocumentElement[RootElementName];
                }
                else
                {
                    // An empty document gets the project element as its root.
                    m_doc.AppendChild(m_doc.CreateElement(RootElementName));
                    return m_doc[RootElementName];
                }
            }

        }
        #endregion

        #region Events

        /// <summary>
        /// Raised by LoadFromFile after a successful load, with the path that was loaded.
        /// </summary>
        public event FileActionEvent FileOpen;

        /// <summary>
        /// Raised by Save after writing, with the full path.
        /// </summary>
        public event FileActionEvent FileSave;

        #endregion

        #region Structs
        private struct StoredState
        {
            public string FileName;
            public bool IsDirty;
            public bool IsExists;
            public bool IsNew;
            public string xmlContent;
        }
        #endregion

        #region Common Methods
        public void Backup()
        {
            // Flags and file name are copied first, so Unbackup can restore them even when no XML
            // is kept.
            m_storedState.IsExists = this.IsExists;
            m_storedState.IsNew = this.IsNew;
            m_storedState.IsDirty = this.IsDirty;
            m_storedState.FileName = this.FileName;

            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);

            // XML is kept only for a project that exists; otherwise the snapshot holds an empty
            // string and Unbackup skips reloading.
            if (IsExists)
            {
                FillProjectDocument();
                m_doc.Save(sw);
                m_storedState.xmlContent = sw.ToString();
            }
            else
            {
                m_storedState.xmlContent = string.Empty;
            }
        }

        public void CreateExecutionList()
        {
            // Clearing first makes the list reflect only the current check marks.
            m_executionList.Databases.Clear();

            // Databases are collected in list order, then in order within each list; a database
            // checked in two lists is added twice.
            foreach (DeploymentDatabaseList deploymentList in SelectedDatabaseListSet.Lists)
            {
                foreach (DeploymentDatabase deploymentDatabase in deploymentList.Databases)
                {
                    if (deploymentDatabase.Checked)
                    {
                        m_executionList.Databases.Add(deploymentDatabase);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the file content with a root PropagateProject element that carries a Name
        /// attribute, then writes ScriptListSet before DatabaseListSet. Booleans are written by
        /// XAttribute as lowercase "true"/"false", which is the exact text LoadXml compares
        /// against. Each attribute value must be non-null, since the XAttribute constructor rejects
        /// null.
        /// </summary>
        public XDocument CreateXml(string name)
        {
            XElement projectElement = new XElement("PropagateProject",
                new XAttribute("Name", name));
            XElement databaseListSetElement = new XElement("DatabaseListSet");
            XElement scriptListSetElement = new XElement("ScriptListSet");
            foreach (DeploymentDatabaseList databaseList in SelectedDatabaseListSet)
            {
                XElement databaseListElement = new XElement("DatabaseList",
                    new XAttribute("Name", databaseList.Name));
                foreach (DeploymentDatabase database in databaseList.Databases)
                {
                    // Side effect on the live objects: StoreEncryptedPassword becomes true only
                    // when both Login and Password are non-empty, and false otherwise.
                    if (string.IsNullOrEmpty(database.Login) == false
                        && string.IsNullOrEmpty(database.Password) == false)
                    {
                        database.StoreEncryptedPassword = true;
                    }
                    else
                    {
                        database.StoreEncryptedPassword = false;
                    }
                    // Password goes through EncryptString whatever StoreEncryptedPassword says.
                    databaseListElement.Add(new XElement("Database",
                        new XAttribute("DatabaseName", database.DatabaseName),
                        new XAttribute("DisplayName", database.DisplayName),
                        new XAttribute("Checked", database.Checked),
                        new XAttribute("Login", database.Login),
                        new XAttribute("Password", EncryptString(database.Password)),
                        new XAttribute("ServerName", database.ServerName),
                        new XAttribute("StoreEncryptedPassword", database.StoreEncryptedPassword),
                        new XAttribute("TrustedConnection", database.TrustedConnection)
                        ));
                }

                databaseListSetElement.Add(databaseListElement);
            }

            foreach (ScriptFileList scriptList in ScriptListSet)
            {
                XElement scriptListElement = new XElement("ScriptList",
                    new XAttribute("Name", scriptList.FileName));
                foreach (ScriptFileListItem scriptFile in scriptList.Scripts)
                {
                    scriptListElement.Add(new XElement("Script",
                        new XAttribute("ShortFilename", scriptFile.ShortFilename),
                        new XAttribute("Filename", scriptFile.Filename),
                        new XAttribute("Checked", scriptFile.Checked)));
                }

                scriptListSetElement.Add(scriptListElement);
            }

            projectElement.Add(scriptListSetElement);
            projectElement.Add(databaseListSetElement);
            return new XDocument(
                new XDeclaration("1.0", "utf-8", null),
                    projectElement);
        }

        /// <summary>
        /// Decrypts a password saved by EncryptString; a project saved with a plain Base64 password
        /// still loads
        /// </summary>
        public string DecryptString(string encrString)
        {
            try
            {
                // Only a FormatException raised by Crypto2.Decrypt returns an empty string; a
                // sibling catch does not cover code running inside the first catch block.
                return Crypto2.Decrypt(encrString);
            }
            catch (CryptographicException)
            {
                byte[] b = Convert.FromBase64String(encrString);
                return Encoding.ASCII.GetString(b);
            }
            catch (FormatException)
            {
                return "";
            }
        }

        /// <summary>
        /// Encrypts a password as the database list files do
        /// </summary>
        public string EncryptString(string plainText)
        {
            // CreateXml calls this for every database password, empty ones included.
            return Crypto2.Encrypt(plainText);
        }

        public void FillProjectDocument()
        {
        }

        public bool LoadFromFile(string fileName)
        {
            // Returns false when the file is missing or DoLoad reports false; FileName is set and
            // FileOpen raised only on success. Load errors raised as exceptions by LoadFromXml
            // pass through to the caller.
            if (File.Exists(fileName))
            {
                if (DoLoad(fileName))
                {
                    FileName = fileName;
                    FileOpen?.Invoke(fileName);
                    return true;
                }
            }
            return false;
        }

        public bool LoadFromXml(string projectXml)
        {
            // With FileTypeName "Project", the prefix is "Can't load project. ".
            string error = string.Format("Can't load {0}. ", FileTypeName.ToLower());
            string setResult;
            // An exception from SetProjectAsXml and a non-empty error string it returns both end
            // up as an Exception carrying the same prefix.
            try
            {
                setResult = SetProjectAsXml(projectXml);
            }
            catch (Exception e)
            {
                throw new Exception(error + e.Message);
            }
            if (!string.IsNullOrEmpty(setResult))
            {
                throw new Exception(error + setResult);
            }

            FileName = FileName;
            // A successful load marks the project as existing, saved and not new.
            IsNew = false;
            IsDirty = false;
            IsExists = true;

            return true;
        }

        /// <summary>
        /// Method that loads project xml file
        /// </summary>
        public void LoadProjectFile()
        {
            using (axOpenFileDialog openFileDlg = new axOpenFileDialog())
            {
                openFileDlg.InitialDirectory = GuiOptions.Instance.LastUsedProjectFolder;
                openFileDlg.Filter = PROJECT_FILE;
                openFileDlg.DefaultExt = PROJECT_EXT;

                // Cancelling sets State to None and leaves the loaded lists untouched.
                if (openFileDlg.ShowDialog(ScriptsForm.Instance) ==
                                    DialogResult.OK)
                {
                    // LoadXml is not wrapped here, so an unreadable or malformed file throws to
                    // the caller.
                    LoadXml(openFileDlg.FileName);
                    State = ProjectState.Opened;
                    GuiOptions.Instance.LastUsedProjectFolder =
                        Path.GetDirectoryName(openFileDlg.FileName);
                    ProjectTitle = Path.GetFileNameWithoutExtension(
                        openFileDlg.FileName);
                    ProjectPath = openFileDlg.FileName;
                    // The caption is the title followed by GuiStrings.ProjectExt and
                    // GuiStrings.ProjectTitleTemplate.
                    ScriptsForm.Instance.Text = ProjectTitle + GuiStrings.ProjectExt +
                        GuiStrings.ProjectTitleTemplate;
                    // Runs after LoadXml so the newly loaded checked scripts are merged into
                    // ExecuteScripts.
                    CheckScriptListSet();
                    m_state = ProjectState.Opened;
                }
                else
                {
                    State = ProjectState.None;
                    return;
                }
            }
        }

        public void LoadRecentProject(string path)
        {
            // Every failure is reported in a message box and not rethrown. XDocument.Load fails
            // before anything is cleared, but a failure later inside LoadXml leaves the lists
            // partly refilled.
            try
            {
                LoadXml(path);
                ProjectPath = path;
                ProjectTitle = Path.GetFileNameWithoutExtension(path);
                State = ProjectState.Opened;
                ScriptsForm.Instance.Text = ProjectTitle + GuiStrings.ProjectExt +
                    GuiStrings.ProjectTitleTemplate;
                CheckScriptListSet();
            }
            catch (Exception ex)
            {
                MetroMessage.Message(null, ex.Message, MessageBoxButtons.OK,
                                     MessageBoxIcon.Exclamation);
            }
        }

        public void LoadXml(string fileName)
        {
            // The file is parsed before anything is cleared, so a parse failure keeps the previous
            // lists.
            XDocument propagateProject = XDocument.Load(fileName);
            SelectedDatabaseListSet.Clear();
            ScriptListSet.Clear();
            //Clear executescriptslist
            ScriptsForm.Instance.Project.ExecuteScripts.Clear();
            ScriptsForm.Instance.Project.ExecutionList.Clear();

            // Takes the root's first attribute, which CreateXml writes as Name; the setter writes
            // into m_doc through ProjectElement.
            Name = propagateProject.Root.FirstAttribute.Value;

            // The root must contain both ScriptListSet and DatabaseListSet elements; Element
            // returns null for a missing one, and the loop then throws.
            foreach (XElement xml in propagateProject.Root.Element("ScriptListSet").Elements())
            {
                if (xml.Name.LocalName.Equals("ScriptList"))
                {
                    ScriptFileList scriptFileList = new ScriptFileList();
                    scriptFileList.FileName = xml.Attribute("Name").Value;
                    foreach (XElement scriptEl in xml.Elements())
                    {
                        try
                        {
                            // Checked is true only for the exact text "true", so "True" loads as
                            // unchecked.
                            scriptFileList.Add(new ScriptFileListItem
                            {
                                Checked = scriptEl.Attribute("Checked").Value.Equals("true") ? true : false,
                                Filename = scriptEl.Attribute("Filename").Value,
                                Modified = false,
                                IsLoaded = false
                            });
                        }
                        catch
                        {
                        }
                    }
                    ScriptListSet.Add(scriptFileList);
                }
            }
            // The server list is cleared once and then refilled from every database in every list.
            GuiOptions.Instance.ServerList.Servers.Clear();
            foreach (XElement xml in propagateProject.Root.Element("DatabaseListSet").Elements())
            {
                if (xml.Name.LocalName.Equals("DatabaseList"))
                {
                    DeploymentDatabaseList deploymentDatabaseList = new DeploymentDatabaseList();
                    deploymentDatabaseList.Name = xml.Attribute("Name").Value;
                    foreach (XElement databaseEl in xml.Elements())
                    {
                        // Database entries have no catch, so one missing attribute aborts the
                        // whole load midway.
                        deploymentDatabaseList.Add(new DeploymentDatabase
                        {
                            DatabaseName = databaseEl.Attribute("DatabaseName").Value,
                            Checked = databaseEl.Attribute("Checked").Value.Equals("true") ? true : false,
                            Login = databaseEl.Attribute("Login").Value,
                            Password = DecryptString(databaseEl.Attribute("Password").Value),
                            ServerName = databaseEl.Attribute("ServerName").Value,
                            StoreEncryptedPassword = databaseEl.Attribute("StoreEncryptedPassword").Value.Equals("true") ? true : false,
                            TrustedConnection = databaseEl.Attribute("TrustedConnection").Value.Equals("true") ? true : false
                        });
                    }
                    SelectedDatabaseListSet.Add(deploymentDatabaseList);

                    try
                    {
                        // An AddServer failure stops this loop and skips the remaining servers of
                        // that list only.
                        foreach (DeploymentDatabase forAddDatabase in deploymentDatabaseList)
                        {
                            GuiOptions.Instance.ServerList.AddServer(forAddDatabase.DatabaseInfo);
                        }
                    }
                    catch { }
                }
            }
        }

        public static void New()
        {
            // Set before the fresh project is constructed; the constructor resets the shared field
            // to None, so a cancelled wizard leaves State at None, and only an accepted one
            // reaches Modified.
            m_state = ProjectState.New;
            string formCaption = ScriptsForm.Instance.Text;
            ScriptsForm.Instance.SaveStatusBarCaptions();
            PropagateProject oldProject = ScriptsForm.Instance.Project;
            ScriptsForm.Instance.Text = GuiStrings.UntitledProject;
            // The fresh project is installed before the wizard opens, so the wizard works on it
            // through ScriptsForm.Instance.Project.
            ScriptsForm.Instance.Project = new PropagateProject();
            using (NewProjectWizard newProjectWizard = new NewProjectWizard(false))
            {
                // Status bar captions are restored before the dialog shows, whatever its outcome.
                ScriptsForm.Instance.RestoreStatusBarCaptions();
                if (newProjectWizard.ShowDialog(ScriptsForm.Instance) != DialogResult.OK)
                {
                    // On cancel, the caption and the previous project object are put back.
                    ScriptsForm.Instance.Text = formCaption;
                    ScriptsForm.Instance.Project = oldProject;
                    return;
                }
            }

            m_state = ProjectState.Modified;
        }

        public bool ReadProjectDocument(bool firstTime)
        {
            return false;
        }

        public void Save(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            // A missing target folder is created first, so saving into a new directory does not
            // fail.
            if (!fileInfo.Directory.Exists)
            {
                fileInfo.Directory.Create();
            }
            // A relative name such as "out\\p.axpf" becomes a full path under the working
            // directory, and that full path is what FileName and FileSave receive.
            var fullPath = fileInfo.FullName;
            DoSave(fullPath);
            FileName = fullPath;
            IsNew = false;
            IsDirty = false;
            IsExists = true;
            FileSave?.Invoke(fullPath);
        }

        public void SaveAsProject()
        {
            // Unlike SerializeProjectFile, this method does not catch errors from writing the
            // file.
            using (axSaveFileDialog saveFileDlg = new axSaveFileDialog())
            {
                saveFileDlg.InitialDirectory = GuiOptions.Instance.LastUsedProjectFolder;
                saveFileDlg.Filter = PROJECT_FILE;
                saveFileDlg.DefaultExt = PROJECT_EXT;
                saveFileDlg.FileName = GuiStrings.NewProject;

                saveFileDlg.Title = GuiStrings.SaveProjectAs;

                if (saveFileDlg.ShowDialog(
                        ScriptsForm.Instance) ==
                                DialogResult.OK)
                {
                    // The root Name attribute is the chosen file name without its extension.
                    CreateXml(Path.GetFileNameWithoutExtension(saveFileDlg.FileName)).Save(saveFileDlg.FileName);
                    DoAddRecentFile(saveFileDlg.FileName);
                    GuiOptions.Instance.LastUsedProjectFolder =
                        Path.GetDirectoryName(saveFileDlg.FileName);
                    ProjectPath = saveFileDlg.FileName;
                    ProjectTitle = Path.GetFileNameWithoutExtension(
                        saveFileDlg.FileName);
                    ScriptsForm.Instance.Text = ProjectTitle + GuiStrings.ProjectExt +
                        GuiStrings.ProjectTitleTemplate;
                    ScriptsForm.Instance.Project.State = ProjectState.Opened;
                }
            }
        }

        /// <summary>
        /// Method that serializes project xml file
        /// </summary>
        public void SerializeProjectFile()
        {
            // A save dialog appears only when both title and path are empty; if either is set, the
            // else branch writes straight to ProjectPath under the name ProjectTitle.
            if (string.IsNullOrEmpty(ProjectTitle) && string.IsNullOrEmpty(ProjectPath))
            {
                using (axSaveFileDialog saveFileDlg = new axSaveFileDialog())
                {
                    saveFileDlg.InitialDirectory = GuiOptions.Instance.LastUsedProjectFolder;
                    saveFileDlg.Filter = PROJECT_FILE;
                    saveFileDlg.DefaultExt = PROJECT_EXT;
                    saveFileDlg.FileName = GuiStrings.NewProject;

                    saveFileDlg.Title = GuiStrings.SaveProjectAs;

                    if (saveFileDlg.ShowDialog(
                            ScriptsForm.Instance) ==
                                    DialogResult.OK)
                    {
                        try
                        {
                            // Write errors here are shown in a message box, and the recent list,
                            // folder, path, title and caption then stay unchanged.
                            CreateXml(Path.GetFileNameWithoutExtension(saveFileDlg.FileName)).Save(saveFileDlg.FileName);
                            DoAddRecentFile(saveFileDlg.FileName);
                            GuiOptions.Instance.LastUsedProjectFolder =
                                Path.GetDirectoryName(saveFileDlg.FileName);
                            ProjectPath = saveFileDlg.FileName;
                            ProjectTitle = Path.GetFileNameWithoutExtension(
                                saveFileDlg.FileName);
                            ScriptsForm.Instance.Text = ProjectTitle + GuiStrings.ProjectExt +
                                GuiStrings.ProjectTitleTemplate;
                            ScriptsForm.Instance.Project.State = ProjectState.Opened;
                        }
                        catch (Exception ex)
                        {
                            MetroMessage.Message(null, ex.Message, MessageBoxButtons.OK,
                                             MessageBoxIcon.Exclamation);
                            return;
                        }

                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                try
                {
                    CreateXml(ProjectTitle).Save(ProjectPath);
                    ScriptsForm.Instance.Project.State = ProjectState.Opened;
                }
                catch (Exception ex)
                {
                    MetroMessage.Message(null, ex.Message, MessageBoxButtons.OK,
                                             MessageBoxIcon.Exclamation);
                }
            }
        }

        public void Unbackup()
        {
            // The XML is reloaded only when the snapshot came from an existing project.
            if (m_storedState.IsExists)
            {
                LoadFromXml(m_storedState.xmlContent);
            }
            // Flags are restored after the reload because LoadFromXml sets IsNew, IsDirty and
            // IsExists itself.
            this.IsExists = m_storedState.IsExists;
            this.IsNew = m_storedState.IsNew;
            this.IsDirty = m_storedState.IsDirty;
            this.FileName = m_storedState.FileName;
        }
        #endregion

        #region XmlCommon Methods
        protected bool CheckProjectDTD(string projectAsXml)
        {
            // Both resolvers are null, so no external DTD or entity is fetched while validating.
            XmlTextReader reader = new XmlTextReader(new StringReader(projectAsXml));
            reader.XmlResolver = null;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.XmlResolver = null;
            settings.ValidationType = ValidationType.DTD;
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
            XmlReader validatedReader = XmlReader.Create(reader, settings);

            try
            {
                // Reading to the end drives validation. ValidationHandler throws on errors, and
                // that exception, like any malformed-XML exception, is caught below and turned
                // into false.
                while (validatedReader.Read())
                { }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected virtual bool DoLoad(string fileName)
        {
            // Reads the whole file as text; LoadFromXml throws on failure rather than returning
            // false.
            return LoadFromXml(File.ReadAllText(fileName));
        }

        protected virtual void DoSave(string fileName)
        {
            // The returned string is discarded; the call is made for its side effect of stamping
            // Version and Application on m_doc.
            GetProjectAsXml();
            // Encoding.Unicode writes UTF-16 little-endian with a byte order mark.
            File.WriteAllText(fileName, StrUtils.GetFormattedXml(m_doc), Encoding.Unicode);
        }

        protected virtual string GetProjectAsXml()
        {
            // Version and Application are refreshed on every call, so a saved file records the
            // running product.
            Version = ProductInfo.Instance.Version.ToString();
            AppName = ProductName;
            FillProjectDocument();
            return ProjectElement.OuterXml;
        }

        protected XmlElement GetXmlElement(string s)
        {
            return GetXmlElement(ProjectElement, s);
        }

        protected XmlElement GetXmlElement(XmlElement RootElement, string s)
        {
            // Find-or-create: the indexer returns the first child element with that name, and a
            // new empty one is appended only when none exists.
            XmlElement result = RootElement[s];
            if (result != null)
            {
                return result;
            }
            RootElement.AppendChild(m_doc.CreateElement(s));
            return RootElement[s];
        }

        /// <summary>
        /// Returns an empty string on success or a message otherwise. The DTD check runs first, so
        /// m_doc is not touched when the structure is rejected.
        /// </summary>
        protected virtual string SetProjectAsXml(string value)
        {
            if (!CheckProjectDTD(value))
            {
                return "Wrong project structure.";
            }
            // Replaces the whole content of m_doc.
            m_doc.LoadXml(value);
            try
            {
                return ReadProjectDocument(true) ? string.Empty : "Error while reading configuration from the project.";
            }
            catch (Exception e)
            {
                // After a reading failure m_doc is emptied, so ProjectElement later rebuilds a
                // bare root element.
                m_doc.RemoveAll();
                return e.Message;
            }
        }

        protected void ValidationHandler(object sender, ValidationEventArgs args)
        {
            // Only errors throw; warnings pass without effect.
            if (args.Severity == XmlSeverityType.Error)
            {
                throw new Exception("Invalid project format");
            }
        }
        #endregion

        #region Private methods

        private void CheckScriptListSet()
        {
            foreach (ScriptFileList scriptFileList in ScriptListSet)
            {
                foreach (ScriptFileListItem scriptFile in scriptFileList)
                {
                    // Only checked scripts whose file name is not already present are added, so a
                    // repeated call adds no duplicates and never removes unchecked ones.
                    if (scriptFile.Checked && !ExecuteScripts.IsScriptListExists(scriptFile.Filename))
                    {
                        ExecuteScripts.Add(scriptFile);
                    }
                }
            }
            // Refreshes the status bar after merging so the counts it shows match ExecuteScripts.
            ScriptsForm.Instance.StatusBarInfo();
        }

        private void DoAddRecentFile(string fileName)
        {
            // An empty list needs no duplicate search.
            if (GuiOptions.Instance.RecentProjects.Count.Equals(0))
            {
                GuiOptions.Instance.RecentProjects.Add(fileName);
                return;
            }
            foreach (RecentFile recentFile in GuiOptions.Instance.RecentProjects)
            {
                // string.Equals is ordinal and case-sensitive, so "C:\\A.axpf" and "c:\\a.axpf"
                // are kept as two entries.
                if (recentFile.FilePath.Equals(fileName))
                {
                    return;
                }
            }
            GuiOptions.Instance.RecentProjects.Add(fileName);
        }
        #endregion

        /// <summary>
        /// Receives the path that was opened or saved.
        /// </summary>
        public delegate void FileActionEvent(string filename);
    }
}
