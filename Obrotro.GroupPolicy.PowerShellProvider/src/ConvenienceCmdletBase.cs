using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Obrotro.GroupPolicy.PowerShellProvider.Resources;
using Obrotro.GroupPolicy.Utilities.Transactions;


namespace Obrotro.GroupPolicy.PowerShellProvider
{
    /// <summary>
    /// An abstract base class that encapsulates convenience routines for 
    /// "true" cmdlets. All FAS-bound cmdlets descend from here.
    /// </summary>
    public abstract class ConvenienceCmdletBase : PSCmdlet
    {
        /// <summary>
        /// Each cmdlet owns two temp files, one per policy half, removed in EndProcessing.
        /// </summary>
        readonly string m_driveName;
        bool m_driveMounted;
        readonly string m_computerTempFileAuto;
        readonly string m_userTempFileAuto;
        readonly string m_computerTempFile;
        readonly string m_userTempFile;

        
        protected ConvenienceCmdletBase(string driveName)
        {
            m_driveName = driveName;

            // GetTempFileName creates an empty file; the ".cab" path beside it is the one the
            // drives use, and both are deleted later.
            m_computerTempFileAuto = Path.GetTempFileName();
            m_computerTempFile = m_computerTempFileAuto + ".cab";
            m_userTempFileAuto = Path.GetTempFileName();
            m_userTempFile = m_userTempFileAuto + ".cab";
        }


        /// <summary>
        /// Writes a message to the cmdlet's debug log.
        /// </summary>
        /// <param name="formatString">The format string used to construct the debug message.</param>
        /// <param name="arguments">Arguments to be used with the format string.</param>
        /// <seealso cref="WriteDebug"/>
        protected virtual void CmdletLog(string formatString, params object[] arguments)
        {
            WriteDebug(String.Format(formatString, arguments));
        }


        /// <summary>
        /// Returns the name of the mounted FAS drive.
        /// </summary>
        protected string DriveName
        {
            get { return m_driveName; }
        }


        /// <summary>
        /// Retrieves an array of bytes containing a blob of FAS data.
        /// </summary>
        /// <remarks>The format of the blob returned is as follows:
        /// 
        /// <blockquote>
        /// <code><![CDATA[
        /// 
        /// bytes    payload
        /// [ 0- 3 ] number of bytes in computer settings block
        /// [ 4- 7 ] number of bytes in user settings block
        /// [ 8-n1 ] computer settings block
        /// [n1-n2 ] user setttings block
        /// 
        /// ]]></code>
        /// </blockquote>
        /// 
        /// </remarks>
        protected byte[] ReadBlob()
        {
            byte[] computerBlob = new byte[] { };
            byte[] userBlob = new byte[] { };

            // A missing file gives a zero-length block, so the header then records 0 for that
            // half.
            if (File.Exists(m_computerTempFile))
            {
                computerBlob = ReadPartialBlob(m_computerTempFile);
            }

            if (File.Exists(m_userTempFile))
            {
                userBlob = ReadPartialBlob(m_userTempFile);
            }

            using (MemoryStream mem = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(mem))
                {
                    // Lengths come first as two 4-byte ints, so the computer block starts at byte
                    // 8; e.g. 100 and 50 give a 158-byte blob.
                    writer.Write(computerBlob.Length);
                    writer.Write(userBlob.Length);

                    writer.Write(computerBlob);
                    writer.Write(userBlob);
                }

                return mem.ToArray();
            }
        }


        /// <summary>
        /// Splits a blob laid out as ReadBlob writes it and stores each non-empty half to its temp
        /// file; must run before MountDrive.
        /// </summary>
        protected void WriteBlob(byte[] blob)
        {
            using (MemoryStream mem = new MemoryStream(blob))
            using (BinaryReader reader = new BinaryReader(mem))
            {
                int computerBlobLength = reader.ReadInt32();
                int userBlobLength = reader.ReadInt32();

                // Halves of length zero are skipped because WritePartialBlob rejects empty data.
                if (computerBlobLength > 0) WritePartialBlob(reader.ReadBytes(computerBlobLength), m_computerTempFile);
                if (userBlobLength > 0) WritePartialBlob(reader.ReadBytes(userBlobLength), m_userTempFile);
            }
        }


