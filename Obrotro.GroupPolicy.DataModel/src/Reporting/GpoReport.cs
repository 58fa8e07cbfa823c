/*
 * Writes the GPO report as indented XML text into a StringBuilder: the computer scope, then the
 * user scope, each with its policies in ascending priority, their filters and their configured
 * settings. Names and texts are escaped with SecurityElement.Escape, so characters such as < and &
 * become entities.
 */
using System.Linq;
using System.Security;
using System.Text;

namespace Obrotro.GroupPolicy.DataModel.Reporting
{
    /// <summary>
    /// The GPO report: the policies of the computer and user models of <see cref="GpoModel"/>,
    /// by priority, with their filters and configured settings, as XML.
    /// </summary>
    public class GpoReport
    {
        public string TransformText()
        {
            var text = new StringBuilder();
            text.AppendLine("<GpoReport>");
            WriteScope(text, "Computer", GpoModel.ComputerModel);
            WriteScope(text, "User", GpoModel.UserModel);
            text.AppendLine("</GpoReport>");
            return text.ToString();
        }

        private static void WriteScope(StringBuilder text, string element, Scope scope)
        {
            // A missing scope leaves out its element altogether rather than writing it empty.
            if (scope == null)
            {
                return;
            }

            text.AppendLine("  <" + element + ">");
            foreach (var filterSet in scope.FilterSets.OrderBy(fs => fs.Priority))
            {
                // The priority and enabled flag are formatted with their own ToString, so a
                // disabled policy shows enabled="False".
                text.AppendFormat("    <Policy name=\"{0}\" priority=\"{1}\" enabled=\"{2}\">",
                                  SecurityElement.Escape(filterSet.LocalizedName ?? filterSet.Name), filterSet.Priority, filterSet.Enabled).AppendLine();
                text.AppendLine("      <Description>" + SecurityElement.Escape(filterSet.Description ?? string.Empty) + "</Description>");
                foreach (var node in filterSet.Filters)
                {
                    // A filter without a report description falls back to its synopsis.
                    text.AppendFormat("      <Filter name=\"{0}\" enabled=\"{1}\">{2}</Filter>",
                                      SecurityElement.Escape(node.Filter.Name), node.Filter.Enabled, SecurityElement.Escape(node.Filter.GpoReportDescription ?? node.Filter.Synopsis)).AppendLine();
                }
                // Unconfigured settings are skipped, and the rest are sorted by display name so
                // the output order does not follow the dictionary's order.
                foreach (var setting in filterSet.Settings.Values.Where(s => s.Configured).OrderBy(s => s.Definition.DisplayName))
                {
                    text.AppendFormat("      <Setting name=\"{0}\" category=\"{1}\">{2}</Setting>",
                                      SecurityElement.Escape(setting.Definition.DisplayName), SecurityElement.Escape(setting.Definition.LocalizedCategory), SecurityElement.Escape(setting.Summary)).AppendLine();
                }
                text.AppendLine("    </Policy>");
            }
            text.AppendLine("  </" + element + ">");
        }
    }
}
