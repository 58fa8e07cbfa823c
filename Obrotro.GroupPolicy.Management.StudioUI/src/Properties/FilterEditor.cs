/*
 * Resource accessor for the filter editor strings: ResourceManager is created on first use from
 * this assembly's FilterEditor resources and then cached, and EmptyTextboxError looks up its text
 * for the current UI culture.
 */
namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   FilterEditorInstance borrows its ResourceManager.
    /// </summary>
    internal class FilterEditor {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private FilterEditor() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation without a lock; concurrent first calls may each build a manager,
                // all for the same resources.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    _resourceManager = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.FilterEditor", typeof(FilterEditor).Assembly);
                }
                return _resourceManager;
            }
        }
        
        public static string EmptyTextboxError {
            get {
                return ResourceManager.GetString("EmptyTextboxError");
            }
        }
    }
}