        /// <summary>
        /// Invokes a PowerShell scriptlet that does not return any results to the caller.
        /// </summary>
        protected void ExecuteWithoutResults(string script)
        {
            ExecuteWithResults(script);
        }

        /// <summary>
        /// Invokes a PowerShell scriptlet that does not return any results to the caller.
        /// </summary>
        protected void ExecuteWithoutResults(string script, object[] arguments)
        {
            ExecuteWithResults(script, arguments);
        }

        /// <summary>
        /// Invokes a PowerShell scriptlet and returns its results to the cmdlet.
        /// </summary>
        protected Collection<PSObject> ExecuteWithResults(string script)
        {
            return ExecuteWithResults(script, new object[]{});
        }

        /// <summary>
        /// Invokes a PowerShell scriptlet and returns its results to the cmdlet.
        /// </summary>
        protected Collection<PSObject> ExecuteWithResults(string script, object[] arguments)
        {
            CmdletLog("Executing SelbeVel assistance scriptlet: {0}", script);

            // Only errors are merged into the output; results come back to the caller instead of
            // the pipeline.
            Collection<PSObject> results = InvokeCommand.InvokeScript(script, false, PipelineResultTypes.Error, null, arguments);

            CmdletLog("Scriptlet produced {0} results.", results.Count);

            return results;
        }


        /// <summary>
        /// Instructs the FAS provider to mount the FAS data store.
        /// </summary>
        protected void MountDrive()
        {
            // Mounting twice would reuse the flag for drives already present; calls must pair with
            // UnmountDrive.
            if (m_driveMounted)
            {
                // can't mount it twice
                throw new InvalidOperationException("Drive already mounted.");
            }

            // Creating the drive only when absent lets an existing drive of the same name be
            // reused rather than fail.
            const string computerSettingsCommand =
@"if (-not (Get-PSDrive $args[0] -ErrorAction SilentlyContinue)) { New-PSDrive -Name $args[0] -Root \ -PSProvider ObrotroGroupPolicy -FileGpo $args[1] -Computer -Xml }";

            // first we set up the drive for computer
            ExecuteWithoutResults(computerSettingsCommand, new object[]{DriveName + "_Computer", m_computerTempFile});

            const string userSettingsCommand =
@"if (-not (Get-PSDrive $args[0] -ErrorAction SilentlyContinue)) { New-PSDrive -Name $args[0] -Root \ -PSProvider ObrotroGroupPolicy -FileGpo $args[1] -User -Xml }";
            // now we do it for user
            ExecuteWithoutResults(userSettingsCommand, new object[]{DriveName + "_User", m_userTempFile});

            // Set only after both drives are created, so an exception leaves the state unmounted.
            m_driveMounted = true;
        }


        /// <summary>
        /// Instructs the FAS provider to unmount the FAS data store, releasing its resources.
        /// </summary>
        protected void UnmountDrive()
        {
            if (!m_driveMounted)
            {
                // can't unmount if it's not mounted
                throw new InvalidOperationException("Drive not mounted.");
            }

            const string unmountCommand =
@"Remove-PSDrive -Name $args[0]";

            // The computer drive is removed first; if that throws, the flag stays true.
            ExecuteWithoutResults(unmountCommand, new object[]{ DriveName + "_Computer" });
            ExecuteWithoutResults(unmountCommand, new object[]{ DriveName + "_User" });

            m_driveMounted = false;
        }


        /// <summary>
        /// Makes sure a given PSSnapin is loaded before cmdlet execution continues.
        /// </summary>
        protected void EnsureSnapin(string snapinName)
        {
            const string checkForSnapin =
@"$snapinName = $args[0]; Get-PSSnapin | ?{$_.Name -eq $snapinName}";

            Collection<PSObject> results = ExecuteWithResults(checkForSnapin, new object[]{snapinName});

            // No matching snapin means it is not loaded yet.
            if (results.Count == 0)
            {
                CmdletLog("Snapin {0} is not yet loaded. Loading now.", snapinName);
                ExecuteWithoutResults("Add-PSSnapin $args[0]", new object[]{snapinName});
            }
            else
            {
                CmdletLog("Snapin {0} is already loaded.", snapinName);
            }
        }


