// Stands in for the maker's resources ribbon tab (SelsaRen.Common.UI.Classes.ResourcesTab): a ribbon page with
// help page, product page, About and Activate buttons.
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.UI.Classes
{
    public class ResourcesTab
    {
        private readonly RibbonControl m_ribbon;
        private readonly Form m_owner;
        private readonly string m_helpUrl;
        private readonly string m_productUrl;

        public ResourcesTab(RibbonControl ribbon, Form owner, string helpUrl, string productUrl)
        {
            m_ribbon = ribbon;
            m_owner = owner;
            m_helpUrl = helpUrl;
            m_productUrl = productUrl;
        }

        /// <summary>
        /// The About button was clicked.
        /// </summary>
        public event Action AboutClicked;

        /// <summary>
        /// The Activate button was clicked.
        /// </summary>
        public event Action ActivateClicked;

        /// <summary>
        /// Adds the Resources page to the ribbon.
        /// </summary>
        /// <param name="hideActivation">The program always shows the Activate button (false).</param>
        public void GenerateResourcesTab(bool hideActivation)
        {
            RibbonPageGroup helpGroup = new RibbonPageGroup { Text = "Help" };
            helpGroup.ItemLinks.Add(NewButton("bbResourcesHelp", "Help", () => OpenUrl(m_helpUrl)));
            helpGroup.ItemLinks.Add(NewButton("bbResourcesProduct", "Product page", () => OpenUrl(m_productUrl)));

            RibbonPageGroup licenceGroup = new RibbonPageGroup { Text = "Licence" };
            licenceGroup.ItemLinks.Add(NewButton("bbResourcesAbout", "About", () => AboutClicked?.Invoke()));
            licenceGroup.ItemLinks.Add(NewButton("bbResourcesActivate", "Activate", () => ActivateClicked?.Invoke()));

            RibbonPage page = new RibbonPage { Text = "Resources" };
            page.Groups.AddRange(new RibbonPageGroup[] { helpGroup, licenceGroup });
            m_ribbon.Pages.AddRange(new RibbonPage[] { page });
        }

        private BarButtonItem NewButton(string name, string caption, Action click)
        {
            BarButtonItem item = new BarButtonItem { Name = name, Caption = caption };
            item.ItemClick += (s, e) => click();
            m_ribbon.Items.AddRange(new BarItem[] { item });
            return item;
        }

        /// <summary>
        /// Opens the page in the default browser; a failure is shown, not thrown.
        /// </summary>
        private void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                MetroMessage.Warning(m_owner, ex.Message, MessageBoxButtons.OK);
            }
        }
    }
}
