/*
 * Base for classes that declare which model properties can be searched. Subclasses call the Add
 * helpers with a property expression and a display name. Each helper builds a
 * SearchableFieldViewModel of the matching kind, sets AllowNone from the NoneSupported argument,
 * and adds the field to a private list that ReadOnlyFields exposes read-only. AddProperty chooses
 * the field kind from the property's type, while the other helpers fix the kind, and the Basic
 * variants also mark the field as part of the basic search. SortFieldList orders the list with
 * SearchFieldComparer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Obrotro.Console.Common;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public abstract class SearchableProperties : ViewModelBase
    {
        /// <summary>
        /// Readable flag for the helpers; Yes becomes AllowNone = true on the created field.
        /// </summary>
        protected enum NoneSupported
        {
            Yes, No
        }
        private readonly List<SearchableFieldViewModel> _fields;

        protected SearchableProperties(IUnityContainer container) : base(container)
        {
            _fields = new List<SearchableFieldViewModel>();
            // The wrapper is a live view over _fields, so later adds and sorts show through it
            // without reassigning ReadOnlyFields.
            ReadOnlyFields = new ReadOnlyCollection<SearchableFieldViewModel>(_fields);
        }

        public ReadOnlyCollection<SearchableFieldViewModel> ReadOnlyFields { get; private set; }

        protected void SortFieldList()
        {
            _fields.Sort(new SearchFieldComparer());
        }

        protected void AddField(SearchableFieldViewModel searchableFieldViewModel)
        {
            // there can be no identical searchable fields
            if (_fields.Any(x => string.Equals(x.PropertyName, searchableFieldViewModel.PropertyName)))
            {
                return;    
            }

            _fields.Add(searchableFieldViewModel);
        }

        /// <summary>
        /// Chooses the kind by property type: string gives a string field, DateTime or DateTime? a
        /// date field, and int or int? an int field. A type that implements
        /// IEnumerable&lt;string&gt;, such as string[] or List&lt;string&gt;, then becomes a
        /// string-list field. A string property stays a string field because string implements
        /// IEnumerable&lt;char&gt;. Any other type, for example bool or decimal, throws
        /// InvalidOperationException.
        /// </summary>
        protected SearchableFieldViewModel AddProperty<TModel>(Expression<Func<TModel, object>> property,
            string localizedName, NoneSupported noneSupported)
        {
            var propertyType = ReflectionUtilities.GetPropertyType(property);
            SearchableFieldViewModel result = null;

            if (propertyType == typeof(string))
            {
                result = SearchableStringField.ConstructSearchableStringField(Container, property, localizedName);   
            }
            else if (propertyType == typeof(DateTime) || propertyType == typeof(DateTime?))
            {
                result = SearchableDateField.ConstructSearchableDateField(Container, property, localizedName);
            }
            else if (propertyType == typeof(int) || propertyType == typeof(int?))
            {
                result = SearchableIntField.ConstructSearchableIntField(Container, property, localizedName);
            }

            var enumarableType = GetEnumerableType(propertyType);
            if (enumarableType != null && enumarableType == typeof(string))
            {
                result = SearchableStringListField.ConstructSearchableStringListField(Container, property, localizedName);
            }

            if (result == null)
            {
                throw new InvalidOperationException("property type is not valid");
            }
            AddField(result);
            result.AllowNone = noneSupported == NoneSupported.Yes;
            return result;
        }

        /// <summary>
        /// Returns X from the IEnumerable&lt;X&gt; among the interfaces the type implements, or
        /// null if there is none; SingleOrDefault throws if the type implements IEnumerable&lt;&gt;
        /// for more than one X.
        /// </summary>
        private static Type GetEnumerableType(Type propertyType)
        {
            var iEnumType = typeof(IEnumerable<>);

            // Get type of IEnumerable<X>.
            var interfaceType = propertyType.GetInterfaces().
                SingleOrDefault(x => x.IsGenericType && iEnumType.IsAssignableFrom(x.GetGenericTypeDefinition()));

            if (interfaceType == null)
            {
                return null;
            }

            // Get X itself.
            return interfaceType.GetGenericArguments()[0];
        }

        /// <summary>
        /// bool is not in AddProperty's type dispatch, so boolean properties come through here
        /// together with the supplied LocalizedWrappers&lt;bool&gt;.
        /// </summary>
        protected SearchableFieldViewModel AddBoolProperty<TModel>(Expression<Func<TModel, object>> property, string localizedName, LocalizedWrappers<bool> localizedWrappers, NoneSupported noneSupported)
        {
            var result = SearchableBoolField.ConstructSearchableBoolField(Container, property, localizedName, localizedWrappers);
            AddField(result);
            result.AllowNone = noneSupported == NoneSupported.Yes;
            return result;
        }

        /// <summary>
        /// Builds a string field directly, skipping AddProperty's type check, so the expression's
        /// type is not verified here.
        /// </summary>
        protected SearchableFieldViewModel AddStringProperty<TModel>(Expression<Func<TModel, object>> property,
            string localizedName, NoneSupported noneSupported)
        {
            var result = SearchableStringField.ConstructSearchableStringField(Container, property, localizedName);
            result.AllowNone = noneSupported == NoneSupported.Yes;
            AddField(result);
            return result;
        }

        protected SearchableFieldViewModel AddUserProperty<TModel>(Expression<Func<TModel, object>> property, string localizedName, NoneSupported noneSupported)
        {
            var result = SearchableUserField.ConstructField(Container, property, localizedName);
            result.AllowNone = noneSupported == NoneSupported.Yes;
            AddField(result);
            return result;
        }

        /// <summary>
        /// Each Basic variant calls the matching plain helper and then sets PartOfBasicSearch on
        /// the field it returns.
        /// </summary>
        protected SearchableFieldViewModel AddBasicUserProperty<TModel>(Expression<Func<TModel, object>> property, string localizedName, NoneSupported noneSupported)
        {
            var field = AddUserProperty(property, localizedName, noneSupported);
            field.PartOfBasicSearch = true;
            return field;
        }

        protected SearchableFieldViewModel AddBasicEnumProperty<TModel, TEnum>(Expression<Func<TModel, object>> property, string localizedName, LocalizedWrappers<TEnum> localizedEnumStrings, NoneSupported noneSupported)
        {
            var field = AddEnumProperty<TModel, TEnum>(property, localizedName, localizedEnumStrings, noneSupported);
            field.PartOfBasicSearch = true;
            return field;
        }

        protected SearchableFieldViewModel AddEnumProperty<TModel, TEnum>(Expression<Func<TModel, object>> property, string localizedName, LocalizedWrappers<TEnum> localizedEnumStrings, NoneSupported noneSupported)
        {
            // Runs on every call, so the same assembly is passed again for each enum property
            // declared from it.
            EnumSearchFilterTerm.RegisterEnumAssembly(typeof(TEnum).Assembly);
            var result = SearchableEnumField<TEnum>.ConstructSearchableEnumField(Container, property, localizedName, localizedEnumStrings);
            AddField(result);
            result.AllowNone = noneSupported == NoneSupported.Yes;
            return result;
        }

        protected SearchableFieldViewModel AddBasicProperty<TModel>(Expression<Func<TModel, object>> property, string localizedName, NoneSupported noneSupported)
        {
            var field = AddProperty(property, localizedName, noneSupported);
            field.PartOfBasicSearch = true;
            return field;
        }
    }
}
