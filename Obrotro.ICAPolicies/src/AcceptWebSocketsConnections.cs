/*
 * Holds one allow-or-prohibit setting as a data object. Its State lives in a transactional
 * property bag rather than a field, and a static dictionary describes the setting to callers. The
 * bag raises Preparing, which runs Validate, and it also keeps the PropertyChanged subscriptions,
 * so notifications come from the bag when State is set. ReadMetadata needs no instance and builds
 * a new dictionary on each call.
 */
using System;
using System.Collections.Generic;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System.ComponentModel;
using Obrotro.ICAPolicies.Properties;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class AcceptWebSocketsConnections : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public AcceptWebSocketsConnections()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate is hooked here so it runs each time the bag raises Preparing; because its
            // body is empty, preparation adds no rule of its own.
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public StateAllowed State { get { return _properties.Get<StateAllowed>("State"); } set { _properties.Set<StateAllowed>("State", value); } }

        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys compare case-insensitively, so a lookup of "DEFAULT" finds "default", and Add
            // throws ArgumentException if a key is repeated in any casing.
            var metaInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metaInfo.Add("ObrotroCategory", "ICA\\WebSockets");
            metaInfo.Add("default", "false");
            metaInfo.Add("sv", "P=XA,6.5;P=XD,7.0,*,B;");
            // The setting names are joined by semicolons, and each matches the InternalName of
            // another class in this namespace.
            metaInfo.Add("RelatedSettings", "WebSocketsPort;WSTrustedOriginServerList");
            metaInfo.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metaInfo.Add("Template.Parameter.path", "ICAPolicies");
            metaInfo.Add("Template.Parameter.name", "AcceptWebSocketsConnections");
            metaInfo.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            metaInfo.Add("Template.InternalName", "AcceptWebSocketsConnections");
            return metaInfo;
        }
    }
}
