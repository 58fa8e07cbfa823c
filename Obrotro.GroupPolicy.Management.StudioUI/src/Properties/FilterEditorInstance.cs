/*
 * Exposes the filter editor's localized UI strings through an instance whose Culture can be set
 * per object. Each outer string property forwards to the matching property of the nested
 * RawInstance. RawInstance looks up the key with the same name in the resource manager that all
 * instances share, passing the owner's current Culture. ElementsHeader is the one member that
 * takes an argument: it fetches the raw text and fills its placeholder with string.Format. The
 * resource manager is taken from FilterEditor once, in the static constructor, so every instance
 * reads the same resource set while culture stays per instance.
 */
namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    internal sealed class FilterEditorInstance {
        
        /// <summary>
        /// Shared by every instance and assigned once in the static constructor. There is no
        /// setter, so all lookups go through whatever FilterEditor.ResourceManager returned at that
        /// moment.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;

        /// <summary>
        /// Per-instance culture that RawInstance reads on every lookup and ElementsHeader uses for
        /// formatting. It starts null. ResourceManager.GetString with a null culture falls back to
        /// the current thread's UI culture, and string.Format with a null provider uses the current
        /// culture, so an unset value follows the calling thread.
        /// </summary>
        private global::System.Globalization.CultureInfo _culture;
        
        /// <summary>
        /// Created in the constructor and never replaced, so Raw is never null on a constructed
        /// instance.
        /// </summary>
        private RawInstance _raw;
        
        /// <summary>
        /// Runs once before the type is first used. It copies FilterEditor's manager rather than
        /// building a new one, so both types read from the same source.
        /// </summary>
        static FilterEditorInstance() {
            _resourceManager = FilterEditor.ResourceManager;
        }
        
        /// <summary>
        /// Passing this gives RawInstance a back-reference. RawInstance only stores it, so the
        /// partly built object is not read until a property getter runs.
        /// </summary>
        public FilterEditorInstance() {
            _raw = new RawInstance(this);
        }
        
        /// <summary>
        /// Returns the manager captured by the static constructor; this getter does no lazy
        /// creation of its own.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }
        
        /// <summary>
        /// Can be changed at any time. Because RawInstance reads it on each get rather than caching
        /// text, the next property read uses the new culture. Two instances can hold different
        /// cultures while sharing one resource manager.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }

        /// <summary>
        /// Gives the unformatted resource texts; for ElementsHeader this is the template with its
        /// placeholder still unfilled.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }

        /// <summary>
        /// Each plain string property forwards to the RawInstance property with the same name and
        /// caches nothing. Every read is therefore a fresh resource lookup, and it returns null
        /// when the key is absent from the resource set and its fallbacks.
        /// </summary>
        public string AccessControl_Condition {
            get {
                return Raw.AccessControl_Condition;
            }
        }
        
        public string AccessControl_ConnectionMode {
            get {
                return Raw.AccessControl_ConnectionMode;
            }
        }
        
        public string AccessControl_DefaultCondition {
            get {
                return Raw.AccessControl_DefaultCondition;
            }
        }

        public string AccessControl_DefaultFarmName {
            get {
                return Raw.AccessControl_DefaultFarmName;
            }
        }

        public string AccessControl_GatewayFarm {
            get {
                return Raw.AccessControl_GatewayFarm;
            }
        }
        
        public string AccessControl_WithAccessGateway {
            get {
                return Raw.AccessControl_WithAccessGateway;
            }
        }
        
        public string AccessControl_WithoutAccessGateway {
            get {
                return Raw.AccessControl_WithoutAccessGateway;
            }
        }

        public string BranchRepeater_Allow {
            get {
                return Raw.BranchRepeater_Allow;
            }
        }

        public string BranchRepeater_ConnectionsLabel {
            get {
                return Raw.BranchRepeater_ConnectionsLabel;
            }
        }
        
        public string BranchRepeater_Deny {
            get {
                return Raw.BranchRepeater_Deny;
            }
        }

        public string ClientIP_DefaultAddress {
            get {
                return Raw.ClientIP_DefaultAddress;
            }
        }
        
        public string ClientIP_IPAddress {
            get {
                return Raw.ClientIP_IPAddress;
            }
        }
        
        public string ClientName_ClientName {
            get {
                return Raw.ClientName_ClientName;
            }
        }
        
        public string ClientName_DefaultName {
            get {
                return Raw.ClientName_DefaultName;
            }
        }
        
        public string DesktopGroup_Controller {
            get {
                return Raw.DesktopGroup_Controller;
            }
        }
        
        public string DesktopGroup_Groups {
            get {
                return Raw.DesktopGroup_Groups;
            }
        }
        
        public string DesktopKind_DesktopType {
            get {
                return Raw.DesktopKind_DesktopType;
            }
        }
        
        public string DesktopKind_None {
            get {
                return Raw.DesktopKind_None;
            }
        }
        
        public string DesktopKind_Private {
            get {
                return Raw.DesktopKind_Private;
            }
        }
        
        public string DesktopKind_PrivateApp {
            get {
                return Raw.DesktopKind_PrivateApp;
            }
        }
        
        public string DesktopKind_Shared {
            get {
                return Raw.DesktopKind_Shared;
            }
        }
        
        public string DesktopKind_SharedApp {
            get {
                return Raw.DesktopKind_SharedApp;
            }
        }
        
        public string DesktopTag_Controller {
            get {
                return Raw.DesktopTag_Controller;
            }
        }
        
        public string DesktopTag_DesktopTag {
            get {
                return Raw.DesktopTag_DesktopTag;
            }
        }
        
        /// <summary>
        /// Fetches the raw ElementsHeader text and substitutes filterName for its placeholder,
        /// formatting with Culture. For example, a stored text of "Elements of {0}" with filterName
        /// "Client IP" yields "Elements of Client IP". If the resource is missing, the format
        /// string is null and string.Format throws ArgumentNullException. A null filterName is
        /// formatted as empty text.
        /// </summary>
        public string ElementsHeader(string filterName) {
            return string.Format(Culture, Raw.ElementsHeader, filterName);
        }
        
        /// <summary>
        /// From here on the properties again forward unchanged; only ElementsHeader above needs an
        /// argument.
        /// </summary>
        public string EmptyTextboxError {
            get {
                return Raw.EmptyTextboxError;
            }
        }
        
        public string EnableElement {
            get {
                return Raw.EnableElement;
            }
        }
        
        public string FilterMode_Allow {
            get {
                return Raw.FilterMode_Allow;
            }
        }
        
        public string FilterMode_Deny {
            get {
                return Raw.FilterMode_Deny;
            }
        }
        
        public string ModeHeader {
            get {
                return Raw.ModeHeader;
            }
        }
        
        public string NoDesktopGroupPermission {
            get {
                return Raw.NoDesktopGroupPermission;
            }
        }
        
        public string OrgUnit_BrowseButton {
            get {
                return Raw.OrgUnit_BrowseButton;
            }
        }
        
        public string OrgUnit_ErrorNoDomain {
            get {
                return Raw.OrgUnit_ErrorNoDomain;
            }
        }
        
        public string OrgUnit_OrganizationalUnit {
            get {
                return Raw.OrgUnit_OrganizationalUnit;
            }
        }
        
        public string UserOrGroup_BrowseButton {
            get {
                return Raw.UserOrGroup_BrowseButton;
            }
        }
        
        public string UserOrGroup_Name {
            get {
                return Raw.UserOrGroup_Name;
            }
        }
        
        public string ValidationError {
            get {
                return Raw.ValidationError;
            }
        }
        
        public string WindowTitle {
            get {
                return Raw.WindowTitle;
            }
        }
        
        /// <summary>
        /// Holds the direct lookups that the outer properties wrap. It keeps no culture of its own
        /// and reads the parent's Culture each time. It therefore needs a non-null parent; with a
        /// null parent every getter throws NullReferenceException.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RawInstance
        {
            /// <summary>
            /// Back-reference to the owning instance, set once by the constructor and used only to
            /// read its Culture.
            /// </summary>
            private FilterEditorInstance _parent;

            public RawInstance(FilterEditorInstance parent)
            {
                _parent = parent;
            }

            /// <summary>
            /// Every getter below follows this shape: the key string equals the property name, the
            /// manager is the shared static one, and the culture is the parent's at the time of the
            /// call. Renaming a property without changing its key string, or the reverse, breaks
            /// the match with the resource file.
            /// </summary>
            public string AccessControl_Condition {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("AccessControl_Condition", _parent.Culture);
                }
            }
            
            public string AccessControl_ConnectionMode {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("AccessControl_ConnectionMode", _parent.Culture);
                }
            }
            
            public string AccessControl_DefaultCondition {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("AccessControl_DefaultCondition", _parent.Culture);
                }
            }

            public string AccessControl_DefaultFarmName {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("AccessControl_DefaultFarmName", _parent.Culture);
                }
            }

            public string AccessControl_GatewayFarm {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("AccessControl_GatewayFarm", _parent.Culture);
                }
            }
            
            public string AccessControl_WithAccessGateway {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("AccessControl_WithAccessGateway", _parent.Culture);
                }
            }
            
            public string AccessControl_WithoutAccessGateway {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("AccessControl_WithoutAccessGateway", _parent.Culture);
                }
            }

            public string BranchRepeater_Allow {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("BranchRepeater_Allow", _parent.Culture);
                }
            }

            public string BranchRepeater_ConnectionsLabel {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("BranchRepeater_ConnectionsLabel", _parent.Culture);
                }
            }
            
            public string BranchRepeater_Deny {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("BranchRepeater_Deny", _parent.Culture);
                }
            }

            public string ClientIP_DefaultAddress {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("ClientIP_DefaultAddress", _parent.Culture);
                }
            }
            
            public string ClientIP_IPAddress {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("ClientIP_IPAddress", _parent.Culture);
                }
            }
            
            public string ClientName_ClientName {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("ClientName_ClientName", _parent.Culture);
                }
            }
            
            public string ClientName_DefaultName {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("ClientName_DefaultName", _parent.Culture);
                }
            }
            
            public string DesktopGroup_Controller {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopGroup_Controller", _parent.Culture);
                }
            }
            
            public string DesktopGroup_Groups {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopGroup_Groups", _parent.Culture);
                }
            }
            
            public string DesktopKind_DesktopType {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopKind_DesktopType", _parent.Culture);
                }
            }
            
            public string DesktopKind_None {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopKind_None", _parent.Culture);
                }
            }
            
            public string DesktopKind_Private {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopKind_Private", _parent.Culture);
                }
            }
            
            public string DesktopKind_PrivateApp {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopKind_PrivateApp", _parent.Culture);
                }
            }
            
            public string DesktopKind_Shared {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopKind_Shared", _parent.Culture);
                }
            }
            
            public string DesktopKind_SharedApp {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopKind_SharedApp", _parent.Culture);
                }
            }
            
            public string DesktopTag_Controller {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopTag_Controller", _parent.Culture);
                }
            }
            
            public string DesktopTag_DesktopTag {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("DesktopTag_DesktopTag", _parent.Culture);
                }
            }
            
            /// <summary>
            /// Returns the text unformatted; the outer ElementsHeader method is what fills the
            /// placeholder.
            /// </summary>
            public string ElementsHeader {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("ElementsHeader", _parent.Culture);
                }
            }
            
            public string EmptyTextboxError {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("EmptyTextboxError", _parent.Culture);
                }
            }
            
            public string EnableElement {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("EnableElement", _parent.Culture);
                }
            }
            
            public string FilterMode_Allow {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("FilterMode_Allow", _parent.Culture);
                }
            }
            
            public string FilterMode_Deny {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("FilterMode_Deny", _parent.Culture);
                }
            }
            
            public string ModeHeader {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("ModeHeader", _parent.Culture);
                }
            }
            
            public string NoDesktopGroupPermission {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("NoDesktopGroupPermission", _parent.Culture);
                }
            }
            
            public string OrgUnit_BrowseButton {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("OrgUnit_BrowseButton", _parent.Culture);
                }
            }
            
            public string OrgUnit_ErrorNoDomain {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("OrgUnit_ErrorNoDomain", _parent.Culture);
                }
            }
            
            public string OrgUnit_OrganizationalUnit {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("OrgUnit_OrganizationalUnit", _parent.Culture);
                }
            }
            
            public string UserOrGroup_BrowseButton {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("UserOrGroup_BrowseButton", _parent.Culture);
                }
            }
            
            public string UserOrGroup_Name {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("UserOrGroup_Name", _parent.Culture);
                }
            }
            
            public string ValidationError {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("ValidationError", _parent.Culture);
                }
            }
            
            /// <summary>
            /// Like the other lookups, this resolves through the resource manager's culture
            /// fallback. A culture without its own entry gets the text from a parent or neutral
            /// culture.
            /// </summary>
            public string WindowTitle {
                get {
                    return FilterEditorInstance.ResourceManager.GetString("WindowTitle", _parent.Culture);
                }
            }
        }
    }
}
