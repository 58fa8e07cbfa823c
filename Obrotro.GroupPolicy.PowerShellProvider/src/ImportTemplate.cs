using System;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.PowerShellProvider.PathWalking;
using Obrotro.GroupPolicy.PowerShellProvider.Resources;
using System.Linq;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    /// <summary>
    /// Imports a template into the policy store.
    /// It either imports as a new template or allows you to replace an existing template of the same name.
    /// </summary>
    [Cmdlet(VerbsData.Import, "CtxGPTemplate", SupportsShouldProcess = true)]
    public class ImportTemplate : PSCmdlet
    {
        /// <summary/>
        [Parameter(Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        public string[] Path { get; set; }

        /// <summary>
        /// Forces the operation to complete without any confirmation.
        /// </summary>
        [Parameter]
        public SwitchParameter Force { get; set; }

        /// <summary>
        /// Prevents the operation from occurring if a template already exists.
        /// </summary>
        [Parameter]
        public SwitchParameter NoClobber { get; set; }
        #region Overrides

        /// <summary/>
        protected override void ProcessRecord()
        {
            Template newTemplate;

            // Each entry may be a wildcard path, so one entry can expand to several files; a null
            // entry is resolved as an empty path.
            foreach (var filename in Path.SelectMany(p => GetResolvedProviderPathFromPSPath(p ?? string.Empty, out ProviderInfo _)))
            {
                if (ShouldProcess(filename, Strings.ImportTemplate))
                {
                    try
                    {
                        // TemplateManager.Import consults OnCollision when a same-named template
                        // exists; a null result produces no output object.
                        if ((newTemplate = TemplateManager.Import(filename, OnCollision)) != null)
                            WriteObject(newTemplate.ConvertToPSObject());
                    }
                    catch (Exception e)
                    {
                        // A failure on one file is reported and the loop moves on to the remaining
                        // files.
                        WriteError(new ErrorRecord(e, "ImportFailed", ErrorCategory.InvalidData, filename));
                    }
                }
            }
        }

        /// <summary>
        /// Precedence is NoClobber, then Force, then the default; with neither switch an existing
        /// template is kept and the import is renamed.
        /// </summary>
        private CollisionAction OnCollision(Template template)
        {
            if (NoClobber)
            {
                // The error is written here because Stop alone would not tell the user why
                // nothing was imported.
                WriteError(new ErrorRecord(new ArgumentException(Strings.ErrorTemplateExists(template.LocalizedName)), "ErrorTemplateExists", ErrorCategory.InvalidArgument, template));
                return CollisionAction.Stop;
            }

            if (Force)
                return CollisionAction.Overwrite;

            return CollisionAction.CreateNewName;
        }
        #endregion
    }
}
