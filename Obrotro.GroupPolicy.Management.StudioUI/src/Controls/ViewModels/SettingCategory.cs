/*
 * Builds the flat list of categories used to filter policy settings, with each entry being another
 * SettingCategory. Initialize builds Children once through BuildCategories and selects the first
 * entry. BuildCategories walks category trees depth first, keeping nodes whose SupportedVersions
 * match VersionModel's token, and puts a fixed all-settings entry and a separator in front. Each
 * entry carries a MatchFunc over SettingData and a Level that drives Indent.
 */
using System.Collections.Generic;
using System.Linq;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Management.StudioUI.BasicData;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels
{
    /// <summary>
    /// The view model for a policy setting category.
    /// </summary>
    public class SettingCategory : ViewModelBase
    {
        #region CONSTRUCTOR

        public SettingCategory(IUnityContainer container) : base(container)
        {
        }

        #endregion

        #region PUBLIC PROPERTIES TO BIND TO

        public string Path { get; set; }
        public string Name
        {
            get => PropertyBag.Get(() => Name);
            set => PropertyBag.Set(() => Name, value);
        }
        public VersionSelector VersionModel
        {
            get => PropertyBag.Get(() => VersionModel);
            set => PropertyBag.Set(() => VersionModel, value);
        }
        public string ToolTip
        {
            get => PropertyBag.Get(() => ToolTip);
            set => PropertyBag.Set(() => ToolTip, value);
        }
        public CategoryTree Root
        {
            get => PropertyBag.Get(() => Root);
            set => PropertyBag.Set(() => Root, value);
        }
        public SettingCategory CurrentItem
        {
            get => PropertyBag.Get(() => CurrentItem);
            set => PropertyBag.Set(() => CurrentItem, value);
        }
        public IList<SettingCategory> Children
        {
            get => PropertyBag.Get(() => Children);
            set => PropertyBag.Set(() => Children, value);
        }
        public int Indent
        {
            get
            {
                // Top-level entries get a fixed indent of 4 instead of 0; deeper ones get 16 per
                // level, so level 1 gives 16 and level 2 gives 32.
                if (Level == 0)
                {
                    return 4;
                }
                return Level*16;
            }
        }
        public bool IsChosen
        {
            get => PropertyBag.Get(() => IsChosen);
            set => PropertyBag.Set(() => IsChosen, value);
        }
        public bool IsVisible
        {
            get => PropertyBag.Get(() => IsVisible);
            set => PropertyBag.Set(() => IsVisible, value);
        }

        #endregion

        public SettingsView SettingsModel { get; set; }

        public FilterSetBase PhaselessData { get; set; }

        public FilterSetBase MachineData { get; set; }

        public FilterSetBase AccountData { get; set; }

        public System.Func<SettingData, bool> MatchFunc { get; set; }
        public int Level { get; set; }

        #region PUBLIC METHODS

        public void Initialize()
        {
            // Children is built only once; a list already present, whether assigned or built, is
            // kept.
            if (Children == null)
            {
                BuildCategories();
            }

            // select the first item in the list by default.
            if (Children != null)
            {
                // Children stays null when no policy data was given, and then nothing is selected.
                // A built list always starts with the all-settings entry, so that is the default
                // choice; an assigned list must not be empty here.
                CurrentItem = Children[0];
            }
        }

        #endregion

        #region INTERNALS

        private void BuildCategories()
        {
            // if not policy data has been passed in there are no categories to list...
            if (PhaselessData == null && MachineData == null && AccountData == null)
            {
                return;
            }

            var categories = new List<SettingCategory>();

            // PhaselessData takes precedence: the machine and account trees are read only when it
            // is null, and then both go into one list.
            if (PhaselessData != null)
            {
                GatherCategories(categories, PhaselessData.CategoryTree.Subcategories, 0);
            }
            else
            {
                if (MachineData != null)
                {
                    GatherCategories(categories, MachineData.CategoryTree.Subcategories, 0);
                }
                if (AccountData != null)
                {
                    GatherCategories(categories, AccountData.CategoryTree.Subcategories, 0);
                }
            }

            // These two entries always lead the list: the first matches every setting, and the
            // second is a disabled separator that matches none.
            var effectiveCategories = new List<SettingCategory>()
            {
                new SettingCategory(Container)
                {
                    Name = CommonWords.AllSettings,
                    Path = CommonWords.AllSettings,
                    Root = null,
                    MatchFunc = x => true,
                    Level = 0,
                    IsVisible = true
                },
                new SettingCategory(Container)
                {
                    Name = "Separator",
                    Path = "Separator",
                    MatchFunc = d => false,
                    IsVisible = true,
                    IsEnabled = false
                },
            };
            // With no gathered categories the separator is hidden, leaving only the all-settings
            // entry.
            if (categories.Count() == 0)
            {
                effectiveCategories[1].IsVisible = false;
            }

            // Sorting by Path replaces the depth-first order from gathering, and Distinct then
            // drops repeated paths, keeping the first one. A path present in both the machine and
            // account trees appears once, and because OrderBy is stable the machine entry is kept.
            this.Children = effectiveCategories.Concat(categories.OrderBy(x => x.Path).Distinct(new CategoryComparer())).ToList();
        }

        private void GatherCategories(List<SettingCategory> categories, IEnumerable<CategoryTree> treeNodes, int level)
        {
            // A node whose versions do not match is skipped together with its whole subtree,
            // because recursion follows only kept nodes.
            var nodes = treeNodes.Where(x => VersionModel.Token.Match(x.SupportedVersions)).OrderBy(
                x => x.LocalizedPath, System.StringComparer.CurrentCultureIgnoreCase);

            foreach (var node in nodes)
            {
                // Name is the last backslash-separated part, so a path of System\Logon gives
                // Logon. MatchFunc reads CurrentItem of the object building the list, not of the
                // new entry, and compares a setting's Category ordinally with that item's Path,
                // accepting an equal value or a prefix match.
                var category = new SettingCategory(Container)
                {
                    Name = node.LocalizedPath.Split('\\').Last(),
                    Path = node.LocalizedPath,
                    ToolTip = node.LocalizedPath,
                    Root = node,
                    MatchFunc = x => ((string.Compare(x.Category, CurrentItem.Path, System.StringComparison.Ordinal) == 0) || x.Category.StartsWith(CurrentItem.Path, System.StringComparison.Ordinal)),
                    Level = level,
                    IsVisible = true
                };

                categories.Add(category);
                // Children follow their node directly with the level raised by one, so the list is
                // in pre-order before the final sort.
                GatherCategories(categories, node.Subcategories, level + 1);
            }
        }

        /// <summary>
        /// Yields each category followed by all of its descendants through Children, depth first; a
        /// null sequence or null Children yields nothing.
        /// </summary>
        private static IEnumerable<SettingCategory> FlattenCategories(IEnumerable<SettingCategory> categories)
        {
            if (categories != null)
            {
                foreach (var category in categories)
                {
                    yield return category;

                    foreach (var child in FlattenCategories(category.Children))
                    {
                        yield return child;
                    }
                }
            }
        }

        #endregion

    }

    #region CLASS CategoryComparer

    /// <summary>
    /// Two categories count as equal when their Paths match ordinally, ignoring case.
    /// </summary>
    class CategoryComparer : IEqualityComparer<SettingCategory>
    {
        public bool Equals(SettingCategory x, SettingCategory y)
        {
            return (string.Compare(x.Path, y.Path, System.StringComparison.OrdinalIgnoreCase) == 0);
        }

        public int GetHashCode(SettingCategory obj)
        {
            return obj.Path.GetHashCode();
        }
    }

    #endregion
}
