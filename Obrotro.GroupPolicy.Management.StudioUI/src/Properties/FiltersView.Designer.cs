using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    /// <summary>
    ///    Strongly typed resource wrapper with simplified public API.
    /// </summary>
    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    [DebuggerNonUserCode]
    internal partial class FiltersView {
        private static ResourceManager _resourceManager;
        private static CultureInfo _culture;

        private FiltersView() {
        }

        /// <summary>
        ///    Returns the cached System.Resources.ResourceManager implementation used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(_resourceManager, null)) {
                    var rm = new ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.FiltersView", typeof(FiltersView).Assembly);
                    _resourceManager = rm;
                }

                return _resourceManager;
            }
        }

        /// <summary>
        ///    Gets or sets the culture to use for string formatting when the <see cref="Format"/> method is used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get { return _culture; }
            set { _culture = value; }
        }

        /// <summary>
        ///    Formats the specified string using <see cref="Culture"/>.
        /// </summary>
        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }

        /// <summary>
        ///    Looks up a localized string similar to Assign.
        /// </summary>
        public static string AssignButton => Raw.AssignButton;

        /// <summary>
        ///    Looks up a localized string similar to Both.
        /// </summary>
        public static string BothPhaseFilter => Raw.BothPhaseFilter;

        /// <summary>
        ///    Looks up a localized string similar to Edit.
        /// </summary>
        public static string EditButton => Raw.EditButton;

        /// <summary>
        ///    Looks up a localized string similar to Filters ({0}).
        /// </summary>
        public static string HeaderLabel(int filterCount) {
            return Format(Raw.HeaderLabel, filterCount);
        }

        /// <summary>
        ///    Looks up a localized string similar to Show.
        /// </summary>
        public static string ShowCheckbox => Raw.ShowCheckbox;

        /// <summary>
        ///    Looks up a localized string similar to Unassign.
        /// </summary>
        public static string UnassignButton => Raw.UnassignButton;

        /// <summary>
        ///    Looks up a localized string similar to User.
        /// </summary>
        public static string UserPhaseFilter => Raw.UserPhaseFilter;

        /// <summary>
        ///    Provides raw (possibly parameterized) access to the resource string table.
        /// </summary>
        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        [DebuggerNonUserCode]
        public class Raw {
            private Raw() {
            }

            /// <summary>
            ///    Looks up a localized string similar to Assign.
            /// </summary>
            public static string AssignButton => ResourceManager.GetString("AssignButton", Culture);

            /// <summary>
            ///    Looks up a localized string similar to Both.
            /// </summary>
            public static string BothPhaseFilter => ResourceManager.GetString("BothPhaseFilter", Culture);

            /// <summary>
            ///    Looks up a localized string similar to Edit.
            /// </summary>
            public static string EditButton => ResourceManager.GetString("EditButton", Culture);

            /// <summary>
            ///    Looks up a localized string similar to Filters ({0}).
            /// </summary>
            public static string HeaderLabel => ResourceManager.GetString("HeaderLabel", Culture);

            /// <summary>
            ///    Looks up a localized string similar to Show.
            /// </summary>
            public static string ShowCheckbox => ResourceManager.GetString("ShowCheckbox", Culture);

            /// <summary>
            ///    Looks up a localized string similar to Unassign.
            /// </summary>
            public static string UnassignButton => ResourceManager.GetString("UnassignButton", Culture);

            /// <summary>
            ///    Looks up a localized string similar to User.
            /// </summary>
            public static string UserPhaseFilter => ResourceManager.GetString("UserPhaseFilter", Culture);
        }
    }
}
