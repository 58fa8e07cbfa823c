/*
 * Holds a user-phase policy setting made of USB rule lines, where each line is
 * whitespace-separated Key=hex tokens that may end in a '#' comment. State and the line collection
 * are both kept in a TransactionalPropertyBag. The bag's Preparing event runs Validate, which
 * rejects the lines only while State is Enabled. ReadMetadata gives the editor and template
 * description, and its ValidationExpression names the same AreValuesValid check.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.VCPolicies
{
	[SettingDataObject]
    public sealed class ClientUsbDeviceOptimizationRules : INotifyPropertyChanged
    {
        /// <summary>
        /// Each line is trimmed and cut at its first '#'. The rest is split on whitespace, and
        /// empty pieces are skipped. Every piece must be one of the seven keys, '=', then hex
        /// digits with an optional 0x, in any case. For example, "VID=0x1A2b PID=10 # hub" passes
        /// but "VID=12G4" fails. An empty collection, or a line holding only a comment, passes.
        /// </summary>
        public bool AreValuesValid()
        {
            return Values.All(v => v.Trim().Split('#')[0].Split().Where(s => !string.IsNullOrEmpty(s.Trim())).All(s => Regex.Match(s.Trim(), @"^(Mode|VID|PID|REL|Class|Subclass|Prot)=(0x)?[0-9a-f]+$", RegexOptions.IgnoreCase).Success));
        }

        public ClientUsbDeviceOptimizationRules(TransactionalCollection<string> initialValues)
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs on every Preparing raised by the bag, and whatever it throws surfaces
            // from that raise.
            _properties.Preparing += (s, e) => Validate();
            _properties.Set("Values", initialValues);
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        
        /// <summary>
        /// Has no setter, so the collection is the one given to the constructor and is changed in
        /// place.
        /// </summary>
        [SettingParameter()]
        public TransactionalCollection<string> Values
        {
            get { return _properties.Get<TransactionalCollection<string>>("Values"); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value);}
            remove { _properties.RemovePropertyChangedHandler(this, value);}
        }
        
        /// <summary>
        /// Any state other than Enabled skips the check, so malformed lines can be held while the
        /// setting is off.
        /// </summary>
        public void Validate()
        {
            if (State == StateDefault.Enabled && !AreValuesValid())
            {
                throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.ClientUsbDeviceOptimizationRules_Invalid);
            }
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase){
				{"ObrotroCategory", @"ICA\USBDevices"}, 
				{"default", @""}, 
				{"ValidationExpression", @"!AreValuesValid()"}, 
				{"ValidationMessage", @"Obrotro.ICA.Properties.Resources.ClientUsbDeviceOptimizationRules_Invalid"}, 
				{"sv", @"P=XD,7.6,*,B;"}, 
				{"RelatedSettings", @"AllowUSBSupport;USBDeviceRules"}, 
				{"Template.Parameter.phase", @"$t:Phase.User"}, 
				{"Template.Parameter.path", @"VCPolicies"}, 
				{"Template.Parameter.name", @"ClientUsbDeviceOptimizationRules"}, 
				{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit"}, 
				{"Template.InternalName", @"ClientUsbDeviceOptimizationRules"}
			};
        }
        /// <summary>
        /// Stores State and Values under the string keys used in Get and Set, so the spellings must
        /// match.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    }
}
