/*
 * Registers the album plugin for export to the host's plugin framework and, during extension
 * setup, defines two menu entries: a site-level link to the album and a link to album management.
 * Base setup runs first, then each menu is built and passed to DefineMenuItem.
 */
using System.ComponentModel.Composition;
using System.Web;


using RalteVex.Plugin.Framework;

namespace RalteVex.Plugin.Album
{
    [Export(typeof(IMvcPlugin))]
    [MvcPluginMetadata("AlbumPlugin", null, "Demo App Site Album", "")]
    class AlbumPlugin : AppPlugin
    {
        public AlbumPlugin() : base(true) { }


        public override void SetupExtensions(IMvcPluginApplication app)
        {
            base.SetupExtensions(app);
            PluginMenu albumMenu = new PluginMenu();
            albumMenu.MenuText = "相册";
            albumMenu.MenuUrl = "/Album";
            albumMenu.MenuType = MenuType.SiteLevel;
            albumMenu.MenuOrder = 1;
            DefineMenuItem(albumMenu);

            PluginMenu manageMenu = new PluginMenu();
            manageMenu.MenuText = "相册管理";
            manageMenu.MenuUrl = "/ManageAlbum";
            // MenuType is given as a raw number here, while the album menu uses the
            // MenuType.SiteLevel member.
            manageMenu.MenuType = 2;
            manageMenu.MenuOrder = 1;
            DefineMenuItem(manageMenu);
        }
    }
}
