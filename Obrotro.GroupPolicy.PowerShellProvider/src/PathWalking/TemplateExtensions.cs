/*
 * Walks a provider path down through a template scope, its templates, each template's phases, and
 * each phase's Settings and Filters branches, and also checks whether such a path is well formed.
 * The ResolvePath overloads call one another downward. Each reports its node to the visitor
 * through Utilities.Process once the path queue is empty, and descends further only when the
 * visitor asks for recursion. While elements remain, path.Filter chooses the matching children,
 * and each child gets its own copy of the queue. The IsValidPath pair dequeues one element per
 * level and hands the rest to the filter-set check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    internal static class TemplateExtensions
    {
        /// <summary>
        /// The refresh runs before the scope is recorded or walked, so a write operation works
        /// against current templates. With an empty path, the scope itself is processed under an
        /// empty name, and if recursion is requested, every template beneath it follows.
        /// </summary>
        public static void ResolvePath(this TemplateScope scope,
                                        string parentPath,
                                        Queue<string> path,
                                        ModelVisitor visitor)
        {
            // We don't refresh collections if doing a Get-ChildItem or Get-Item.
            // It's read-only, so none of the objects in memory will be refreshed.
            if (!visitor.ReadOnly)
            {
                // We have to do a full refresh of the WMI objects because, we have to make
                // sure the path still exists.
                scope.Refresh(false);
            }

            // The scope is recorded even on read-only visits, keyed by the path at which it was
            // reached. A later visit to the same path overwrites the entry.
            visitor.VisitedScopes[parentPath] = scope;

            if (path.Count == 0)
            {
                Utilities.Process(parentPath, String.Empty, visitor, scope, String.Empty);
                if (visitor.Recurse == false)
                {
                    return;
                }
                // Adding "*" lets the recursive case reuse the filter loop below, which then
                // receives a wildcard element instead of an empty queue.
                path.Enqueue("*");
            }

            foreach (Template template in path.Filter(from t in scope.Templates
                                                        select new KeyValuePair<string, Template>(t.Name, t)))
            {
                // Each template gets a copy of the queue, so elements consumed while walking it
                // cannot change what the next template sees.
                template.ResolvePath(parentPath, new Queue<string>(path), visitor);
            }
        }

        public static void ResolvePath(this Template template,
                                        string parentPath,
                                        Queue<string> path,
                                        ModelVisitor visitor)
        {
            string name = template.Name;
            string newParentPath = Path.Combine(parentPath, name);
            if (path.Count == 0)
            {
                // The PSObject is passed as a factory, so the conversion happens only if Process
                // invokes it.
                Utilities.Process(parentPath, name, visitor, template, () => TemplateExtensions.ConvertToPSObject(template));

                if (visitor.Recurse)
                { 
                    // Recursion visits the Computer phase before the User phase, each under the
                    // template's own path.
                    template.ResolvePath(Phase.Computer, newParentPath, path, visitor);
                    template.ResolvePath(Phase.User, newParentPath, path, visitor);
                }
            }
            else
            {
                // The phase element names serve as both key and value, so Filter yields the
                // matched names, which are then mapped back to phases in the loop.
                var selection = PathElements.ElementToPhase.Keys.Select(s => new KeyValuePair<string, string>(s, s));                
                foreach (var child in path.Filter(selection))
                {
                    template.ResolvePath(PathElements.ElementToPhase[child], newParentPath, new Queue<string>(path), visitor);
                }
            }
        }

        public static void ResolvePath(this Template template,
                                        Phase phase,
                                        string parentPath,
                                        Queue<string> path,
                                        ModelVisitor visitor)
        {
            string element = PathElements.PhaseToElement[phase];
            string newParentPath = Path.Combine(parentPath, element);
            if (path.Count == 0)
            {
                // A phase node has no model object of its own, so its element name is passed both
                // as the name and as the processed item.
                Utilities.Process(parentPath, element, visitor, element, element);

                if (visitor.Recurse)
                {
                    template.CategoryTree.ResolvePath(phase, newParentPath, path, template.Settings, visitor);
                    template.Filters.ResolvePath(newParentPath, path, visitor);
                }
            }
            else
            {
                // Only Settings and Filters exist under a phase. The switch below sends any match
                // other than Filters, which here can only be Settings, to the category tree.
                var potentials = new[] { "Settings", "Filters" }
                    .Select(s => new KeyValuePair<string, string>(s, s));
                IEnumerable<string> selection =
                    path.Filter(potentials);
                foreach (var child in selection)
                {
                    switch (child)
                    {
                        case "Filters":
                            template.Filters.ResolvePath(newParentPath, new Queue<string>(path), visitor);
                            break;
                        default:
                            // Settings are walked through this phase's category tree, with the
                            // template's settings passed alongside.
                            template.CategoryTree.ResolvePath(phase, newParentPath, new Queue<string>(path), template.Settings, visitor);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This checks only the shape of the scope element and then defers to the first template.
        /// The element is never matched against a template name, and a scope with no templates
        /// rejects every non-empty path.
        /// </summary>
        public static bool IsValidPath(this TemplateScope scope, VersionToken supportedVersions, Queue<string> path)
        {
            if (path.Count == 0)
            {
                return true;
            }
            string scopeName = path.Dequeue();

            if (string.IsNullOrEmpty(scopeName) || scopeName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1 || !scope.Templates.Any())
            {
                return false;
            }
            return scope.Templates[0].IsValidPath(supportedVersions, path);
        }

        /// <summary>
        /// Consumes one phase element and passes the remaining queue, with the template, to the
        /// filter-set check. An empty queue is valid at this depth.
        /// </summary>
        public static bool IsValidPath(this Template template, VersionToken supportedVersions, Queue<string> path)
        {
            if (path.Count == 0)
            {
                return true;
            }
            try
            {
                Phase phase;
                PathElements.ElementToPhase.TryGetValue(path.Dequeue(), out phase);
                // TryGetValue leaves phase at its default on a miss, so an unknown element is
                // rejected here as None.
                if (phase == Phase.None)
                {
                    return false;
                }
                return FilterSetExtensions.IsValidPath(template, supportedVersions, path);
            }
            catch(KeyNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the object shown to PowerShell for a template, with six note properties. The Type
        /// property carries the template's Phase value.
        /// </summary>
        public static PSObject ConvertToPSObject(this Template template)
        {
            var psObject = new PSObject();
            psObject.Properties.Add(new PSNoteProperty("TemplateName", template.Name));
            psObject.Properties.Add(new PSNoteProperty("Description", template.Description));
            psObject.Properties.Add(new PSNoteProperty("Type", template.Phase));
            psObject.Properties.Add(new PSNoteProperty("ModifiedBy", template.ModifiedBy));
            psObject.Properties.Add(new PSNoteProperty("ModifiedOn", template.ModifiedOn));
            psObject.Properties.Add(new PSNoteProperty("ReadOnly", template.ReadOnly));
            return psObject;
        }
    }
}
