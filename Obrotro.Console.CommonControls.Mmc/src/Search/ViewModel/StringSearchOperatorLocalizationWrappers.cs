/*
 * Each class fills a LocalizedWrappers<SearchOperator> map in its constructor, pairing search
 * operators with ControlResources strings so that condition editors can label their operator
 * choices. The string map is shared by the plain text and user condition editors, each holding its
 * own static instance. Every class here also labels None. Several operators reuse one resource, so
 * different operators can show the same text.
 */
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.SearchModels;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    /// <summary>
    /// Operator labels for plain text fields. Each class maps operators to resource strings, and a
    /// condition's possible operators need labels here.
    /// </summary>
    public class StringSearchOperatorLocalizationWrappers : LocalizedWrappers<SearchOperator>
    {
        public StringSearchOperatorLocalizationWrappers()
        {
            Add(SearchOperator.Contains, ControlResources.SearchOperator_Contains);
            // Equals is labelled with the Is resource, and every class in this file uses that same
            // key for Equals.
            Add(SearchOperator.Equals, ControlResources.SearchOperator_Is);
            Add(SearchOperator.StartsWith, ControlResources.SearchOperator_StartsWith);
            Add(SearchOperator.EndsWith, ControlResources.SearchOperator_Endswith);
            // The plain text editor's operator list leaves None out, but the user editor lists
            // None and reads its label from this same map.
            Add(SearchOperator.None, ControlResources.SearchOperator_none);
        }
    }

    /// <summary>
    /// Labels for numeric fields: equality, inequality and the two ordering comparisons, plus None.
    /// </summary>
    public class IntSearchOperatorLocalizationWrappers : LocalizedWrappers<SearchOperator>
    {
        public IntSearchOperatorLocalizationWrappers()
        {
            Add(SearchOperator.Equals, ControlResources.SearchOperator_Is);
            Add(SearchOperator.NotEquals, ControlResources.SearchOperator_Is_Not);
            Add(SearchOperator.GreaterThan, ControlResources.SearchOperator_GreaterThan);
            Add(SearchOperator.LessThan, ControlResources.SearchOperator_LessThan);
            Add(SearchOperator.None, ControlResources.SearchOperator_none);
        }
    }

    public class StringListSearchOperatorLocalizationWrappers : LocalizedWrappers<SearchOperator>
    {
        public StringListSearchOperatorLocalizationWrappers()
        {
            Add(SearchOperator.IsWithin, ControlResources.SearchOperator_IsWithin);
            Add(SearchOperator.IsNotWithin, ControlResources.SearchOperator_IsNotWithin);
            Add(SearchOperator.Contains, ControlResources.SearchOperator_Contains);
            Add(SearchOperator.NotContains, ControlResources.SearchOperator_DoesNotContain);
            // In this map Equals and Any both show the Is text.
            Add(SearchOperator.Equals, ControlResources.SearchOperator_Is);
            Add(SearchOperator.NotEquals, ControlResources.SearchOperator_Is_Not);
            Add(SearchOperator.StartsWith, ControlResources.SearchOperator_StartsWith);
            Add(SearchOperator.EndsWith, ControlResources.SearchOperator_Endswith);
            Add(SearchOperator.None, ControlResources.SearchOperator_none);

            // any members
            Add(SearchOperator.Any, ControlResources.SearchOperator_Is);
            // ContainsLike, ContainsStartsWith and ContainsEndsWith reuse the Contains, StartsWith
            // and EndsWith strings, so each pair reads the same in the operator list.
            Add(SearchOperator.ContainsLike, ControlResources.SearchOperator_Contains);
            Add(SearchOperator.ContainsStartsWith, ControlResources.SearchOperator_StartsWith);
            Add(SearchOperator.ContainsEndsWith, ControlResources.SearchOperator_Endswith);
            // AnyMember is the only operator with the SearchOperator_Any label.
            Add(SearchOperator.AnyMember, ControlResources.SearchOperator_Any);
        }
    }

    /// <summary>
    /// Boolean fields offer only Equals, shown as Is, and None.
    /// </summary>
    public class BoolSearchOperatorLocalizationWrappers : LocalizedWrappers<SearchOperator>
    {
        public BoolSearchOperatorLocalizationWrappers()
        {
            Add(SearchOperator.Equals, ControlResources.SearchOperator_Is);
            Add(SearchOperator.None, ControlResources.SearchOperator_none);
        }
    }

    /// <summary>
    /// Enumerated fields get Is, Is not and None.
    /// </summary>
    public class EnumSearchOperatorLocalizationWrappers : LocalizedWrappers<SearchOperator>
    {
        public EnumSearchOperatorLocalizationWrappers()
        {
            Add(SearchOperator.Equals, ControlResources.SearchOperator_Is);
            Add(SearchOperator.NotEquals, ControlResources.SearchOperator_Is_Not);
            Add(SearchOperator.None, ControlResources.SearchOperator_none);
        }
    }

    /// <summary>
    /// Date fields use only the range operators, with the same IsWithin and IsNotWithin resources
    /// as the list map.
    /// </summary>
    public class DateSearchOperatorLocalizationWrappers : LocalizedWrappers<SearchOperator>
    {
        public DateSearchOperatorLocalizationWrappers()
        {
            Add(SearchOperator.IsWithin, ControlResources.SearchOperator_IsWithin);
            Add(SearchOperator.IsNotWithin, ControlResources.SearchOperator_IsNotWithin);
            Add(SearchOperator.None, ControlResources.SearchOperator_none);
        }
    }
}
