/*
 * Builds a summary as an ordered list of line view models in the observable SummaryItems
 * collection, which a SummaryBox can display. The add methods append lines in call order.
 * UpdateSummary first clears the list and then raises SummaryUpdateRequest, so subscribers refill
 * it by calling the add methods during the event.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace Obrotro.Console.CommonControls.SummaryBoxControl
{
	public class SummaryBox : HeaderedItemsControl
	{
		public SummaryBox()
		{
		}
	}

	public class SummaryBoxViewModel : ViewModelBase
	{
		public event EventHandler SummaryUpdateRequest;

		public SummaryBoxViewModel(IUnityContainer container)
			: base(container)
		{
			SummaryItems = new ObservableCollection<object>();
		}

		public ObservableCollection<Object> SummaryItems
		{
			get;
			// The private setter keeps one collection instance, so bindings stay attached and
			// callers can only change its contents.
			private set;
		}

		public SummaryLineViewModel AddSummaryLine([Localizable(true)]string key, [Localizable(true)]string value)
		{
			var line = new SummaryLineViewModel(Container, key, value);
			SummaryItems.Add(line);
			return line;
		}


		/// <summary>
		/// With a single string value, overload resolution picks the (string, string) overload, not
		/// this one.
		/// </summary>
		public SummaryLineViewModel AddSummaryLine([Localizable(true)]string key, [Localizable(true)]params object[] values)
		{
			var line = new SummaryLineViewModel(Container, key, values);
			SummaryItems.Add(line);
			return line;
		}

		public SummaryLineViewModel AddSummaryLine([Localizable(true)]string key, int value)
		{
			// Formats with the current culture and no format string, then goes through the string
			// overload.
			return AddSummaryLine(key, value.ToString(CultureInfo.CurrentCulture));
		}

		/// <summary>
		/// Unlike the other overloads, this adds a text-only line and returns nothing.
		/// </summary>
		public void AddSummaryLine([Localizable(true)]string text)
		{
			SummaryItems.Add(new SummaryTextLineViewModel(Container, text));
		}

		public SummarySpacerLineViewModel AddSummarySpacer()
		{
			SummarySpacerLineViewModel line = new SummarySpacerLineViewModel(Container);
			SummaryItems.Add(line);
			return line;
		}

		public void Clear()
		{
			SummaryItems.Clear();
		}


		public void UpdateSummary()
		{
			Clear();
			FireEvent(SummaryUpdateRequest);
		}
	}

	public class SummaryTextLineViewModel : ViewModelBase
	{
		string _text;
		Visibility _visibility;

		public SummaryTextLineViewModel(IUnityContainer container, string text)
			: base(container)
		{
			this.Text = text;
		}

		public SummaryTextLineViewModel(IUnityContainer container)
			: base(container)
		{
		}

		public string Text {
			get {
				return _text;
			}

			set {
				// The static String.Equals accepts null on either side, and skipping equal values
				// avoids redundant change notifications.
				if (String.Equals(_text, value)) {
					return;
				}

				_text = value;
				OnPropertyChanged(() => Text);
			}
		}

		public Visibility Visibility {
			get {
				return _visibility;
			}

			set {
				// No equality check here, so every assignment raises a notification, even when the
				// value is unchanged.
				_visibility = value;
				OnPropertyChanged(() => Visibility);
			}
		}

		public override string ToString()
		{
			// Returns null for a line built with the container-only constructor and never given
			// text.
			return Text;
		}

	}

	/// <summary>
	/// Adds no members. It differs from its base only by type.
	/// </summary>
	public class SummaryBulletedTextLineViewModel : SummaryTextLineViewModel
	{
		public SummaryBulletedTextLineViewModel(IUnityContainer container, string text)
			: base(container, text)
		{
		}

		public SummaryBulletedTextLineViewModel(IUnityContainer container)
			: base(container)
		{
		}
	}
}
