using System.ComponentModel.Composition.Hosting;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using RalteVex.Plugin.Framework;

namespace RalteVex.Plugin
{
    /// <summary>
    /// The site's start: sets up the plug-ins found in bin/ and maps the default route.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            new BaseMvcPluginApplication(new DirectoryCatalog(HttpRuntime.BinDirectory));
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "News", action = "Index", id = UrlParameter.Optional });
        }
    }
}
