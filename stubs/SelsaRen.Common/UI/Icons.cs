// Stands in for the maker's icon library (SelsaRen.Common.UI: Icons, Overlays, OverlayDock, OverlaySize,
// BackColorType, IconsExtensions). The art is missing: every icon is a blank placeholder bitmap of the
// size the method stands for (overlays draw nothing).
using System.Drawing;

namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Icons of the icon library (every value the program uses).
    /// </summary>
    public enum Icons
    {
        AddDatabaseList,
        Add_Object,
        ApproveStateNone,
        ArrowCursor,
        ButtonCheckedState,
        ButtonOK,
        ButtonStop,
        Check,
        CheckAll,
        CheckBox,
        CheckBoxes,
        Check_column,
        Checked,
        Collapse,
        CollapseAll,
        Collapse_all,
        CompareBack,
        CompareBackLeft,
        Copy,
        Database,
        DatabaseList,
        DocumentOpen,
        Execute,
        Expand,
        ExpandAll,
        Help,
        HowTo,
        LanlaZo,
        LanlaZoAddScript,
        List,
        ModuleAdminApex_32x32,
        ModuleBanner_32x32,
        ModuleDatabaseMeta_16x16,
        ModuleDatabaseMeta_32x32,
        ModuleDatabaseMeta_Create_List_32x32,
        ModuleGERM_WHITE_drip_16x16,
        ModuleGERM_WHITE_drip_32x32,
        ModulePropagateCreateProject_32x32,
        ModulePropagateListCreate_32x32,
        ModulePropagateListSave_32x32,
        ModulePropagateProjectCreate_32x32,
        ModulePropagateProjectSave_16x16,
        ModulePropagateProjectSave_32x32,
        ModulePropagateRun_32x32,
        ModuleScript_Add_32x32,
        ModuleScript_Combine_32x32,
        ModuleScript_Create_List_32x32,
        ModuleScript_Full_View_32x32,
        ModuleScript_MultipleScripts_16x16,
        New,
        Open,
        OpenType,
        Open_MSSQL,
        Open_Script,
        ParseQuery_32x32,
        Reload,
        RemoveAll,
        SQLSquarePlus,
        SQL_Script,
        Save,
        Script,
        ScriptList,
        ScriptListArrows,
        SelectAll,
        SelsaRenRefactorScriptFolder,
        Server,
        ServerCheck_32x32,
        ServerHP_16x16,
        Uncheck,
        UncheckBox,
        UncheckBoxesEmpty,
        Uncheck_column,
        UpdateDatabase,
        X
    }

    /// <summary>
    /// Small pictures drawn over a corner of an icon.
    /// </summary>
    public enum Overlays
    {
        ActionAddNew,
        ActionInsert,
        Add,
        AddDocument,
        AppendToStack,
        ArrowDown,
        ArrowUp,
        Configure_41,
        Create,
        Delete,
        Delete_25,
        Delete_37,
        Delete_38,
        Down,
        Edit,
        Folder,
        Font_TT,
        ImportFromFile,
        MoveDown_15,
        MoveUp_57,
        New,
        Open,
        OpenDocument,
        OpenFolder,
        Pencil2,
        Plus,
        PlusIn7,
        Remove,
        Save,
        SaveToFile,
        Script,
        Script_32,
        SetHouseAlt,
        SetIndicatorReady,
        Up,
        symbolArrowDown,
        symbolDown,
        symbolFlag90,
        symbolForwardClassic,
        symbolLeft,
        symbolPlus,
        symbolRight,
        symbolStar,
        symbolUp
    }

    /// <summary>
    /// Where an overlay is drawn.
    /// </summary>
    public enum OverlayDock
    {
        BottomLeft,
        BottomRight,
        Center,
        MiddleLeft,
        SouthEast,
        TopLeft,
        TopRight
    }

    /// <summary>
    /// Size of an overlay.
    /// </summary>
    public enum OverlaySize
    {
        Normal,
        small
    }

    /// <summary>
    /// Background of an icon.
    /// </summary>
    public enum BackColorType
    {
        AdaptToTextBackgroundColor
    }

    /// <summary>
    /// Icon bitmaps: Small, Button and RibbonSmall are 16 x 16; Large, Ribbon and RibbonMenu are 32 x 32.
    /// </summary>
    public static class IconsExtensions
    {
        private const int SMALL = 16;
        private const int LARGE = 32;

        public static Bitmap Small(this Icons icon)
        {
            return new Bitmap(SMALL, SMALL);
        }

        public static Bitmap Small(this Icons icon, Overlays overlay)
        {
            return new Bitmap(SMALL, SMALL);
        }

        public static Bitmap Small(this Icons icon, Overlays overlay, OverlayDock dock)
        {
            return new Bitmap(SMALL, SMALL);
        }

        public static Bitmap Small(this Icons icon, Overlays overlay, OverlayDock dock, OverlaySize size, BackColorType backColor)
        {
            return new Bitmap(SMALL, SMALL);
        }

        public static Bitmap Small(this Icons icon, BackColorType backColor)
        {
            return new Bitmap(SMALL, SMALL);
        }

        public static Bitmap Large(this Icons icon)
        {
            return new Bitmap(LARGE, LARGE);
        }

        public static Bitmap Large(this Icons icon, Overlays overlay, OverlayDock dock)
        {
            return new Bitmap(LARGE, LARGE);
        }

        public static Bitmap Large(this Icons icon, Overlays overlay, OverlayDock dock, OverlaySize size)
        {
            return new Bitmap(LARGE, LARGE);
        }

        public static Bitmap Button(this Icons icon)
        {
            return new Bitmap(SMALL, SMALL);
        }

        public static Bitmap Ribbon(this Icons icon)
        {
            return new Bitmap(LARGE, LARGE);
        }

        public static Bitmap RibbonMenu(this Icons icon)
        {
            return new Bitmap(LARGE, LARGE);
        }

        public static Bitmap RibbonSmall(this Icons icon)
        {
            return new Bitmap(SMALL, SMALL);
        }
    }
}
