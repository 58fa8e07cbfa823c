/*
 * Builds the RSoP report as XML text from the computer and user models. TransformText opens a root
 * element and calls WritePhase for Computer and then User. WritePhase writes three sections for
 * each model: a GPMCTable row per winning setting, each policy with its filter blocks, and the
 * evidence items. Setting cells, filter headings and evidence are passed through
 * SecurityElement.Escape, while policy attributes and filter lines are written as stored.
 */
using System.Security;
using System.Text;

namespace Obrotro.GroupPolicy.DataModel.Reporting
{
    /// <summary>
    /// The resultant set of policy of <see cref="RsopModel"/> as XML: per phase the winning
    /// settings (GPMCTable: setting, value, policy, GPO), the policies with their filter results
    /// and the filter evidence.
    /// </summary>
    public class XmlResult
    {
        public string TransformText()
        {
            var text = new StringBuilder();
            text.AppendLine("<RsopReport>");
            // A phase whose model is null is left out, so when both are null the result is only an
            // empty RsopReport element.
            WritePhase(text, "Computer", RsopModel.ComputerModel);
            WritePhase(text, "User", RsopModel.UserModel);
            text.AppendLine("</RsopReport>");
            return text.ToString();
        }

        private static void WritePhase(StringBuilder text, string element, RsopModel model)
        {
            if (model == null)
            {
                return;
            }

            text.AppendLine("  <" + element + ">");
            text.AppendLine("    <GPMCTable>");
            foreach (var setting in model.Settings)
            {
                // Each setting gives one row of four cells in the order name, value, policy, GPO.
                // Escape replaces &, <, >, quotes and apostrophes with entities, so a value "a<b"
                // is written as "a&lt;b".
                text.AppendFormat("      <tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td></tr>",
                                  SecurityElement.Escape(setting.Name), SecurityElement.Escape(setting.Value),
                                  SecurityElement.Escape(setting.Policy), SecurityElement.Escape(setting.Gpo)).AppendLine();
            }
            text.AppendLine("    </GPMCTable>");

            // PolicyReport texts are stored already escaped.
            text.AppendLine("    <Policies>");
            foreach (var policy in model.Policies)
            {
                text.AppendFormat("      <Policy gpo=\"{0}\" name=\"{1}\" applied=\"{2}\">", policy.Gpo, policy.Name, policy.Applied).AppendLine();
                foreach (var block in policy.FilterBlocks)
                {
                    // Each block key becomes the escaped heading, and each of its lines is wrapped
                    // in its own Filter element.
                    text.AppendFormat("        <Filters heading=\"{0}\">", SecurityElement.Escape(block.Key)).AppendLine();
                    foreach (var line in block.Value)
                    {
                        text.AppendLine("          <Filter>" + line + "</Filter>");
                    }
                    text.AppendLine("        </Filters>");
                }
                text.AppendLine("      </Policy>");
            }
            text.AppendLine("    </Policies>");

            text.AppendLine("    <Evidence>");
            foreach (var evidence in model.Evidence)
            {
                // Both the evidence key and its translated text are escaped, since they may hold
                // any characters.
                text.AppendFormat("      <Item name=\"{0}\">{1}</Item>", SecurityElement.Escape(evidence.Key), SecurityElement.Escape(evidence.Value)).AppendLine();
            }
            text.AppendLine("    </Evidence>");
            text.AppendLine("  </" + element + ">");
        }
    }
}
