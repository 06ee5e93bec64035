/*
 * Describes the metadata that each exported plug-in carries. MEF reads the attribute's properties
 * from the plug-in class and builds the IMvcPluginMetadata view that appears as each Lazy's
 * Metadata.
 */
using System;
using System.ComponentModel.Composition;

namespace RalteVex.Plugin.Framework
{
    /// <summary>
    /// The metadata view that MEF builds from <see cref="MvcPluginMetadataAttribute"/>.
    /// </summary>
    public interface IMvcPluginMetadata
    {
        string Id { get; }
        string ParentId { get; }
        string Name { get; }
        string Description { get; }
    }

    /// <summary>
    /// MEF copies each public property into export metadata under the property's name, so the view
    /// interface's property names must match these.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MvcPluginMetadataAttribute : Attribute, IMvcPluginMetadata
    {
        public MvcPluginMetadataAttribute(string id, string parentId, string name, string description)
        {
            Id = id;
            ParentId = parentId;
            Name = name;
            Description = description;
        }

        public string Id { get; private set; }
        public string ParentId { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
    }
}
