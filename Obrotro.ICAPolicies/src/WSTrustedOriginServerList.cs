/*
 * Holds a free-text setting and a StateDefault state in a transactional property bag. Preparing on
 * the bag runs Validate, and the bag manages PropertyChanged subscriptions. ReadMetadata returns a
 * new case-insensitive dictionary that places the setting with the other WebSockets settings,
 * gives "*" as the default text and names a string editor.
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
    public sealed class WSTrustedOriginServerList : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public WSTrustedOriginServerList()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate is empty, so Preparing passes Value through unchecked, whatever its text.
            _properties.Preparing += (s, e) => Validate();
        }

        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set<StateDefault>("State", value); } }

        [SettingParameter]
        public string Value { get { return _properties.Get<string>("Value"); } set { _properties.Set<string>("Value", value); } }

        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            var metaInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metaInfo.Add("ObrotroCategory", "ICA\\WebSockets");
            // The default is the single character "*", kept as text like every other value in this
            // dictionary.
            metaInfo.Add("default", "*");
            metaInfo.Add("sv", "P=XA,6.5;P=XD,7.0,*,B;");
            // Lists the other two WebSockets settings, separated by a semicolon; each of them
            // lists this one in return.
            metaInfo.Add("RelatedSettings", "AcceptWebSocketsConnections;WebSocketsPort");
            metaInfo.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metaInfo.Add("Template.Parameter.path", "ICAPolicies");
            metaInfo.Add("Template.Parameter.name", "WSTrustedOriginServerList");
            // A string editor is named here, while the integer settings use SimpleNumericEdit.
            metaInfo.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            metaInfo.Add("Template.InternalName", "WSTrustedOriginServerList");
            return metaInfo;
        }
    }
}
