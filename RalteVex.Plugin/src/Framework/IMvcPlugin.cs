namespace RalteVex.Plugin.Framework
{
    /// <summary>
    /// A plug-in exported through MEF; the application sets it up once at start.
    /// </summary>
    public interface IMvcPlugin
    {
        void SetupExtensions(IMvcPluginApplication app);
    }
}
