/*
 * Builds the model list for the plugin overview page from every plugin the shared application
 * instance holds. Each plugin becomes a model, is attached as a child of an earlier-listed parent
 * whose id matches, and gets assembly details. Assembly details are built once per code base and
 * shared by all plugins from that assembly. The full flat list, children included, is passed to
 * the default view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web.Mvc;
using RalteVex.Plugin.Framework;
using RalteVex.Plugin.News.Models;


namespace RalteVex.Plugin.News.Controllers
{
    public class NewsController : Controller
    {
        public ActionResult Index()
        {
            List<AppPluginModels> plugins = new List<AppPluginModels>();
            Dictionary<string, AppAssembly> assemblies = new Dictionary<string, AppAssembly>();
            BaseMvcPluginApplication application = BaseMvcPluginApplication.Instance;
            foreach (var p in application.Plugins)
            {
                AppPluginModels model;
                var metadata = p.Metadata;
                // The model is added before the parent lookup, so the search also covers the model
                // itself.
                plugins.Add(model = new AppPluginModels()
                {
                    Id = metadata.Id,
                    Name = metadata.Name,
                    ParentId = metadata.ParentId,
                    Description = metadata.Description,
                    Plugin = p.Value
                });
                // The parent search sees only plugins already added, so a parent enumerated after
                // its child is not found and the child stays unlinked.
                if (!string.IsNullOrWhiteSpace(model.ParentId))
                {
                    AppPluginModels parent = findPlugin(plugins, model.ParentId);
                    if (parent != null)
                    {
                        parent.Children.Add(model);
                    }
                }
                // Plugins without a value get no assembly info, and their AssemblyInfo stays null.
                if (p.Value != null)
                {
                    AppAssembly info = null;
                    Assembly pluginAssembly = p.Value.GetType().Assembly;
                    string assemblyCodeBase = pluginAssembly.CodeBase;
                    // Keying by code base means two plugins from one DLL share a single
                    // AppAssembly object.
                    if (!assemblies.ContainsKey(assemblyCodeBase))
                    {
                        // If reading the file's last write time throws, the current time is kept
                        // as the date.
                        DateTime assemblyBuildDate = DateTime.Now;
                        try
                        {
                            FileInfo fileInfo = new FileInfo(pluginAssembly.Location);
                            assemblyBuildDate = fileInfo.LastWriteTime;
                        }
                        catch (Exception)
                        {
                        }
                        // The date is stored as text using the current culture's default format.
                        assemblies[assemblyCodeBase]= info = new AppAssembly()
                        {
                            Name = pluginAssembly.ManifestModule.Name,
                            CodeBase = pluginAssembly.CodeBase,
                            Version = pluginAssembly.GetName().Version.ToString(),
                            Date = assemblyBuildDate.ToString()
                        };
                    }
                    else info = assemblies[assemblyCodeBase];
                    model.AssemblyInfo = info;
                }
            }
            return View(plugins);
        }
        /// <summary>
        /// Linear search that returns the first model whose Id equals the given id ignoring case,
        /// or null when none matches.
        /// </summary>
        protected virtual AppPluginModels findPlugin(List<AppPluginModels> plugins, string id)
        {
            foreach (AppPluginModels pluginModels in plugins)
            {
                if (string.Compare(pluginModels.Id, id, true) == 0)
                    return pluginModels;
            }
            return null;
        }
    }
}
