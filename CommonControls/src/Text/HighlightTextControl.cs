/*
 * Shows a string with every case-insensitive occurrence of a search term placed in its own styled
 * Run. A change to Text or HighlightText calls UpdateText, which builds a new TextBlock and puts
 * it into the template part PART_TextContents. Until OnApplyTemplate has found that part, updates
 * are dropped, and applying the template does the first build.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Obrotro.Console.CommonControls.Text
{
    public class HighlightTextControl : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text",
            typeof (string),
            typeof (HighlightTextControl),
            new UIPropertyMetadata(String.Empty,
                                   (d, e) =>
                                   ((HighlightTextControl) d).UpdateText()));

        public static readonly DependencyProperty HighlightTextProperty = DependencyProperty.Register(
            "HighlightText",
            typeof (string),
            typeof (HighlightTextControl),
            new UIPropertyMetadata(String.Empty,
                                   (d, e) =>
                                   ((HighlightTextControl) d).UpdateText()));

        /// <summary>
        /// This property has no change callback. A new style appears only after Text or
        /// HighlightText changes or the template is applied again.
        /// </summary>
        public static readonly DependencyProperty HighlightStyleProperty = DependencyProperty.Register(
            "HighlightStyle",
            typeof (Style),
            typeof (HighlightTextControl),
            new UIPropertyMetadata(null));

        private ContentControl _contents;

        static HighlightTextControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof (HighlightTextControl),
                new FrameworkPropertyMetadata(typeof (HighlightTextControl)));
        }

        public string Text
        {
            get { return (string) GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string HighlightText
        {
            get { return (string) GetValue(HighlightTextProperty); }
            set { SetValue(HighlightTextProperty, value); }
        }

        public Style HighlightStyle
        {
            get { return (Style) GetValue(HighlightStyleProperty); }
            set { SetValue(HighlightStyleProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            // If the template has no ContentControl named PART_TextContents, _contents stays null
            // and UpdateText does nothing.
            _contents = Template.FindName("PART_TextContents", this) as ContentControl;

            UpdateText();
        }

        private void UpdateText()
        {
            if (_contents == null)
                return;

            _contents.Content = GenerateTextBlock();
        }

        private TextBlock GenerateTextBlock()
        {
            TextBlock textBlock = new TextBlock();

            // Null or empty Text gives an empty TextBlock. An empty HighlightText shows Text as
            // plain text.
            if (!(String.IsNullOrEmpty(Text)))
            {
                if (String.IsNullOrEmpty(HighlightText))
                {
                    textBlock.Text = Text;
                    return textBlock;
                }

                int idx = 0;

                while (idx != -1)
                {
                    // This is an ordinal, case-insensitive search starting at idx. Example: with
                    // Text "abcABC" and HighlightText "bc", the match at 1 adds "a" and a styled
                    // "bc", and idx becomes 3. The match at 4 adds "A" and a styled "BC", and idx
                    // becomes 6. The next search fails and adds an empty run.
                    int foundIdx = Text.IndexOf(HighlightText, idx, StringComparison.OrdinalIgnoreCase);

                    if (foundIdx == -1)
                    {
                        Run r = new Run(Text.Substring(idx));
                        textBlock.Inlines.Add(r);

                        idx = -1;
                    }
                    else
                    {
                        Run r = new Run(Text.Substring(idx, foundIdx - idx));
                        textBlock.Inlines.Add(r);
                        // The styled run takes its characters from Text, so it keeps the displayed
                        // casing, not the casing of HighlightText.
                        r = new Run(Text.Substring(foundIdx, HighlightText.Length)) {Style = HighlightStyle};
                        textBlock.Inlines.Add(r);

                        // Skipping the whole match keeps matches from overlapping. For example,
                        // "aaa" searched for "aa" highlights only the first two characters.
                        idx = foundIdx + HighlightText.Length;
                    }
                }
            }

            return textBlock;
        }
    }
}
