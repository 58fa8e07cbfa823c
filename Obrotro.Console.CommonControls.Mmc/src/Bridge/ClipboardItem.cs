/*
 * Describes one clipboard format offered to MMC: a format id plus either fixed bytes or a function
 * that builds bytes from an ActionContext. Data and DataFunc are kept in the ModelBase property
 * bag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	public sealed class ClipboardItem : ModelBase
	{
		// ReSharper disable ParameterTypeCanBeEnumerable.Local
		public ClipboardItem(string clipboardFormatId, byte[] data)
		{
			ClipboardFormatId = clipboardFormatId;
			Data = data;
		}

		/// <summary>
		/// With this constructor only DataFunc is set. MainFormView reads DataFunc only for items
		/// whose IsDynamic is true.
		/// </summary>
		public ClipboardItem(string clipboardFormatId, Func<ActionContext, byte[]> dataFunc)
		{
			ClipboardFormatId = clipboardFormatId;
			DataFunc = dataFunc;
		}

		// ReSharper restore ParameterTypeCanBeEnumerable.Local

		public string ClipboardFormatId { get; private set; }

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "This is supposed to be an instance property, it just isn't fully implemented yet")]
		public bool IsDynamic
		{
			// Because this returns false, MainFormView sets the bytes up front and serves Data for
			// every item.
			get { return false; }
		}

		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Design is dictated by the MMC clipboard design")]
		public byte[] Data
		{
			get { return PropertyBag.GetAuto<byte[]>(); }
			set { PropertyBag.SetAuto(value); }
		}

		public Func<ActionContext, byte[]> DataFunc
		{
			get { return PropertyBag.GetAuto<Func<ActionContext, byte[]>>(); }
			set { PropertyBag.SetAuto(value); }
		}
	}
}
