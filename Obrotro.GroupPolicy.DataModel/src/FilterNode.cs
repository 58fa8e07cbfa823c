/*
 * Wraps one filter together with its cached definition and supports a copy-then-commit edit cycle.
 * BeginEdit makes a detached copy that points back at the original; Commit validates the copy and
 * writes it back. Name uniqueness is checked against the ReadOnlyFilterCollection resolved from
 * the container, skipping this node and its base. Filters are created by an upper-cased type key,
 * and their state is persisted as Base64 of their serialized bytes.
 */
using System;
using System.Linq;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Templates;

namespace Obrotro.GroupPolicy.DataModel
{
    public class FilterNode
    {
        private FilterNode _baseNode;
        private IFilter _filter;
        private FilterDefinition _attribute;

        internal FilterNode(IUnityContainer container)
        {
            _container = container;
        }

        internal string MetadataText
        {
            get
            {
                return Convert.ToBase64String(Filter.Serialize());
            }
            set
            {
                // The setter deserializes into the existing filter, so _filter must already be
                // set, as LoadFrom ensures before using it.
                _filter.Deserialize(Convert.FromBase64String(value));
            }
        }

        public IFilter Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                // Validation runs before assignment, so a rejected filter leaves the previous one
                // in place.
                ValidateUniqueName(value.Name);
                value.Validate();
                _filter = value;
                // The cached definition is cleared because the new filter may have a different
                // runtime type.
                _attribute = null;
            }
        }

        public string LocalizedMode
        {
            get
            {
                return (_filter.Mode == Mode.Allow ? Strings.Allow : Strings.Deny);
            }
        }

        public FilterDefinition Definition
        {
            get
            {
                // The definition is looked up by the filter's runtime type and cached until the
                // filter is replaced.
                return _attribute ?? (_attribute = FilterDefinition.FilterDefinitions[Filter.GetType()]);
            }
        }

        public Type ViewControlType
        {
            get { return Definition.ViewControl; }
        }

        public Type EditControlType
        {
            get { return Definition.EditControl; }
        }

        public FilterNode BeginEdit()
        {
            Template template = _container.Resolve<FilterSetBase>() as Template;
            if (template != null && template.ReadOnly)
            {
                throw new InvalidOperationException(Strings.ModifyReadOnlyTemplate(template.Name));
            }

            var newNode = _container.Resolve<FilterNode>();
            newNode.CopyFrom(this);
            // The back-link is what Commit requires, and it lets ValidateUniqueName ignore the
            // original so an unchanged name is not reported as a duplicate.
            newNode._baseNode = this;
            return newNode;
        }

        public void Commit()
        {
            if (_baseNode == null)
            {
                // Only nodes returned by BeginEdit have a base node to commit into.
                throw new InvalidOperationException();
            }

            ValidateUniqueName(Filter.Name);
            Filter.Validate();
            _baseNode.CopyFrom(this);
        }

        internal void CreateFilter(string name, string type, Object value)
        {
            try
            {
                // A child container keeps the registered value visible only to this resolution,
                // and it is disposed afterwards.
                using (var child = _container.CreateChildContainer())
                {
                    if (value != null)
                    {
                        // The value is registered under its runtime type, so a filter constructor
                        // taking that type receives it.
                        child.RegisterInstance(value.GetType(), value);
                    }

                    // Type keys are upper-cased, matching the lookup in LoadFrom.
                    var filter = child.Resolve<IFilter>(type.ToUpperInvariant());
                    filter.Name = name;
                    filter.Enabled = true;
                    Filter = filter;
                }
            }
            catch (ResolutionFailedException ex)
            {
                Exception result = ex;

                //exceptions thrown by our code through the unity container are wrapped in ResolutionFailedExceptions
                //and, around a constructor, in TargetInvocationExceptions
                while (result is ResolutionFailedException || result is System.Reflection.TargetInvocationException)
                {
                    // Each wrapper layer is peeled off so the caller sees the exception raised
                    // inside the filter code.
                    result = result.InnerException;
                }

                throw result;
            }
        }

        internal void CopyFrom(FilterNode other)
        {
            if (_filter == null || _filter.GetType() != other.Filter.GetType())
            {
                // Clone on first copy or when the type differs; later copies reuse the existing
                // filter by round-tripping bytes, so references to it stay valid.
                _filter = other.Filter.Clone();
                _attribute = null;
            }
            else
            {
                _filter.Deserialize(other.Filter.Serialize());
            }
        }

        internal void LoadFrom(SerializedFilter data)
        {
            // A new filter is resolved only when none exists or the stored type name differs;
            // otherwise the existing instance is reused and only its data is replaced.
            if (_filter == null || Definition.Name != data.Type)
            {
                _filter = _container.Resolve<IFilter>(data.Type.ToUpperInvariant());
                _attribute = null;
            }
            MetadataText = data.Data;
        }

        private void ValidateUniqueName(string name)
        {
            var filterCollection = _container.Resolve<ReadOnlyFilterCollection>();
            // This comparison uses current-culture ignore-case, while the collection's duplicate
            // scan groups names ordinal ignore-case.
            var duplicates = filterCollection.Where(node => !ReferenceEquals(node, this))
                                            .Where(node => !ReferenceEquals(node, _baseNode))
                                            .Where(node => node.Filter.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
            if (duplicates.Any())
            {
                throw new InvalidOperationException(Strings.DuplicateName(name));
            }
        }
        
        private readonly IUnityContainer _container;
    }
}
