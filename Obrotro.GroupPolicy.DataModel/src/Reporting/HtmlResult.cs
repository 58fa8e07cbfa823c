/*
 * Renders the static computer and user RsopModel instances as one HTML page. Each phase appears
 * under its own heading with three parts: a table of winning settings, the filter results per
 * policy, and a table of filter evidence. The models exist only between RsopModel.CreateModels and
 * the disposal of the object it returns, so TransformText has to run in that window. A phase whose
 * model is null is left out.
 */
using System.Security;
using System.Text;
using Obrotro.GroupPolicy.DataModel.Resources;

namespace Obrotro.GroupPolicy.DataModel.Reporting
{
    /// <summary>
    /// The resultant set of policy of <see cref="RsopModel"/> as HTML: per phase the winning
    /// settings, the policies with their filter results and the filter evidence.
    /// </summary>
    public class HtmlResult
    {
        public string TransformText()
        {
            var text = new StringBuilder();
            text.AppendLine("<html><body>");
            WritePhase(text, Strings.Phase_Computer, RsopModel.ComputerModel);
            WritePhase(text, Strings.Phase_User, RsopModel.UserModel);
            text.AppendLine("</body></html>");
            return text.ToString();
        }

        private static void WritePhase(StringBuilder text, string heading, RsopModel model)
        {
            if (model == null)
            {
                return;
            }

            text.AppendLine("<h2>" + SecurityElement.Escape(heading) + "</h2>");
            // Column headings come from the localized resources and are escaped like the cell
            // texts.
            text.AppendFormat("<table><tr><th>{0}</th><th>{1}</th><th>{2}</th></tr>",
                              SecurityElement.Escape(Strings.Setting), SecurityElement.Escape(Strings.Value), SecurityElement.Escape(Strings.Winner)).AppendLine();
            foreach (var setting in model.Settings)
            {
                // The winner cell puts the GPO in brackets after the policy, e.g. a policy
                // Printing from GPO Default gives "Printing (Default)".
                text.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2} ({3})</td></tr>",
                                  SecurityElement.Escape(setting.Name), SecurityElement.Escape(setting.Value),
                                  SecurityElement.Escape(setting.Policy), SecurityElement.Escape(setting.Gpo)).AppendLine();
            }
            text.AppendLine("</table>");

            // PolicyReport texts are stored already escaped.
            text.AppendLine("<h3>" + SecurityElement.Escape(Strings.FilterResults) + "</h3>");
            foreach (var policy in model.Policies)
            {
                // The heading text differs by whether the policy applied; both forms take the GPO
                // and the policy name.
                text.AppendLine("<h4>" + (policy.Applied ? Strings.FilterResultPolicyApplied(policy.Gpo, policy.Name) : Strings.FilterResultPolicyNotApplied(policy.Gpo, policy.Name)) + "</h4>");
                foreach (var block in policy.FilterBlocks)
                {
                    // Each block's key becomes a paragraph followed by a bullet list of its lines.
                    text.AppendLine("<p>" + SecurityElement.Escape(block.Key) + "</p><ul>");
                    foreach (var line in block.Value)
                    {
                        text.AppendLine("<li>" + line + "</li>");
                    }
                    text.AppendLine("</ul>");
                }
            }

            text.AppendLine("<h3>" + SecurityElement.Escape(Strings.FilterEvidence) + "</h3>");
            text.AppendFormat("<table><tr><th>{0}</th><th>{1}</th></tr>",
                              SecurityElement.Escape(Strings.FilterEvidenceName), SecurityElement.Escape(Strings.FilterValue)).AppendLine();
            foreach (var evidence in model.Evidence)
            {
                // Each evidence pair is one row, with its readable name and value both escaped.
                text.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", SecurityElement.Escape(evidence.Key), SecurityElement.Escape(evidence.Value)).AppendLine();
            }
            text.AppendLine("</table>");
        }
    }
}
