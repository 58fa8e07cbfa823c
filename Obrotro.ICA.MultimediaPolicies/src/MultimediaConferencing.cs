using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.ICA.MultimediaPolicies.Properties;

namespace Obrotro.ICA.MultimediaPolicies
{
    /// <summary>
    /// Enables the multimedia conferencing support for a server.
    /// </summary>
    [SettingDataObjectAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This method is auto-generated.")]
    public sealed class MultimediaConferencing : INotifyPropertyChanged
    {
        /// <summary>
        /// The setting's value and its notifications are both kept by this bag.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Constructs a new MultimediaConferencing configuration.
        /// </summary>
        public MultimediaConferencing()
        {
            // The bag is bound to this instance so that raised events name it as the sender.
            _properties = new TransactionalPropertyBag(this);
            // Validation runs on Preparing, so a failing check aborts the save.
            _properties.Preparing +=
                (s, e) =>
                {
                    Validate();
                };
        }

        /// <summary>
        /// State
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This property is auto-generated.")]
        [SettingParameterAttribute()]
        public StateAllowed State
        {
            // The key "State" and the property name must match for notifications to be correct.
            get { return _properties.Get<StateAllowed>("State"); }
            set { _properties.Set<StateAllowed>("State", value); }
        }

        /// <summary>
        /// Fired when a propery is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // The bag, not this class, keeps the handler list.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Runs schema validation. Should be called just prior to save/submit.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Gets metadata name/values that are required for loading and saving this data object.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<String, String> ReadMetadata()
        {
            // Keys ignore case and must be unique under that comparison.
            return new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
                {
                    { @"ObrotroCategory", @"ICA\Multimedia" },
                    { @"default", @"true" },
                    { @"ExternalName", @"MultimediaConferencing" },
                    { @"sv", @"P=XA;P=XD,*,*,B;" },
                    { @"RelatedSettings", @"EnableRAVE" },
                    { @"Template.Parameter.phase", @"$cpt:Phase.Machine" },
                    { @"Template.Parameter.path", @"MultimediaPolicies" },
                    { @"Template.Parameter.name", @"EnableConferencing" },
                    { @"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                    { @"Template.InternalName", @"EnableConferencing" },
                   };
        }
    }
}
