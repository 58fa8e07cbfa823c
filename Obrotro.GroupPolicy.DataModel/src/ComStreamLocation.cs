using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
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
	public class ComStreamLocation : GpoLocation
	{
		private readonly IStream _stream;

		public ComStreamLocation(IStream stream)
		{
			_stream = stream;
		}

		protected override GpoType GpoType
		{
			get { return GpoType.Stream; }
		}

		protected override object Location
		{
			get
			{
				return _stream;
			}
		}

		internal override void Load(IGPFDocument doc)
		{
			System.Runtime.InteropServices.ComTypes.STATSTG stat;
			// Flag 1 asks Stat to omit the name, so no name string needs freeing.
			_stream.Stat( out stat, 1 );

			// An empty COM stream is treated as no policy and is not loaded.
			if (stat.cbSize != 0)
			{
				base.Load(doc);
			}
		}

		internal override void Save(IGPFDocument doc)
		{
			// The stream is truncated first, so a shorter document leaves no trailing data.
			_stream.SetSize( 0 );
			
			base.Save(doc);
		}
	}
}
