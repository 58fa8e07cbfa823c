/*
 * Renders a small XML markup string as rich inline text. A TextMarkup change queues UpdateText;
 * until the block is loaded, the update is deferred to the Loaded handler. UpdateText wraps the
 * markup in a Run root and reads it with XmlReader, turning each element into a Span, with Run
 * setting fonts, TextStyle applying the inherited style, HyperLink making an ObrotroHyperlink, and
 * Bold and Italic setting fonts. Link clicks open http, https and kb URIs directly; any other
 * parameter goes to LinkCommand.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Services;
using System.Xml;
using Span = System.Windows.Documents.Span;

namespace Obrotro.Console.CommonControls.Text
{
	public class ObrotroTextBlock : TextBlock
	{
		/// <summary>
		/// The wrapping root lets plain text and sibling tags parse as one XML document. The root
		/// becomes a Span with no attributes set.
		/// </summary>
		private const string OpenRunTag = "<Run>";
		private const string CloseRunTag = "</Run>";

		private const string RunTag = "Run";
		private const string FontWeightAttribute = "FontWeight";
		private const string FontSizeAttribute = "FontSize";
		private const string FontStyleAttribute = "FontStyle";
		private const string TextStyleTag = "TextStyle";
		private const string StyleAttribute = "Style";
		private const string LinkTag = "HyperLink";
		private const string LinkAttribute = "Link";
		private const string BoldTag = "Bold";
		private const string ItalicTag = "Italic";

		/// <summary>
		/// A single command instance is shared by every hyperlink this block creates, and it routes
		/// all clicks through IntermediateLinkHandler.
		/// </summary>
		private readonly ICommand _internalLinkCommand;
		private bool _skippedUpdate;
		/// <summary>
		/// The converters are created once in the static constructor and shared by all instances.
		/// </summary>
		private static readonly FontWeightConverter _fontWeightConverter;
		private static readonly FontSizeConverter _fontSizeConverter;
		private static readonly FontStyleConverter _fontStyleConverter;

		#region External properties

		public static readonly DependencyProperty TextMarkupProperty = DependencyProperty.Register(
			"TextMarkup",
			typeof(string),
			typeof(ObrotroTextBlock),
			new UIPropertyMetadata(null, TextMarkupChanged));

		public static readonly DependencyProperty LinkCommandProperty = DependencyProperty.Register(
			"LinkCommand",
			typeof(ICommand),
			typeof(ObrotroTextBlock),
			new UIPropertyMetadata(null));

		/// <summary>
		/// This is registered under the TextStyle tag name and inherited down the element tree, so
		/// a TextStyle span's value reaches nested text. The default is Base.
		/// </summary>
		public static readonly DependencyProperty TextStyleProperty = DependencyProperty.RegisterAttached(
			TextStyleTag,
			typeof(ObrotroTextStyle),
			typeof(ObrotroTextBlock),
			new FrameworkPropertyMetadata(ObrotroTextStyle.Base, FrameworkPropertyMetadataOptions.Inherits));

		public static readonly DependencyProperty ObrotroTextColorProperty = DependencyProperty.RegisterAttached(
			"ObrotroTextColor",
			typeof(ObrotroTextColor),
			typeof(ObrotroTextBlock),
			new UIPropertyMetadata(ObrotroTextColor.Base));

		#endregion

		static ObrotroTextBlock()
		{
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(ObrotroTextBlock),
				new FrameworkPropertyMetadata(typeof(ObrotroTextBlock)));

			_fontWeightConverter = new FontWeightConverter();
			_fontSizeConverter = new FontSizeConverter();
			_fontStyleConverter = new FontStyleConverter();
		}

		public ObrotroTextBlock()
		{
			_internalLinkCommand = new DelegateCommand(IntermediateLinkHandler);

			Loaded += (sender, args) =>
				{
					// As in ObrotroHyperlink, the update is replayed only when TextMarkup has a
					// local or bound value.
					if (_skippedUpdate && ReadLocalValue(TextMarkupProperty) != DependencyProperty.UnsetValue)
					{
						UpdateText();
						_skippedUpdate = false;
					}
				};
		}

		public string TextMarkup
		{
			get { return (string) GetValue(TextMarkupProperty); }
			set { SetValue(TextMarkupProperty, value); }
		}

		private static void TextMarkupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ObrotroTextBlock) d).TextMarkupChanged();
		}

		private void TextMarkupChanged()
		{
			Dispatcher.BeginInvoke(new Action(UpdateText), System.Windows.Threading.DispatcherPriority.Loaded);
		}

		private void UpdateText()
		{
			if (!IsLoaded)
			{
				_skippedUpdate = true;
				return;
			}

			_skippedUpdate = false;
			// The old inlines are cleared first, so null or empty markup leaves the block empty.
			Inlines.Clear();

			var text = TextMarkup;
			if (!string.IsNullOrEmpty(text))
			{
				Inlines.Add(Parse(text));
			}
		}

        [SuppressMessage("Microsoft.Security", "CA2136:TransparencyAnnotationsShouldNotConflict",
            MessageId = "Critical member 'Obrotro.Console.CommonControls.Text.ObrotroTextBlock.Parse(System.String)' conflicts with transparent base member 'Obrotro.Console.CommonControls.Text.ObrotroTextBlock.Parse(System.String)'",
            Justification = "Parse is loading XmlRegion does not need to be accessed from other assemblies")]
		private Span Parse(string textMarkup)
		{
			// Example: "Hi <Bold>there</Bold>" becomes "<Run>Hi <Bold>there</Bold></Run>". That
			// yields parentSpan holding a Run span, which contains the text "Hi " and a bold span
			// with "there". Markup that is not well-formed XML makes XmlReader throw.
			textMarkup = OpenRunTag + textMarkup + CloseRunTag;

			StringReader stringReader = new StringReader(textMarkup);
			Span parentSpan = new Span();

			using (XmlReader reader = XmlReader.Create(stringReader))
			{
				return Parse(parentSpan, reader);
			}

		}

		[SuppressMessage("Microsoft.Security", "CA2136:TransparencyAnnotationsShouldNotConflict",
			MessageId = "Critical member 'Obrotro.Console.CommonControls.Text.ObrotroTextBlock.Parse(System.Windows.Documents.Span,System.Xml.XmlReader)' conflicts with transparent base member 'Obrotro.Console.CommonControls.Text.ObrotroTextBlock.Parse(System.Windows.Documents.Span,System.Xml.XmlReader)'",
			Justification = "Parse is loading XmlRegion does not need to be accessed from other assemblies")]
        private Span Parse(Span s, XmlReader ser)
		{
			// Each recursive call reads until the next end tag and then returns its span, which
			// the caller adds to its own inlines.
			while(ser.Read())
			{
				switch(ser.NodeType)
				{
					case XmlNodeType.Text:
					case XmlNodeType.Whitespace:
					case XmlNodeType.SignificantWhitespace:
						// Whitespace nodes are added as text, so spaces between tags are kept.
						s.Inlines.Add(ser.Value);
						break;

					case XmlNodeType.Element:
						// CreateSpan reads the attributes while the reader is still on the start
						// tag, before the recursion moves it on.
						s.Inlines.Add(Parse(CreateSpan(ser), ser));
						break;

					case XmlNodeType.EndElement:
						return s;

					case XmlNodeType.Comment:
						break;

					// Only text, whitespace, elements and comments are accepted. Any other node
					// type, such as a processing instruction, throws.
					default:
						throw new InvalidOperationException("Unexpected XML format");
				}
			}

			return s;
		}

		private Span CreateSpan(XmlReader ser)
		{
			// Tag names are matched case-sensitively. Attributes other than those read below are
			// ignored.
			switch (ser.Name)
			{
				case TextStyleTag:
					return StyleToSpan(ser.GetAttribute(StyleAttribute));

				case RunTag:
					Span readerRun = new Span();

					// A missing attribute leaves that font property unset, so it inherits from the
					// surrounding text. A value the converter cannot read throws.
					SetFontWeight(readerRun, ser.GetAttribute(FontWeightAttribute));
					SetFontSize(readerRun, ser.GetAttribute(FontSizeAttribute));
					SetFontStyle(readerRun, ser.GetAttribute(FontStyleAttribute));

					return readerRun;

				case LinkTag:
					ObrotroHyperlink href = new ObrotroHyperlink();
					var linkParameter = ser.GetAttribute(LinkAttribute);
					// Without a Link attribute the parameter stays null. DispatchCustomUrl then
					// returns false, and LinkCommand receives null.
					if (linkParameter != null)
					{
						href.CommandParameter = linkParameter;
					}
					href.Command = _internalLinkCommand;

					return href;

				case BoldTag:
					return new Span {FontWeight = FontWeights.Bold};

				case ItalicTag:
					return new Span {FontStyle = FontStyles.Italic};
			}

			throw new InvalidOperationException("Unknown tag");
		}

		private void IntermediateLinkHandler(object obj)
		{
			// LinkCommand is read at click time, so rebinding it affects links that already exist.
			ICommand desiredCommand = LinkCommand;

			// A string parameter handled as an http, https or kb URI does not reach LinkCommand.
			// Anything else is passed on only if LinkCommand can execute it.
			if (!DispatchCustomUrl(obj))
			{
				if (desiredCommand != null && desiredCommand.CanExecute(obj))
				{
					desiredCommand.Execute(obj);
				}
			}
		}

		private static bool DispatchCustomUrl(object o)
		{
			var url = o as string;
			if (url == null) return false;

			// Only absolute, well-formed URIs qualify. For kb, only the host part is passed on, so
			// any path or query is dropped.
			if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
			{
				var uri = new Uri(url);
				switch (uri.Scheme)
				{
					case "http":
					case "https":
						new WebBrowserService().Launch(uri);
						return true;
					case "kb":
						new WebBrowserService().ShowKBArticle(uri.Host);
						return true;
						
				}
			}
			return false;
		}

		private static Span StyleToSpan(string style)
		{
			// A TextStyle tag without a Style attribute makes the whole parse throw.
			if (style == null)
				throw new ArgumentNullException("style", "Style attribute is required on TextStyle tag");

			ObrotroSpan span = new ObrotroSpan();
			// Enum.Parse is case-sensitive and throws on a name that is not a ObrotroTextStyle
			// value.
			span.SetValue(TextStyleProperty, Enum.Parse(typeof(ObrotroTextStyle), style));
			return span;
		}

		private static void SetFontSize(TextElement span, string size)
		{
			if (size == null)
				return;

			// Try to convert string to a double
			object newSize = _fontSizeConverter.ConvertFrom(size);
			if (newSize == null)
				return;

			span.FontSize = (double)newSize;
		}

		private static void SetFontWeight(TextElement span, string weight)
		{
			if (weight == null)
				return;

			object newWeight = _fontWeightConverter.ConvertFrom(weight);
			if (newWeight == null)
				return;

			span.FontWeight = (FontWeight)newWeight;
		}

		private static void SetFontStyle(TextElement span, string style)
		{
			if (style == null)
				return;

			object newStyle = _fontStyleConverter.ConvertFrom(style);
			if (newStyle == null)
				return;

			span.FontStyle = (FontStyle)newStyle;
		}

		public ICommand LinkCommand
		{
			get { return (ICommand) GetValue(LinkCommandProperty); }
			set { SetValue(LinkCommandProperty, value); }
		}

		/// <summary>
		/// GetTextStyle returns the inherited value when the element has no value of its own.
		/// </summary>
		public static ObrotroTextStyle GetTextStyle(DependencyObject obj)
		{
			return (ObrotroTextStyle)obj.GetValue(TextStyleProperty);
		}

		public static void SetTextStyle(DependencyObject obj, ObrotroTextStyle value)
		{
			obj.SetValue(TextStyleProperty, value);
		}

		public static ObrotroTextColor GetObrotroTextColor(DependencyObject obj)
		{
			return (ObrotroTextColor)obj.GetValue(ObrotroTextColorProperty);
		}

		public static void SetObrotroTextColor(DependencyObject obj, ObrotroTextColor value)
		{
			obj.SetValue(ObrotroTextColorProperty, value);
		}
	}

	/// <summary>
	/// A Span subtype created for TextStyle tags. Its own default style key lets a theme style it
	/// apart from plain spans.
	/// </summary>
	public class ObrotroSpan : Span
	{
		static ObrotroSpan()
		{
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(ObrotroSpan),
				new FrameworkPropertyMetadata(typeof(ObrotroSpan)));
		}

		public ObrotroSpan()
		{
		}

	}
}
