/*
 * Wraps a farm's user and machine policy data as two in-memory streams, chosen by a controller
 * name that a PowerShell caller supplies as a dynamic parameter. CreateParameters builds the
 * parameter dictionary. Once bound, that dictionary is passed to the constructor, and every later
 * load or save reads its values. GetUserGpo, GetMachineGpo and Refresh fill both streams through
 * StormSdkAccess.LoadPolicyFiles, and Save writes the same two streams back through
 * StormSdkAccess.SavePolicyFiles.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Management.Automation;
using Obrotro.RalveVan.VirtualDesktopAgent;

namespace Obrotro.GroupPolicy.Schema.GpoDescriptors
{
	public class XDFarm
    {
        /// <summary>
        /// Holds the bound dynamic parameters. Controller is read on every load and save, so
        /// binding must finish before those calls.
        /// </summary>
        private readonly RuntimeDefinedParameterDictionary _parameters;
        /// <summary>
        /// Null until the first load. LoadStreams creates both streams together, and later loads
        /// refill these same objects.
        /// </summary>
        private MemoryStream _userPolicies;
        private MemoryStream _machinePolicies;

        /// <summary>
        /// Both parameters belong to the set named Controller. The keys used here must match the
        /// lookups in Save and LoadStreams.
        /// </summary>
        public static RuntimeDefinedParameterDictionary CreateParameters()
        {
            var parameters = new RuntimeDefinedParameterDictionary
                                 {
                                     {
                                         "Controller",
                                         new RuntimeDefinedParameter(
                                             "Controller",
                                             typeof (string),
                                             new Collection<Attribute>
                                                 {
                                                     new ParameterAttribute
                                                         {
                                                             // Within the Controller set, PowerShell's binder
                                                             // requires a value, so Save and LoadStreams cast
                                                             // Value straight to string.
                                                             Mandatory = true,
                                                             ParameterSetName = "Controller"
                                                         }
                                                 }
                                             )
                                         },
                                     {
                                         "LoggingId",
                                         new RuntimeDefinedParameter(
                                             "LoggingId",
                                             typeof (Guid),
                                             new Collection<Attribute>
                                                 {
                                                     new ParameterAttribute
                                                         {
                                                             // May be omitted, in which case Save sends
                                                             // Guid.Empty.
                                                             Mandatory = false,
                                                             ParameterSetName = "Controller"
                                                         }
                                                 }
                                             )
                                         }
                                 };
            return parameters;
        }

        public XDFarm(RuntimeDefinedParameterDictionary parameters)
		{
		    _parameters = parameters;
		}

        public Stream GetUserGpo()
        {
            // The first call loads both streams, so a following GetMachineGpo finds its stream
            // ready and does not reload.
            if (_userPolicies == null)
			{
                LoadStreams();
            }

            return _userPolicies;
        }

        public Stream GetMachineGpo()
        {
            if (_machinePolicies == null)
            {
                LoadStreams();
            }

            return _machinePolicies;
        }

        public string SupportedVersions()
        {
            return "P=XD;S=XD";
        }

        public bool UseXml()
        {
            return true;
        }

        public void Save()
        {
            string controller = (string) _parameters["Controller"].Value;
            // IsSet tells an omitted LoggingId from a supplied one, because unboxing an unset null
            // Value to Guid would throw.
            Guid loggingId = _parameters["LoggingId"].IsSet
                                 ? (Guid) _parameters["LoggingId"].Value
                                 : Guid.Empty;

            StormSdkAccess.SavePolicyFiles(_userPolicies, _machinePolicies, controller, loggingId);
        }

        public void Refresh()
        {
            // Reloads into the existing streams, so Stream references returned earlier still point
            // at the refreshed data.
            LoadStreams();
        }

        private void LoadStreams()
        {
            // Testing only the user stream is enough because both streams are assigned in the same
            // branch.
            if (_userPolicies == null)
            {
                _userPolicies = new MemoryStream();
                _machinePolicies = new MemoryStream();
            }

            string controller = (string) _parameters["Controller"].Value;

            StormSdkAccess.LoadPolicyFiles(controller, _userPolicies, _machinePolicies);
        }
    }
}
