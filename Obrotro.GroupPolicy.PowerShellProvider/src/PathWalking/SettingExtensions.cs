/*
 * Walks a group policy setting instance as a tree of objects for the PowerShell provider,
 * consuming a queue of path segments. ResolvePath handles the instance itself, then hands its data
 * object to ResolveSettingItem. ResolveSettingItem reports the current node to the visitor once
 * the queue is empty; otherwise it matches segments against the object's public properties and
 * passes each value on through Utilities.ResolveUnknownObject. ConvertToPSObject builds the
 * PowerShell form of an instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Reflection;

using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Utilities;
using Diagnostics = Obrotro.GroupPolicy.Utilities.Diagnostics;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    internal static class SettingExtensions
    {
        public static void ResolvePath(
            this SettingInstance instance,
            string parentPath,
            string name,
            Queue<string> path,
            ModelVisitor visitor)
        {
            Diagnostics::Tracer.Provider.Entry(Diagnostics::Accessibility.Internal, "SettingExtensions", "ResolvePath");
            Diagnostics::Tracer.Provider.Info("SettingExtensions::ResolvePath name = {0} path.Count = {1}", name, path.Count);


            // An empty queue means the instance itself is the target; its PSObject is passed as a
            // delegate rather than built here.
            if (path.Count == 0)
            {
                Utilities.Process(parentPath, name, visitor, instance, () => ConvertToPSObject(instance));

                if (!visitor.Recurse)
                {
                    Diagnostics::Tracer.Provider.Exit(Diagnostics::Accessibility.Internal, "SettingExtensions", "ResolvePath !vistor.Recusrse");
                    return;
                }
                // With recursion on, a "*" segment is queued so the walk continues into the data
                // object's properties.
                path.Enqueue("*");
            }

            // The data object is walked with the instance's PSObject as its external form.
            ResolveSettingItem(instance.DataObject, ConvertToPSObject(instance), parentPath, name, path, visitor);
            Diagnostics::Tracer.Provider.Exit(Diagnostics::Accessibility.Internal, "SettingExtensions", "ResolvePath");
        }

        public static void ResolveSettingItem(this object obj, Object external, string parentPath, string name, Queue<string> path, ModelVisitor visitor)
        {
            Diagnostics::Tracer.Provider.Entry(Diagnostics::Accessibility.Internal, "SettingExtensions", "ResolveSettingItem");
            // fullPath becomes the parent path of each property, e.g. "Root" and "Setting" give
            // "Root\Setting" on Windows.
            string fullPath = System.IO.Path.Combine(parentPath, name);

            if (path.Count == 0)
            {
                Utilities.Process(parentPath, name, visitor, obj, external);
                // Ignored types are still reported to the visitor but never descended into.
                if (!visitor.Recurse || Utilities.IsIgnoredType(obj.GetType()))
                {
                    Diagnostics::Tracer.Provider.Exit(Diagnostics::Accessibility.Internal, "SettingExtensions", "ResolveSettingItem !recurse or ignored");
                    return;
                }

                path.Enqueue("*");
            }



            // Properties of ignored types are dropped first; the rest are keyed by name for
            // Utilities.Filter to select against the path.
            IEnumerable<PropertyInfo> properties =
                Utilities.Filter<PropertyInfo>(path,
                    from prop in obj.GetType().GetProperties()
                    where !Utilities.IsIgnoredType(prop.PropertyType)
                    select new KeyValuePair<string, PropertyInfo>(prop.Name, prop));

            foreach (PropertyInfo property in properties)
            {
                object value = property.GetValue(obj, null);
                // Each property gets its own copy of the queue, so segments consumed in one branch
                // do not shorten the path for its siblings.
                Utilities.ResolveUnknownObject(
                    value,
                    Utilities.CreateNamedObject(value, property.Name, true),
                    fullPath,
                    property.Name,
                    new Queue<string>(path),
                    visitor
                );
            }
            Diagnostics::Tracer.Provider.Exit(Diagnostics::Accessibility.Internal, "SettingExtensions", "ResolveSettingItem");
        }


        public static bool IsValidPath
        (
            this SettingDefinition definition,
            VersionToken supportedVersions,
            Queue<string> path)
        {
            // True when the given versions match the definition's supported versions; the path
            // queue is not consulted.
            return supportedVersions.Match(definition.SupportedVersions);
        }


        public static PSObject ConvertToPSObject(this SettingInstance setting)
        {
            PSObject extendedObject = new PSObject();
            foreach (PropertyInfo info in setting.DataObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // Indexers are skipped because GetValue with no index arguments cannot read them.
                if (info.GetIndexParameters().Length == 0)
                {
                    extendedObject.Properties.Add(new PSNoteProperty(info.Name, info.GetValue(setting.DataObject, null)));
                }
            }
            // Instances without a comment get no Comment property at all.
            if (!string.IsNullOrEmpty(setting.Comment))
            {
                extendedObject.Properties.Add(new PSNoteProperty("Comment", setting.Comment));
            }
            return extendedObject;
        }
    }
}
