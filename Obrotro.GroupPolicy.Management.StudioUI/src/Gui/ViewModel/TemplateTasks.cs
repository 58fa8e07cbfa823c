using System;
using System.Windows.Forms;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Management.StudioUI.Properties;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Gui.ViewModel
{
    /// <summary>
    /// Imports templates from and exports them to template files (*.gpt) chosen by the user.
    /// </summary>
    public class TemplateTasks : ViewModelBase
    {
        private const string FileFilter = "Templates (*.gpt)|*.gpt";

        public TemplateTasks(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Returns true when a template was imported. A template of the same name is kept, and the
        /// import gets a new name, only if the user agrees.
        /// </summary>
        public bool ImportTemplate()
        {
            var dialog = new OpenFileDialog { Filter = FileFilter, CheckFileExists = true };
            if (!DialogHost.ShowDialog(dialog))
            {
                return false;
            }

            try
            {
                return TemplateManager.Import(dialog.FileName,
                                              existing => ShowQuestionMessage(TemplatesView.ErrorDupName(existing.LocalizedName))
                                                              ? CollisionAction.CreateNewName
                                                              : CollisionAction.Stop) != null;
            }
            catch (InvalidOperationException ex)
            {
                ShowErrorMessage(ex.Message);
                return false;
            }
        }

        public void ExportTemplate(Template template)
        {
            var saveFile = new SaveFileViewModel { DefaultExt = "gpt", Filter = FileFilter, FileName = template.LocalizedName };
            if (!Show(saveFile))
            {
                return;
            }

            try
            {
                TemplateManager.Export(saveFile.FileName, template);
            }
            catch (InvalidOperationException ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
    }
}
