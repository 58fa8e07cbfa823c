/*
 * Holds group policy data from a PowerShell byte array reference as a user stream and a machine
 * stream. The constructor fills one or both streams from the referenced array, callers work on
 * those streams, and Save writes them back into the same reference. With only User or only
 * Computer set, the array is that side's raw bytes. Otherwise it holds two Int32 lengths, machine
 * then user, then the machine bytes and the user bytes.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Management.Automation;

namespace Obrotro.GroupPolicy.Schema.GpoDescriptors
{
    public class ByteArrayGpo : IDescriptor
    {
        private readonly MemoryStream _userStream;
        private readonly MemoryStream _machineStream;
        private readonly RuntimeDefinedParameterDictionary _parameters;

        public static object CreateParameters()
        {
            var parameters = new RuntimeDefinedParameterDictionary();
            parameters["ByteArray"] = new RuntimeDefinedParameter("ByteArray", typeof(PSReference), new Collection<Attribute> { new ParameterAttribute { ParameterSetName = "ByteArray", Mandatory = true } });
            parameters["User"] = new RuntimeDefinedParameter("User", typeof(SwitchParameter), new Collection<Attribute> { new ParameterAttribute { ParameterSetName = "ByteArray" } });
            // The dictionary key is Computer while the parameter name is ByteArrayComputer; the
            // constructor looks it up by the key.
            parameters["Computer"] = new RuntimeDefinedParameter("ByteArrayComputer", typeof(SwitchParameter), new Collection<Attribute> { new ParameterAttribute { ParameterSetName = "ByteArray" } });
            parameters["Xml"] = new RuntimeDefinedParameter("Xml", typeof(SwitchParameter), new Collection<Attribute> { new ParameterAttribute { ParameterSetName = "ByteArray" } });

            return parameters;
        }

        public ByteArrayGpo(RuntimeDefinedParameterDictionary parameters)
        {
            _parameters = parameters;

            var bytes = (byte[])BlobReference.Value;
            var userSet = _parameters["User"].IsSet;
            var machineSet = _parameters["Computer"].IsSet;

            // Exactly one switch selects single-side mode: the other stream stays null, and its
            // Get method returns null.
            if (userSet && !machineSet)
            {
                _userStream = new MemoryStream();
                if (bytes != null && bytes.Length > 0)
                    _userStream.Write(bytes, 0, bytes.Length);
            }
            else if (machineSet && !userSet)
            {
                _machineStream = new MemoryStream();
                if (bytes != null && bytes.Length > 0)
                    _machineStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                // If both switches are set or neither is, both streams exist, and a null or empty
                // array leaves them empty.
                _userStream = new MemoryStream();
                _machineStream = new MemoryStream();

                if (bytes == null || bytes.Length == 0)
                    return;

                using (var stream = new MemoryStream(bytes))
                using (var reader = new BinaryReader(stream))
                {
                    // Example: a 13-byte array with lengths 3 and 2 gives 3 machine bytes and 2
                    // user bytes. An array shorter than eight bytes makes ReadInt32 throw
                    // EndOfStreamException, and a length of zero or less reads nothing.
                    var machineLength = reader.ReadInt32();
                    var userLength = reader.ReadInt32();

                    if (machineLength > 0)
                        _machineStream.Write(reader.ReadBytes(machineLength), 0, machineLength);

                    if (userLength > 0)
                        _userStream.Write(reader.ReadBytes(userLength), 0, userLength);
                }
            }
        }

        public object GetMachineType()
        {
            return GpoType.Stream;
        }

        public object GetUserType()
        {
            return GpoType.Stream;
        }

        public object GetUserGpo()
        {
            return _userStream;
        }

        public object GetMachineGpo()
        {
            return _machineStream;
        }

        public bool UseXml()
        {
            return _parameters["Xml"].IsSet;
        }

        public void Save()
        {
            // Follows the constructor's mode: a lone stream is written back as raw bytes with no
            // header.
            if (_userStream != null && _machineStream == null)
            {
                var stream = _userStream;
                BlobReference.Value = ReadGpo(stream);
            }
            else if (_machineStream != null && _userStream == null)
            {
                var stream = _machineStream;
                BlobReference.Value = ReadGpo(stream);
            }
            else
            {

                // Even with both streams empty, this writes an eight-byte header of two zeros.
                var blob = new MemoryStream();
                using (var writer = new BinaryWriter(blob))
                {
                    var machineLength = (int)_machineStream.Length; 
                    var userLength = (int)_userStream.Length;

                    writer.Write(machineLength);
                    writer.Write(userLength);

                    if (machineLength > 0)
                    {
                        writer.Write(_machineStream.ToArray(), 0, machineLength);
                    }

                    if (userLength > 0)
                        writer.Write(_userStream.ToArray(), 0, userLength);

                    writer.Flush();
                    // The stream is read before the using block ends, because disposing the
                    // BinaryWriter closes blob.
                    BlobReference.Value = ReadGpo(blob);
                }
            }
        }

        private byte[] ReadGpo(MemoryStream stream)
        {
            // Copies the whole stream whatever its position. Writes leave the position at the end,
            // so rewinding to 0 is what lets the read see the data.
            var blob = new byte[stream.Length];
            if (blob.Length > 0)
            {
                stream.Position = 0;
                stream.Read(blob, 0, (int)stream.Length);
            }
            return blob;
        }

        private PSReference BlobReference
        {
            get { return (PSReference)_parameters["ByteArray"].Value; }
        }
    }
}
