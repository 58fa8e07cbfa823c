/*
 * WPF validation rule that fails when the bound value, cast to string, is null or empty, and
 * reports the localized empty-textbox error.
 */
using System.Globalization;
using System.Windows.Controls;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors
{
    public class EmptyTextBoxRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            return new ValidationResult(!string.IsNullOrEmpty(((string) value)), FilterEditor.EmptyTextboxError);
        }
    }
}
