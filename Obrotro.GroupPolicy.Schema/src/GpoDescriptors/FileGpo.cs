using System;
using System.Collections.ObjectModel;
using System.Management.Automation;

namespace Obrotro.GroupPolicy.Schema.GpoDescriptors
{
    /// <summary>
    /// One side, machine (-Computer) or user (-User), of a policy held in a file whose full path is
    /// given by -FileGpo; -Xml reads and writes it as an XML document.
    /// </summary>
    public class FileGpo : IDescriptor
    {
        private readonly RuntimeDefinedParameterDictionary _parameters;

        public static RuntimeDefinedParameterDictionary CreateParameters()
        {
            var parameters = new RuntimeDefinedParameterDictionary();
            parameters["FileGpo"] = new RuntimeDefinedParameter("FileGpo", typeof(string), new Collection<Attribute> { new ParameterAttribute { ParameterSetName = "File", Mandatory = true } });
            parameters["Computer"] = new RuntimeDefinedParameter("Computer", typeof(SwitchParameter), new Collection<Attribute> { new ParameterAttribute { ParameterSetName = "File" } });
            parameters["User"] = new RuntimeDefinedParameter("User", typeof(SwitchParameter), new Collection<Attribute> { new ParameterAttribute { ParameterSetName = "File" } });
            parameters["Xml"] = new RuntimeDefinedParameter("Xml", typeof(SwitchParameter), new Collection<Attribute> { new ParameterAttribute { ParameterSetName = "File" } });

            return parameters;
        }

        public FileGpo(RuntimeDefinedParameterDictionary parameters)
        {
            _parameters = parameters;

            // A file holds one side only, so exactly one of -Computer and -User names it.
            if (IsMachine == IsUser)
                throw new ArgumentException("Specify either -Computer or -User with -FileGpo.");
        }

        public object GetMachineType()
        {
            return GpoType.File;
        }

        public object GetUserType()
        {
            return GpoType.File;
        }

        public object GetMachineGpo()
        {
            return IsMachine ? FilePath : null;
        }

        public object GetUserGpo()
        {
            return IsUser ? FilePath : null;
        }

        public bool UseXml()
        {
            return _parameters["Xml"].IsSet;
        }

        private bool IsMachine
        {
            get { return _parameters["Computer"].IsSet; }
        }

        private bool IsUser
        {
            get { return _parameters["User"].IsSet; }
        }

        private string FilePath
        {
            get { return (string)_parameters["FileGpo"].Value; }
        }
    }
}
