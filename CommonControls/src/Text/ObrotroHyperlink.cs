/*
 * A hyperlink whose content is a single string taken from the Text property. Each Text change
 * queues UpdateText on the dispatcher at Loaded priority. If the link is still not loaded when
 * that runs, a flag is set, and the Loaded handler replays the update.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Threading;
using ClrHyperlink = System.Windows.Documents.Hyperlink;

namespace Obrotro.Console.CommonControls.Text
{
	public class ObrotroHyperlink : ClrHyperlink
	{
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
			"Text",
			typeof (string),
			typeof (ObrotroHyperlink),
			new UIPropertyMetadata(string.Empty, TextChanged, CoerceTextProperty));

		private bool _skippedUpdate;

		static ObrotroHyperlink()
		{
			FrameworkContentElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (ObrotroHyperlink),
				new FrameworkPropertyMetadata(typeof (ObrotroHyperlink)));
		}

		public ObrotroHyperlink()
		{
			// Make sure the Inlines collection is never empty
			Inlines.Add(string.Empty);
			Loaded += (s, e) => OnLoaded();
		}

		private void OnLoaded()
		{
			// The update is replayed only when Text has a local value, whether set directly or
			// bound. A Text that comes only from a style is not replayed here.
			if (_skippedUpdate && ReadLocalValue(TextProperty) != DependencyProperty.UnsetValue)
			{
				UpdateText();
				_skippedUpdate = false;
			}
		}

		public string Text
		{
			get { return (string) GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		private static object CoerceTextProperty(DependencyObject d, object basevalue)
		{
			// Null is coerced to an empty string, so the Text getter does not return null.
			return basevalue ?? string.Empty;
		}

		private static void TextChanged(DependencyObject d, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			((ObrotroHyperlink) d).TextChanged();
		}

		private void TextChanged()
		{
			// Because the rebuild is queued, several quick changes each queue one rebuild, and
			// every rebuild reads the current Text.
			Dispatcher.BeginInvoke(new Action(UpdateText), DispatcherPriority.Loaded);
		}

		private void UpdateText()
		{
			if (!IsLoaded)
			{
				_skippedUpdate = true;
				return;
			}
			Inlines.Clear();
			Inlines.Add(Text ?? string.Empty);
		}
	}
}
