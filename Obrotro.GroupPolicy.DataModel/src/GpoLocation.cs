using System;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;
using Obrotro.GroupPolicy.DataModel.Resources;
using Microsoft.Win32;

namespace Obrotro.GroupPolicy.DataModel
{
	/// <summary>
	/// Represents the location in which GPF policies reside.
	/// </summary>
	public class GpoLocation
	{
		internal const string TempFile = "Policies_temp.gpf";

		internal GpoLocation()
		{
		}

		/// <summary>
		/// Gets information on the Type of Gpo this object believes it represents.
		/// </summary>
		protected virtual GpoType GpoType
		{
			get { return GpoType.File; }
		}

		/// <summary>
		/// Returns the location the policy file is loaded from and saved back to.
		/// For this base location, the value is always null.
		/// </summary>
		protected virtual object Location
		{
			get { return null; }
		}

		/// <summary>
		/// Gets the file name that identifies the file that will be loaded/saved from.
		/// </summary>
		protected string FileName
		{
			// Plain files pass an empty file name, so their Location must already be the full
			// path.
			get { return GpoType == GpoType.File ? string.Empty : "Policies.gpf"; }
		}

		/// <summary>
		/// Gets or Sets whether the Xml file format should be preferentially read and written,
		/// in cases where a client-delivered policy is encountered that is ambiguous as to what
		/// file format it is destined.
		/// </summary>
		public bool UseXml { get; set; }

		/// <summary>
		/// Recomputed from the registry on every read, so a registry change takes effect without
		/// restarting.
		/// </summary>
		internal int DocumentFlags
		{
			get
			{
				using (var obrotro = Registry.LocalMachine.OpenSubKey(@"Software\Obrotro\GroupPolicy"))
				{
					try
					{
						// The GPO type value occupies the low bits; 65536 is always set on top of
						// it.
						var flags = (int) this.GpoType | 65536; // Network Friendly
						var value = obrotro == null ? null : obrotro.GetValue("UseXml");
						// A registry value overrides the UseXml property; a non-integer value
						// counts as 0, which selects the non-XML flag.
						var useXml = value == null ? UseXml : ((value as int?) ?? 0) > 0;
						// Exactly one of 512 (XML) or 256 is set.
						flags |= useXml ? 512 : 256;

						return flags;
					}
					finally
					{
						if (obrotro != null)
							obrotro.Close();
					}
				}
			}
		}

		internal virtual IGPFDocument CreateDocument(IGPF gpf, Phase target)
		{
			return gpf.CreateDocument(target == Phase.Computer ? GPFDocumentTarget.GroupMachine : GPFDocumentTarget.GroupUser);
		}

		internal virtual void Load(IGPFDocument doc)
		{
			// The object returned by Load is released right away, since only the document's own
			// state is kept.
			if (doc != null)
				using (var com = new ComDisposer())
					com.Add(doc.Load(this.Location, this.FileName, this.DocumentFlags));
		}

		internal virtual void Save(IGPFDocument doc)
		{
			if (doc != null)
			using (var com = new ComDisposer())
			{
				// Local and domain GPOs are written to a temporary file first, so the live file is
				// not truncated by a failed save.
				if (GpoType == GpoType.DomainGpo || GpoType == GpoType.LocalGpo)
					com.Add(doc.Save(this.Location, TempFile, this.DocumentFlags));
				else
					com.Add(doc.Save(this.Location, this.FileName, this.DocumentFlags));
			}
		}

		internal virtual bool RereadNeeded()
		{
			// Default is to never need to be reread
			return false;
		}
	}
}
