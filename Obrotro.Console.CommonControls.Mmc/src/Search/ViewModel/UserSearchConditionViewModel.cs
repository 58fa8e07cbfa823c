/*
 * Search condition for a user-valued property, keeping a user name and an include-groups flag in a
 * UserSearchFilterTerm. Both setters ignore unchanged values, then write the term, raise their own
 * property change and call SearchValuesChanged. BrowseCommand opens a user picker through the
 * IActiveDirectoryUIService resolved from the container. It copies the first picked user into
 * UserName, which goes through the same setter.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.CommonControls.Services;
using Obrotro.Console.SearchModels;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Search.ViewModel
{
    public class UserSearchConditionViewModel : SearchConditionViewModel
    {
        private readonly UserSearchFilterTerm _userSearchFilter;
        /// <summary>
        /// Unlike the plain string condition, this list also offers SearchOperator.None.
        /// </summary>
        private static readonly ReadOnlyCollection<SearchOperator> PossibleOperators
            = new ReadOnlyCollection<SearchOperator>(new[] { SearchOperator.Contains, SearchOperator.Equals, SearchOperator.StartsWith, SearchOperator.EndsWith, SearchOperator.None });

        private static readonly StringSearchOperatorLocalizationWrappers StringSearchOperatorStrings
            = new StringSearchOperatorLocalizationWrappers();

        public UserSearchConditionViewModel(IUnityContainer container, UserSearchFilterTerm searchFilterTerm, bool allowSearchingForNull)
            :base(container, PossibleOperators, searchFilterTerm, StringSearchOperatorStrings, allowSearchingForNull)
        {
            _userSearchFilter = searchFilterTerm;

            BrowseCommand = NewSimpleCommand(Browse);
        }

        private void Browse()
        {
            var userModel = ActiveDirectoryUIService.ShowUserPicker(DialogHost, false);
            // A null or empty result leaves UserName as it was.
            if (userModel != null && userModel.Any())
            {
                // Only the first picked user counts; Sid is used only when SamName is null, so an
                // empty SamName is still taken as the name.
                UserName = userModel.First().SamName ?? userModel.First().Sid;
            }
        }

        public UserSearchConditionViewModel(IUnityContainer container, bool allowSearchingForNull) : this(container, new UserSearchFilterTerm(), allowSearchingForNull)
        {
        }

        public string UserName
        {
            get { return _userSearchFilter.UserName; }
            set
            {
                // Ordinal comparison, so a change in letter case alone counts as a new value and
                // raises notifications.
                if (string.Equals(_userSearchFilter.UserName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _userSearchFilter.UserName = value;
                OnPropertyChanged(() => UserName);
                SearchValuesChanged();
            }
        }

        public bool IncludeGroups
        {
            get { return _userSearchFilter.IncludeGroups; }
            set
            {
                if (_userSearchFilter.IncludeGroups == value)
                {
                    return;
                }
                _userSearchFilter.IncludeGroups = value;
                OnPropertyChanged(() => IncludeGroups);
                SearchValuesChanged();
            }
        }

        public ICommand BrowseCommand { get; private set; }   

        private IActiveDirectoryUIService ActiveDirectoryUIService
        {
            // Resolved from the container on each access rather than kept in a field.
            get { return Container.Resolve<IActiveDirectoryUIService>(); }
        }

        protected override string LocalizedValue
        {
            get
            {
                // Shown without quotes, unlike the string conditions, and includes nothing about
                // IncludeGroups.
                return UserName;
            }
        }
    }
}
