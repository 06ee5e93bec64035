/*
 * Describes one plugin for display: its id, optional parent id, name, description, the plugin
 * instance, details of the assembly it came from, and child models. Each property simply stores
 * and returns its backing field. Children form a tree built by matching a child's ParentId against
 * another model's Id.
 */
using System.Collections.Generic;
using RalteVex.Plugin.Framework;


namespace RalteVex.Plugin.News.Models
{
    public class AppPluginModels
    {
        private string idField;

        private string parentIdField;

        private string nameField;
         

        /// <summary>
        /// The constructor creates an empty list, but the setter accepts any value, including null.
        /// </summary>
        private List<AppPluginModels> childrenField;

        /// <summary>
        /// Several models can reference the same instance when their plugins share an assembly.
        /// </summary>
        private AppAssembly assemblyInfoField;
        /// <summary>
        /// May be null when the plugin entry has no value.
        /// </summary>
        private IMvcPlugin pluginField;

        /// <summary>
        /// Children starts empty so callers can add to it without a null check.
        /// </summary>
        public AppPluginModels()
        {
            this.Children = new List<AppPluginModels>();
        }
         
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
         
        /// <summary>
        /// The controller matches this value against other models' Id ignoring case; empty or
        /// whitespace means no parent is looked up.
        /// </summary>
        public string ParentId
        {
            get
            {
                return this.parentIdField;
            }
            set
            {
                this.parentIdField = value;
            }
        }

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        private string descriptionField;
        public string Description
        {
            get
            {
                return descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
         
        public List<AppPluginModels> Children
        {
            get
            {
                return this.childrenField;
            }
            set
            {
                this.childrenField = value;
            }
        }
         
        public AppAssembly AssemblyInfo
        {
            get
            {
                return this.assemblyInfoField;
            }
            set
            {
                this.assemblyInfoField = value;
            }
        }

        public IMvcPlugin Plugin
        {
            get
            {
                return this.pluginField;
            }
            set
            {
                this.pluginField = value;
            }
        }
    }
}
