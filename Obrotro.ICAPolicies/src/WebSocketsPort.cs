/*
 * Holds a port number setting and a StateDefault state in a transactional property bag. The Value
 * setter limits the number to 0 through 65535, the range of a 16-bit TCP port, and throws before
 * storing anything outside it. ReadMetadata repeats the same bounds as ValidationMin and
 * ValidationMax for editors. The bag raises Preparing, which runs the empty Validate, and holds
 * the PropertyChanged handlers.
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
    public sealed class WebSocketsPort : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public WebSocketsPort()
        {
            _properties = new TransactionalPropertyBag(this);
            // Preparing calls Validate, which does nothing, so the port range is enforced only
            // when Value is assigned.
            _properties.Preparing += (s, e) => Validate();
        }

        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set<StateDefault>("State", value); } }

        [SettingParameter]
        public int Value { get { return _properties.Get<int>("Value"); } set { if ((value < 0) || (value > 65535)) throw new System.InvalidOperationException(Resources.TCPPort_ValidationMessage); _properties.Set<int>("Value", value); } }

        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Lookups ignore case, and Add throws if a key is added twice in any casing.
            var metaInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metaInfo.Add("ObrotroCategory", "ICA\\WebSockets");
            // The default "8008" is a string and lies inside the setter's 0 to 65535 range.
            metaInfo.Add("default", "8008");
            metaInfo.Add("ValidationMin", "0");
            // ValidationMin and ValidationMax here must stay equal to the setter's bounds, or the
            // editor and the setter would accept different values.
            metaInfo.Add("ValidationMax", "65535");
            metaInfo.Add("ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.TCPPort_ValidationMessage");
            metaInfo.Add("sv", "P=XA,6.5;P=XD,7.0,*,B;");
            // Names the other two WebSockets settings, each of which lists this one among its
            // related settings.
            metaInfo.Add("RelatedSettings", "AcceptWebSocketsConnections;WSTrustedOriginServerList");
            metaInfo.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metaInfo.Add("Template.Parameter.path", "ICAPolicies");
            metaInfo.Add("Template.Parameter.name", "WebSocketsPort");
            metaInfo.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metaInfo.Add("Template.InternalName", "WebSocketsPort");
            return metaInfo;
        }
    }
}
