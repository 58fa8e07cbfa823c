using ScriptingLib;

namespace Obrotro.GroupPolicy.DataModel
{
	/// <summary>
	/// Represents an in-memory document object. Cannot be saved to disk.
	/// </summary>
	public class DocumentLocation : GpoLocation
	{
		private readonly IGPFDocument _document;

		/// <summary>
		/// Creates a <see cref="DocumentLocation"/> based off of an in-memory document object.
		/// </summary>
		/// <param name="document">The document in memory to represent.</param>
		public DocumentLocation(IGPFDocument document)
		{
			_document = document;
		}

		internal override IGPFDocument  CreateDocument(IGPF gpf, Utilities.Phase target)
		{
			// The supplied document is always returned, ignoring the target phase.
			return _document;
		}

		/// <summary>
		/// Saving is a no-op because the caller owns the in-memory document.
		/// </summary>
		internal override void Save(IGPFDocument doc)
		{
			// Intentionally do nothing
		}

		/// <summary>
		/// Loading is a no-op because the document is already populated in memory.
		/// </summary>
		internal override void Load(IGPFDocument doc)
		{
			// Intentionally do nothing
		}
	}
}