        /// <summary>
        /// Retrieves a named boolean setting from FAS.
        /// </summary>
        /// <returns>The value of the named setting, or  <c>null</c> if the setting does not appear.</returns>
        protected bool? RetrieveBooleanProperty(string propertyName, string propertyPath, bool skipIfUnconfigured)
        {
            // Any State other than "Allowed" reads as false, including NotConfigured when not
            // skipped.
            return (bool?)RetrieveProperty(propertyName, propertyPath, skipIfUnconfigured, "State", info => (info.Value.ToString() == "Allowed"));
        }

        /// <summary>
        /// Stores a named boolean setting into FAS.
        /// </summary>
        protected void StoreBooleanProperty(string propertyPath, bool newValue)
        {
            string state = (newValue ? "Allowed" : "Prohibited");

            StoreProperty(propertyPath, "State", state); 
        }
        
        /// <summary>
        /// Retrieves a named integer setting from FAS.
        /// </summary>
        /// <returns>The value of the named setting, or  <c>null</c> if the setting does not appear.</returns>
        protected int? RetrieveIntegerProperty(string propertyName, string propertyPath, bool skipIfUnconfigured)
        {
            // The cast throws if the stored value is not a boxed int.
            return (int?)RetrieveProperty(propertyName, propertyPath, skipIfUnconfigured, "Value", info => info.Value);
        }

        /// <summary>
        /// Stores a named integer setting into FAS.
        /// </summary>
        protected void StoreIntegerProperty(string propertyPath, int newValue)
        {
            StoreProperty(propertyPath, "Value", newValue); 
        }

        /// <summary>
        /// Retrieves a named string property from FAS.'
        /// </summary>
        /// <returns>The value of the named setting, or  <c>null</c> if the setting does not appear.</returns>
        protected string RetrieveStringProperty(string propertyName, string propertyPath, bool skipIfUnconfigured)
        {
            return (string)RetrieveProperty(propertyName, propertyPath, skipIfUnconfigured, "Value", info => info.Value);
        }

        /// <summary>
        /// Stores a named string setting into FAS.
        /// </summary>
        protected void StoreStringProperty(string propertyPath, string newValue)
        {
            StoreProperty(propertyPath, "Value", newValue); 
        }

        /// <summary>
        /// Retrieves a named enumeration setting from FAS.
        /// </summary>
        /// <returns>The value of the named setting, or  <c>null</c> if the setting does not appear.</returns>
        protected string RetrieveEnumerationProperty(string propertyName, string propertyPath, bool skipIfUnconfigured)
        {
            return (string)RetrieveProperty(propertyName, propertyPath, skipIfUnconfigured, "Value", info => info.Value.ToString());
        }

        /// <summary>
        /// Stores a named enumeration setting into FAS.
        /// </summary>
        protected void StoreEnumerationProperty(string propertyPath, string newValue)
        {
            StoreProperty(propertyPath, "Value", newValue);
        }

        /// <summary>
        /// Retrieves a named multistring setting from FAS.
        /// </summary>
        /// <returns>The value of the named setting, or  <c>null</c> if the setting does not appear.</returns>
        protected string[] RetrieveMultistringProperty(string propertyName, string propertyPath, bool skipIfUnconfigured)
        {
            // Multistring values are read from the "Values" property, not "Value".
            return (string[])RetrieveProperty(propertyName, propertyPath, skipIfUnconfigured, "Values", ExtractMultistringProperty);
        }

        /// <summary>
        /// Stores a named multistring setting into FAS.
        /// </summary>
        protected void StoreMultistringProperty(string propertyPath, string[] newValue)
        {
            StoreProperty(propertyPath, "Values", newValue);
        }

        protected void SetUnconfigured(string propertyPath)
        {
            const string changeToUnconfigured =
@"Set-ItemProperty -Path $args[0] -Name State -Value NotConfigured";

            ExecuteWithoutResults(changeToUnconfigured, new object[]{propertyPath});
        }


