namespace RalteVex.Plugin.Framework
{
    /// <summary>
    /// Base of the plug-ins: keeps the application it is set up with and hands menus to it.
    /// </summary>
    public abstract class AppPlugin : IMvcPlugin
    {
        protected AppPlugin(bool needsSetup)
        {
            NeedsSetup = needsSetup;
        }

        /// <summary>
        /// Only a plug-in made with true gets SetupExtensions called by the application.
        /// </summary>
        public bool NeedsSetup { get; private set; }

        protected IMvcPluginApplication Application { get; private set; }

        public virtual void SetupExtensions(IMvcPluginApplication app)
        {
            Application = app;
        }

        protected void DefineMenuItem(PluginMenu menu)
        {
            Application.DefineMenuItem(menu);
        }
    }
}
