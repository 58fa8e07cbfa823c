/*
 * Describes the local group policy object, which keeps no per-instance data. The constructor
 * ignores its parameters, and both sides report the LocalGpo type with an empty string as their
 * object. CreateParameters declares the Local parameter set, and InitializeDefaultDrives yields
 * exactly one prefilled dictionary built from it.
 */
using System;
using System.Management.Automation;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obrotro.GroupPolicy.Schema.GpoDescriptors
{
    public class LocalGpo : IDescriptor
    {
        public static RuntimeDefinedParameterDictionary CreateParameters()
        {
            var parameters = new RuntimeDefinedParameterDictionary();

            parameters["LocalGpo"] = new RuntimeDefinedParameter("LocalGpo", typeof(string),
                                                         new Collection<Attribute>
                                                             {
                                                                 new ParameterAttribute { ParameterSetName = "Local" }
                                                             });

            parameters["LocalUser"] = new RuntimeDefinedParameter("LocalUser", typeof(string),
                                                         new Collection<Attribute>
                                                             {
                                                                 new ParameterAttribute { ParameterSetName = "Local", Position = 0} 
                                                             });

            return parameters;
        }

        public static IEnumerable<RuntimeDefinedParameterDictionary> InitializeDefaultDrives()
        {
            var defaultParameters = CreateParameters();
            // Assigning Value also marks the parameter as set.
            defaultParameters["LocalGpo"].Value = "unused";
            // Name is added with no attributes, so it belongs to no parameter set, and its value
            // is LocalGpo.
            defaultParameters["Name"] = new RuntimeDefinedParameter {Name = "Name", Value = "LocalGpo"};
            yield return defaultParameters;
        }

        public LocalGpo(RuntimeDefinedParameterDictionary parameters)
        { }

        public string SupportedVersions()
        {
            return "P=*;S=AD";
        }

        public object GetUserType()
        {
            return GpoType.LocalGpo;
        }

        public object GetMachineType()
        {
            return GpoType.LocalGpo;
        }

        public object GetUserGpo()
        {
            return string.Empty;
        }

        public object GetMachineGpo()
        {
            return string.Empty;
        }
    }
}
