using System;
using System.IO;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;

using Stream = System.IO.Stream;

namespace Obrotro.GroupPolicy.DataModel
{
	/// <summary>
	/// Gets or sets the Stream representation of the location to load or save the GPF policies from.
	/// The stream will be rewound upon loading or saving, and will place the stream cursor at the end
	/// when completed.
	/// </summary>
	public class StreamLocation : GpoLocation
	{
		private readonly Stream _stream;
		private long _changeId;

		public StreamLocation(Stream stream)
		{
			_stream = stream;
			// All three callbacks default to 0, so RereadNeeded stays false until the caller
			// supplies real change ids.
			var zero = new Func<long>(() => 0);

			this.SaveDocumentFunction = zero;
			this.RefreshDocumentFunction = zero;
			this.CurrentChangeIdFunction = zero;
		}

		/// <summary>
		/// Caller can return the changeId, used prior to actually saving the policy, which gets
		/// compared to calls to <see cref="RefreshDocumentFunction"/>.
		/// </summary>
		public Func<long> SaveDocumentFunction { get; set; }

		/// <summary>
		/// Caller can return the changeId, used prior to reading back in the policies, to track
		/// whether or not the policies have changed since the last save or load.
		/// </summary>
		public Func<long> RefreshDocumentFunction { get; set; }

		/// <summary>
		/// Used to determine whether an update of changes has been communicated via this object.
		/// </summary>
		public Func<long> CurrentChangeIdFunction { get; set; }

		protected override GpoType GpoType
		{
			get { return GpoType.Stream; }
		}

		protected override object Location
		{
			get
			{
				// Every read of Location rewinds the stream and wraps it in a new ComStream.
				_stream.Seek(0, SeekOrigin.Begin);
				return new ComStream(_stream);
			}
		}

		internal override void Load(IGPFDocument doc)
		{
			// The change id is recorded even when the stream is empty, so later changes are still
			// detected.
			_changeId = this.RefreshDocumentFunction();

			// An empty stream is treated as no policy, and loading is skipped.
			if (_stream.Length != 0)
			{
				base.Load(doc);
			}
		}

		internal override void Save(IGPFDocument doc)
		{
			// Truncating first stops leftover bytes from a longer earlier document trailing the
			// new one.
			_stream.SetLength(0);

			base.Save(doc);

			// The change id is taken after writing, matching the state this object just produced.
			_changeId = SaveDocumentFunction();
		}

		internal override bool RereadNeeded()
		{
			// Only a strictly larger id from the caller means another party updated the policy.
			return CurrentChangeIdFunction() > _changeId;
		}
	}
}
