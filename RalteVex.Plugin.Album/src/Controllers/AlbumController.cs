/*
 * Builds a model for every plugin the host application has loaded, links it to its parent,
 * attaches details of its containing assembly, and renders the flat list with the default view.
 * Plugins are read in the order BaseMvcPluginApplication.Instance.Plugins yields them. The parent
 * lookup searches only models already added, so a parent must come earlier than its children to be
 * linked. Assembly details are cached per code base, so plugins from one assembly share a single
 * AppAssembly object.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using RalteVex.Plugin.Framework;
using RalteVex.Plugin.Album.Models;

namespace RalteVex.Plugin.Album.Controllers
{
    public class AlbumController : Controller
    {
        public ActionResult Index()
        {
            List<AppPluginModels> pluginmodels = new List<AppPluginModels>();
            Dictionary<string, AppAssembly> appAssemblies = new Dictionary<string, AppAssembly>();
            var application = BaseMvcPluginApplication.Instance;
            foreach (var pdata in application.Plugins)
            {
                var pmodel = new AppPluginModels { Id = pdata.Metadata.Id, Name = pdata.Metadata.Name, ParentId = pdata.Metadata.ParentId, Description = pdata.Metadata.Description, Plugin = pdata.Value };
                pluginmodels.Add(pmodel);
                // Each model stays in the top-level list, so a linked child appears both there and
                // under its parent.
                if (!string.IsNullOrWhiteSpace(pmodel.ParentId))
                {
                    var parentp = findPlugin(pluginmodels, pmodel.ParentId);
                    if (parentp != null)
                    {
                        parentp.Children.Add(pmodel);
                    }
                }

                if (pdata.Value != null)
                {
                    AppAssembly appasb = null;
                    var assembly = pdata.Value.GetType().Assembly;
                    // CodeBase is the cache key, compared case-sensitively by the default
                    // dictionary comparer.
                    String key = assembly.CodeBase;
                    if (!appAssemblies.ContainsKey(key))
                    {
                        // Falls back to the current time when the file cannot be inspected. For
                        // example, an assembly loaded from memory has an empty Location, and new
                        // FileInfo("") throws; the empty catch swallows that.
                        DateTime date = DateTime.Now;
                        try
                        {
                            FileInfo info = new FileInfo(assembly.Location);
                            date = info.LastWriteTime;
                        }
                        catch { }

                        appAssemblies[key] = appasb = new AppAssembly
                         {
                             Name = assembly.ManifestModule.Name,
                             CodeBase = assembly.CodeBase,
                             Version = assembly.GetName().Version.ToString(),
                             Date = date.ToString()
                         };
                    }
                    else
                        appasb = appAssemblies[key];
                    pmodel.AssemblyInfo = appasb;
                }
            }
            return View(pluginmodels);
        }

        /// <summary>
        /// Linear scan that returns the first model whose Id matches, ignoring case, or null if
        /// none does. With duplicate ids, the earliest added wins.
        /// </summary>
        protected virtual AppPluginModels findPlugin(List<AppPluginModels> plugins, string id)
        {
            foreach (var item in plugins)
            {
                if (string.Compare(item.Id, id, true) == 0) return item;
            }
            return null;
        }

    }
}