        #region Cmdlet core framework

        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            // The provider's snapin must be loaded before any drive or property command runs.
            EnsureSnapin("Obrotro.Common.GroupPolicy");
        }


        protected override void EndProcessing()
        {
            try
            {
                // Unmounting before deleting releases the drives that may hold the temp files.
                if (m_driveMounted)
                {
                    UnmountDrive();
                }
                CmdletLog("Attempting to delete temp file {0}", m_computerTempFile);
                // File.Delete does nothing for a missing file, so halves never written do not fail
                // here.
                File.Delete(m_computerTempFile);
                
                CmdletLog("Attempting to delete temp file {0}", m_computerTempFileAuto);
                File.Delete(m_computerTempFileAuto);

                CmdletLog("Attempting to delete temp file {0}", m_userTempFile);
                File.Delete(m_userTempFile);
                CmdletLog("Attempting to delete temp file {0}", m_userTempFileAuto);
                File.Delete(m_userTempFileAuto);
            }
            finally
            {
                // The base step always runs, even if unmount or deletion throws.
                base.EndProcessing();
            }
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Reading is allowed only while mounted, since the drives fill these files.
        /// </summary>
        private byte[] ReadPartialBlob(string tempFile)
        {
            if (!m_driveMounted)
            {
                throw new InvalidOperationException("ReadBlob() is disallowed before the drive has been mounted.");
            }

            FileStream fStream = new FileStream(tempFile, FileMode.Open);
            byte[] returnActual = null;

            try
            {
                BinaryReader reader = new BinaryReader(fStream);
                // The length cast limits a file to int range; on an IO error the method returns
                // null.
                returnActual = reader.ReadBytes((int)fStream.Length);
            }
            catch (IOException ioe)
            {
                CmdletLog("Exception {0} encountered while reading current GPO blob.", ioe);
            }
            finally
            {
                fStream.Close();
            }
            return returnActual;
        }

        /// <summary>
        /// Writing is allowed only before mounting, so the drive loads the data written here.
        /// </summary>
        private void WritePartialBlob(byte[] blob, string tempFile)
        {
            if (blob == null)
            {
                throw new ArgumentNullException("blob");
            }

            if (blob.Length == 0)
            {
                throw new ArgumentException("Zero-length GPO blob not permitted.");
            }

            if (m_driveMounted)
            {
                throw new InvalidOperationException("WriteBlob() is disallowed after the drive has been mounted.");
            }

            FileStream fStream = new FileStream(tempFile, FileMode.Create);
            try
            {
                BinaryWriter writer = new BinaryWriter(fStream);
                writer.Write(blob);
            }
            catch (IOException ioe)
            {
                // Write errors are logged and rethrown, so the caller sees the failure.
                CmdletLog("Exception {0} encountered while writing GPO blob.", ioe);
                throw;
            }
            finally
            {
                fStream.Close();
            }
        }

        private object RetrieveProperty(string propertyName, string propertyPath, bool skipIfUnconfigured, string key, Func<PSPropertyInfo, object> importer)
        {
            const string retrieveClause =
@"Get-ItemProperty -Path $args[0]";

            Collection<PSObject> results = ExecuteWithResults(retrieveClause, new object[]{propertyPath});
            // Assumes at least one result and a State property; otherwise this throws.
            PSObject result = results[0];
            PSPropertyInfo stateProp = result.Properties["State"];
            string stateDesc = stateProp.Value.ToString();

            // NotConfigured returns null only when skipping is asked; otherwise the importer still
            // runs.
            if ((stateDesc == "NotConfigured") && skipIfUnconfigured)
            {
                return null;
            }
            else
            {
                return importer(result.Properties[key]);
            }
        }

        private void StoreProperty<T>(string propertyPath, string key, T newValue)
        {
            const string setClause =
@"Set-ItemProperty -Path $args[0] -Name $args[1] -Value $args[2]";

            ExecuteWithoutResults(setClause, new object[]{propertyPath, key, newValue});
        }

        private string[] ExtractMultistringProperty(PSPropertyInfo info)
        {
            // The value is assumed to be a transactional string collection; it is copied into a
            // plain array.
            TransactionalCollection<string> strings = (TransactionalCollection<string>)info.Value;
            string[] values = new string[strings.Count];
            for (int i = 0; i < strings.Count; i++)
            {
                values[i] = strings[i];
            }
            return values;
        }

        #endregion
    }
}
