using System;
using System.Data;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;
using Obrotro.GroupPolicy.DataModel.Resources;
using IO = System.IO;

namespace Obrotro.GroupPolicy.DataModel
{
	/// <summary>
	/// Gets or sets the file path representation of the location for the GPF policies.
	/// </summary>
	public class PathLocation : GpoLocation
	{
		private readonly string _path;
		private readonly GpoType _type;
		private string _documentPath;
		private DateTime _timestamp;

		/// <summary>
		/// Creates a File based GpoLocation object.
		/// </summary>
		/// <param name="type">The type of File (Perhaps to a Local GPO, Domain GPO, or simple File).</param>
		/// <param name="path">The path to reference use of the GpoLocation.</param>
		public PathLocation(GpoType type, string path)
		{
			_type = type;
			_path = path;
		}

		/// <summary>
		/// Gets the type of filepath object this GpoLocation represents.
		/// </summary>
		protected override GpoType GpoType
		{
			get { return _type; }
		}

		/// <summary>
		/// Gets the path to be loaded.
		/// </summary>
		protected override object Location
		{
			get { return _path; }
		}

		internal override void Load(IGPFDocument doc)
		{
			base.Load(doc);
			SaveDocumentInfo(doc);
		}

		internal override void Save(IGPFDocument doc)
		{
			// If the stored copy changed since the last load or save, throwing here stops this
			// save from overwriting those changes.
			if (RereadNeeded())
				throw new DBConcurrencyException( Strings.ErrorPolicyChanged );

			base.Save(doc);

			// The temp file written by base.Save replaces the real policy file only for GPO types.
			if ((GpoType == GpoType.DomainGpo || GpoType == GpoType.LocalGpo))
			{
				VerifyandSavePolicyFile(doc);
			}

			// The timestamp is refreshed after our own write, so the next save does not treat it
			// as an outside change.
			SaveDocumentInfo(doc);
		}

		internal override bool RereadNeeded()
		{
			// With nothing loaded yet, or the file gone, there is nothing to conflict with.
			if (_documentPath == null || !IO.File.Exists(_documentPath)) return false;

			return IO.File.GetLastWriteTime(_documentPath) > _timestamp;
		}

		internal void VerifyandSavePolicyFile(IGPFDocument doc)
		{
			using (var com = new ComDisposer())
			{
				var info = com.Add( doc.DocumentInformation );
				string tempFile = info.FilePath;
				string dir = IO.Path.GetDirectoryName( tempFile );
				string file = IO.Path.Combine(dir, FileName);

				var tempFileInfo = new IO.FileInfo( tempFile );
				// An empty temp file leaves the existing policy file in place rather than
				// replacing it with nothing.
				if( tempFileInfo.Length > 0 ) //need to make sure that the temp file has some data in it before committing the change
				{
					// File.Move fails if the target exists, so the old file is deleted first.
					IO.File.Delete( file );
					IO.File.Move( tempFile, file );

				}
			}
		}

		internal void SaveDocumentInfo(IGPFDocument doc)
		{
			using (var com = new ComDisposer())
			{
				var info = com.Add( doc.DocumentInformation );

				_documentPath = info.FilePath;
				if (!string.IsNullOrEmpty(_documentPath))
				{
					// For GPO types the document reports the temp file, so tracking switches to
					// the real policy file next to it.
					if (GpoType == GpoType.DomainGpo || GpoType == GpoType.LocalGpo)
					{
						string dir = IO.Path.GetDirectoryName(_documentPath);
						string file = IO.Path.Combine(dir, FileName);
						_documentPath = file;
					}

					_timestamp = IO.File.GetLastWriteTime( _documentPath );
				}
			}
		}
	}
}
