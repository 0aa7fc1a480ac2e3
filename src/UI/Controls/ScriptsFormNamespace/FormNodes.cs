namespace SelsaRen.Propagate.UI.Controls.ScriptsFormNamespace
{
    /// <summary>
    /// Node kinds of the database list tree; each value is the tree depth of that kind.
    /// </summary>
    public enum FormNodes
    {
        DatabaseList = 0,
        Server = 1,
        Database = 2
    }
}
