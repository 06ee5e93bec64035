/*
 * Plain data holders that AlbumController fills and hands to its view. AppAssembly carries display
 * strings for a plugin's assembly. AppPluginModels describes one plugin with its parent id,
 * children, assembly details and live instance. Properties wrap backing fields with no validation.
 */
using System;
using System.Collections.Generic;
using RalteVex.Plugin.Framework;

namespace RalteVex.Plugin.Album.Models
{
    public class AppAssembly
    {
        private string name;
        private string version;
        private string date;
        private string codebase;

        public string Name { get => name; set => name = value; }
        public string Version { get => version; set => version = value; }
        /// <summary>
        /// Holds a preformatted string; the controller sets it with DateTime.ToString, so its
        /// format follows the culture at that moment.
        /// </summary>
        public string Date { get => date; set => date = value; }
        public string CodeBase { get => codebase; set => codebase = value; }
    }

    public class AppPluginModels
    {
        private string id;
        private string parentId;
        private string name;
        private string description;
        private List<AppPluginModels> children;
        private AppAssembly assemblyInfo;
        private IMvcPlugin plugin;

        public AppPluginModels()
        {
            // Starts with an empty list so callers can add children without a null check; the
            // public setter can still replace it.
            Children = new List<AppPluginModels>();
        }

        public string Id { get => id; set => id = value; }
        public string ParentId { get => parentId; set => parentId = value; }
        public string Name { get => name; set => name = value; }
        public string Description { get => description; set => description = value; }
        public List<AppPluginModels> Children { get => children; set => children = value; }
        public AppAssembly AssemblyInfo { get => assemblyInfo; set => assemblyInfo = value; }
        public IMvcPlugin Plugin { get => plugin; set => plugin = value; }


    }

}
