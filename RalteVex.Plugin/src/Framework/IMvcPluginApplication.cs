namespace RalteVex.Plugin.Framework
{
    /// <summary>
    /// What a plug-in is set up with; it takes the menu entries that the plug-in defines.
    /// </summary>
    public interface IMvcPluginApplication
    {
        void DefineMenuItem(PluginMenu menu);
    }
}
