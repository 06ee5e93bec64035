using System.ComponentModel.Composition;
using System.Web;


using RalteVex.Plugin.Framework;

namespace RalteVex.Plugin.Album
{
    /// <summary>
    /// Exported through MEF as IMvcPlugin so the host discovers it; the null ParentId makes it a
    /// top-level entry.
    /// </summary>
    [Export(typeof(IMvcPlugin))]
    [MvcPluginMetadata("AlbumPlugin", null, "Demo App Site Album", "")]
    class AlbumPlugin : AppPlugin
    {
        public AlbumPlugin() : base(true) { }


        public override void SetupExtensions(IMvcPluginApplication app)
        {
            base.SetupExtensions(app);
            PluginMenu backmenu = new PluginMenu();
            // The two entries differ only in MenuType (1 and 2) and point to the two controllers
            // in this add-on.
            backmenu.MenuText = "相册";
            backmenu.MenuUrl = "/Album";
            backmenu.MenuType = 1;
            backmenu.MenuOrder = 1;
            DefineMenuItem(backmenu);

            PluginMenu menu = new PluginMenu();
            menu.MenuText = "相册管理";
            menu.MenuUrl = "/ManageAlbum";
            menu.MenuType = 2;
            menu.MenuOrder = 1;
            DefineMenuItem(menu);
        }
    }
}
