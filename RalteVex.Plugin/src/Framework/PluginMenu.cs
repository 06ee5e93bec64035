namespace RalteVex.Plugin.Framework
{
    /// <summary>
    /// The levels a menu entry may have; plug-ins may also give plain ints.
    /// </summary>
    public static class MenuType
    {
        public const int SiteLevel = 1;
    }

    /// <summary>
    /// A menu entry that a plug-in defines; menus are shown ordered by MenuType, then MenuOrder.
    /// </summary>
    public class PluginMenu
    {
        public string MenuText { get; set; }
        public string MenuUrl { get; set; }
        public int MenuType { get; set; }
        public int MenuOrder { get; set; }
    }
}
