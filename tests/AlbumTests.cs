/*
 * Checks the album plug-in in the built site. Starting from bin/ must find it with its metadata
 * and two menus, and its page must list the news and album plug-ins with the assembly each came
 * from. Both of its views must exist in the site.
 */
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;
using RalteVex.Plugin.Album.Controllers;
using RalteVex.Plugin.Album.Models;
using RalteVex.Plugin.Framework;
using Xunit;

namespace RalteVex.Plugin.Tests
{
    public class AlbumTests
    {
        [Fact]
        public void StartFindsAlbumPluginAndRegistersBothMenus()
        {
            BaseMvcPluginApplication app = SiteTests.StartSite();

            Assert.Contains(app.Plugins, p => p.Metadata.Id == "AlbumPlugin" && p.Metadata.Name == "Demo App Site Album");
            PluginMenu album = Assert.Single(app.Menus, m => m.MenuText == "相册");
            PluginMenu manage = Assert.Single(app.Menus, m => m.MenuText == "相册管理");
            // The manage entry uses type 2, a plain int, because MenuType defines only SiteLevel
            // (1).
            Assert.Equal(("/Album", 1, 1), (album.MenuUrl, album.MenuType, album.MenuOrder));
            Assert.Equal(("/ManageAlbum", 2, 1), (manage.MenuUrl, manage.MenuType, manage.MenuOrder));
        }

        [Fact]
        public void AlbumPageListsBothPluginsWithTheirAssemblies()
        {
            SiteTests.StartSite();

            var model = (List<AppPluginModels>)((ViewResult)new AlbumController().Index()).Model;

            Assert.Equal("RalteVex.Plugin.dll", Assert.Single(model, p => p.Id == "NewsPlugin").AssemblyInfo.Name);
            Assert.Equal("RalteVex.Plugin.Album.dll", Assert.Single(model, p => p.Id == "AlbumPlugin").AssemblyInfo.Name);
        }

        [Fact]
        public void ManagePageRendersItsViewFromTheSite()
        {
            Assert.True(File.Exists(SiteTests.Site + "Views/Album/Index.cshtml"));
            Assert.True(File.Exists(SiteTests.Site + "Views/ManageAlbum/Index.cshtml"));

            // An empty ViewName lets MVC pick the view by action name, which is the ManageAlbum
            // Index.cshtml checked above.
            Assert.Equal("", ((ViewResult)new ManageAlbumController().Index()).ViewName);
        }
    }
}
