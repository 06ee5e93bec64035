/*
 * Declares a plugin exported for composition with metadata id NewsPlugin and no parent, and adds a
 * site-level News menu entry pointing to /News during extension setup.
 */
using System.ComponentModel.Composition;
using RalteVex.Plugin.Framework;

namespace RalteVex.Plugin.Admin
{
    [MvcPluginMetadata("NewsPlugin", null, "Demo App Site News", "")]
    [Export(typeof(IMvcPlugin))]
    class NewsPlugin : AppPlugin
    {
        public NewsPlugin()
            : base(true)
        {
        }
        public override void SetupExtensions(IMvcPluginApplication app)
        {
            // Base setup runs before the menu is defined.
            base.SetupExtensions(app);

            PluginMenu menu = new PluginMenu();
            menu.MenuText = "News";
            menu.MenuUrl = "/News";
            menu.MenuType = MenuType.SiteLevel;
            menu.MenuOrder = 0;
            base.DefineMenuItem(menu);
        }
    }
}
