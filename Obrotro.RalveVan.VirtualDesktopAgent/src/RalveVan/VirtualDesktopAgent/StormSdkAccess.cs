/*
 * Moves broker desktop policy data between two in-memory streams and the broker through
 * PowerShell. Both directions use one blob: a 32-bit machine length, a 32-bit user length, then
 * the machine bytes followed by the user bytes. LoadPolicyFiles runs Export-BrokerDesktopPolicy,
 * clears both streams and splits the blob into them. SavePolicyFiles builds the blob from the
 * streams and passes it to Import-BrokerDesktopPolicy. Each command goes to the broker named by
 * the AdminAddress parameter.
 */
using System;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    static class StormSdkAccess
    {
        public static void LoadPolicyFiles(string broker, MemoryStream userPoliciesFile,
            MemoryStream machinePoliciesFile)
        {
            var command = CreateDefaultCommand(broker, "Export-BrokerDesktopPolicy");
            var policy = PowershellInvoker.InvokeSingleReturn<byte[]>(command);
            // Both streams are emptied before anything is read, so when the broker returns no data
            // the caller gets two empty streams instead of old content.
            machinePoliciesFile.SetLength(0);
            userPoliciesFile.SetLength(0);
            if (policy != null)
            {
                using (var memoryStream = new MemoryStream(policy))
                using (var binaryReader = new BinaryReader(memoryStream))
                {
                    // BinaryReader reads little-endian, so a header of 10 00 00 00 04 00 00 00
                    // means 16 machine bytes followed by 4 user bytes.
                    int machine = binaryReader.ReadInt32();
                    int user = binaryReader.ReadInt32();
                    // A length of zero or less skips that part and leaves the matching stream
                    // empty.
                    if (machine > 0)
                    {
                        machinePoliciesFile.Write(binaryReader.ReadBytes(machine), 0, machine);
                    }

                    if (user > 0)
                    {
                        userPoliciesFile.Write(binaryReader.ReadBytes(user), 0, user);
                    }
                }
            }
        }

        public static void SavePolicyFiles(MemoryStream userPoliciesFile, MemoryStream machinePoliciesFile,
            string broker, Guid loggingId)
        {
            var machineLength = 0;
            var userLength = 0;
            using (var memoryStream = new MemoryStream())
            using (var binaryWriter = new BinaryWriter(memoryStream))
            {
                if (machinePoliciesFile != null)
                {
                    // A null stream counts as length 0, so its part is left out of the blob and
                    // only the header records it.
                    machineLength = (int) machinePoliciesFile.Length;
                }
                if (userPoliciesFile != null)
                {
                    userLength = (int) userPoliciesFile.Length;
                }

                binaryWriter.Write(machineLength);
                binaryWriter.Write(userLength);
                if (machineLength > 0)
                {
                    // ToArray copies the whole buffer regardless of Position, so the data is taken
                    // from the start even if the caller left the position at the end.
                    byte[] machineBufferData = machinePoliciesFile.ToArray();
                    binaryWriter.Write(machineBufferData, 0, machineLength);
                }
                if (userLength > 0)
                {
                    byte[] userBufferData = userPoliciesFile.ToArray();
                    binaryWriter.Write(userBufferData, 0, userLength);
                }
                // Flushing before ToArray ensures every header and data byte written so far is in
                // memoryStream.
                binaryWriter.Flush();

                var command = CreateDefaultCommand(broker, "Import-BrokerDesktopPolicy");
                command.Parameters.Add("Policy", memoryStream.ToArray());
                // Guid.Empty means no logging id was given, and the LoggingId parameter is then
                // left off the command.
                if (loggingId != Guid.Empty)
                {
                    command.Parameters.Add("LoggingId", loggingId);
                }
                PowershellInvoker.InvokeNoReturn(command);
            }
        }

        private static Command CreateDefaultCommand(string broker, string commandName)
        {
            // The collection initializer adds AdminAddress to the command's existing Parameters
            // collection instead of replacing it.
            return new Command(commandName) { Parameters = { { "AdminAddress", broker } } };
        }
    }
}
