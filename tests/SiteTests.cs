/*
 * Starts the plug-in application either from the built site's bin/ or from a fixed set of test
 * plug-ins. It then checks the resulting metadata, menus and news page model. Each test makes a
 * new BaseMvcPluginApplication, which becomes the static Instance, and calls the controllers right
 * after it. The plug-in classes after the tests feed the TypeCatalog cases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Web.Mvc;
using RalteVex.Plugin.Framework;
using RalteVex.Plugin.News.Controllers;
using RalteVex.Plugin.News.Models;
using Xunit;

// The application is one static instance, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalteVex.Plugin.Tests
{
    public class SiteTests
    {
        /// <summary>
        /// Four folders up from the test output directory, then into the site project; the trailing
        /// slash lets callers append "bin" or a view path directly.
        /// </summary>
        public static readonly string Site =
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../RalteVex.Plugin/"));

        /// <summary>Creates the application as the site's Application_Start does, from the site's bin/.</summary>
        public static BaseMvcPluginApplication StartSite()
        {
            return new BaseMvcPluginApplication(new DirectoryCatalog(Site + "bin"));
        }

        [Fact]
        public void StartFindsNewsPluginAndRegistersItsMenu()
        {
            BaseMvcPluginApplication app = StartSite();

            // The constructor sets Instance last, so the newest application is the one returned.
            Assert.Same(app, BaseMvcPluginApplication.Instance);
            Assert.Contains(app.Plugins, p => p.Metadata.Id == "NewsPlugin" && p.Metadata.ParentId == null
                && p.Metadata.Name == "Demo App Site News" && p.Metadata.Description == "");
            PluginMenu news = Assert.Single(app.Menus, m => m.MenuText == "News");
            Assert.Equal(("/News", MenuType.SiteLevel, 0), (news.MenuUrl, news.MenuType, news.MenuOrder));
        }

        [Fact]
        public void NewsPageListsPluginWithItsAssembly()
        {
            StartSite();

            var model = (List<AppPluginModels>)((ViewResult)new NewsController().Index()).Model;

            AppPluginModels news = Assert.Single(model, p => p.Id == "NewsPlugin");
            Assert.Equal("RalteVex.Plugin.dll", news.AssemblyInfo.Name);
            // Both sit in RalteVex.Plugin.dll per the line above, so the listed version must match
            // the controller's own assembly.
            Assert.Equal(typeof(NewsController).Assembly.GetName().Version.ToString(), news.AssemblyInfo.Version);
        }

        [Fact]
        public void NewsPageLinksChildrenToEarlierParentsAndSharesAssemblies()
        {
            new BaseMvcPluginApplication(new TypeCatalog(typeof(OrphanPlugin), typeof(ParentPlugin), typeof(ChildPlugin)));

            var model = (List<AppPluginModels>)((ViewResult)new NewsController().Index()).Model;

            // Model order follows the catalog order, and Orphan stays listed even though its
            // parent comes after it.
            Assert.Equal(new[] { "Orphan", "Parent", "Child" }, model.ConvertAll(p => p.Id));
            // Child's ParentId "pARENT" differs from "Parent" only in case, yet it is expected as
            // Parent's one child. Orphan, which is named before its parent, is not attached.
            Assert.Same(model[2], Assert.Single(model[1].Children));
            // Both types come from this test assembly, so they are expected to share one
            // AssemblyInfo object.
            Assert.Same(model[0].AssemblyInfo, model[1].AssemblyInfo);
        }

        [Fact]
        public void PluginMadeWithFalseIsNotSetUp()
        {
            BaseMvcPluginApplication app = new BaseMvcPluginApplication(new TypeCatalog(typeof(OffPlugin)));

            // The plug-in is still imported. NeedsSetup false only makes the constructor skip
            // SetupExtensions, so no menu is defined.
            Assert.Single(app.Plugins);
            Assert.Empty(app.Menus);
        }
    }

    [Export(typeof(IMvcPlugin)), MvcPluginMetadata("Orphan", "Parent", "Listed before its parent", "")]
    public class OrphanPlugin : AppPlugin
    {
        public OrphanPlugin() : base(true) { }
    }

    [Export(typeof(IMvcPlugin)), MvcPluginMetadata("Parent", null, "Parent", "")]
    public class ParentPlugin : AppPlugin
    {
        public ParentPlugin() : base(true) { }
    }

    [Export(typeof(IMvcPlugin)), MvcPluginMetadata("Child", "pARENT", "Listed after its parent", "")]
    public class ChildPlugin : AppPlugin
    {
        public ChildPlugin() : base(true) { }
    }

    [Export(typeof(IMvcPlugin)), MvcPluginMetadata("Off", null, "Made with false", "")]
    public class OffPlugin : AppPlugin
    {
        public OffPlugin() : base(false) { }

        public override void SetupExtensions(IMvcPluginApplication app)
        {
            // This call must come first: it stores the application that DefineMenuItem uses, which
            // would otherwise be null.
            base.SetupExtensions(app);
            DefineMenuItem(new PluginMenu { MenuText = "Off" });
        }
    }
}
