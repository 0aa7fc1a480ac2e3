using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Tree and file helpers shared by the script and database panels
    /// </summary>
    internal static class Helper
    {
        /// <summary>
        /// Called after the tree's nodes change. The tree keeps its own scroll bar in step with its
        /// rows, so there is nothing left to adjust here.
        /// </summary>
        internal static void SetScrollBar(TreeList tree)
        {
        }

        /// <summary>
        /// Writes the XML text of a list to the file; errors go to the caller.
        /// </summary>
        internal static void SaveXmlDocument(string xml, string path)
        {
            File.WriteAllText(path, xml);
        }

        /// <summary>
        /// Writes the XML text of a list to the file chosen for Save As; errors go to the caller.
        /// </summary>
        internal static void SaveAsXmlDocument(string xml, string path)
        {
            SaveXmlDocument(xml, path);
        }

        /// <summary>
        /// On a right click, selects and focuses the node under the mouse (unless it is already
        /// selected), so the context menu chosen afterwards works on that node.
        /// </summary>
        internal static void SelectNodeOnRightClick(TreeList tree, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || !tree.CalcHitInfo(e.Location).InRow)
            {
                return;
            }

            TreeListNode node = tree.GetNodeAt(e.X, e.Y);
            if (!node.Selected)
            {
                tree.Selection.Clear();
                tree.SelectNode(node);
                tree.SetFocusedNode(node);
            }
        }
    }
}
