using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;

namespace RalteVex.Plugin.Framework
{
    /// <summary>
    /// The site's plug-in host: composes the exported plug-ins, sets each up and holds the menus
    /// that they define. The last one created is <see cref="Instance"/>.
    /// </summary>
    public class BaseMvcPluginApplication : IMvcPluginApplication
    {
        public static BaseMvcPluginApplication Instance { get; private set; }

        [ImportMany]
        public Lazy<IMvcPlugin, IMvcPluginMetadata>[] Plugins { get; private set; }

        public List<PluginMenu> Menus { get; private set; }

        public BaseMvcPluginApplication(ComposablePartCatalog catalog)
        {
            Menus = new List<PluginMenu>();
            new CompositionContainer(catalog).ComposeParts(this);
            foreach (var p in Plugins)
            {
                AppPlugin plugin = p.Value as AppPlugin;
                if (plugin == null || plugin.NeedsSetup)
                    p.Value.SetupExtensions(this);
            }
            Instance = this;
        }

        public void DefineMenuItem(PluginMenu menu)
        {
            Menus.Add(menu);
        }
    }
}
