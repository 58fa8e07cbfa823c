/*
 * View model for a window that shows an error details text with two buttons. The title goes to the
 * window base and the text is kept in Details. Export passes that text to an ITextFileService, and
 * Close calls Close with false.
 */
namespace Obrotro.Console.CommonControls.MessageDialog
{
    using System.Collections.Generic;

    using Obrotro.Console.CommonControls.Commands;
    using Obrotro.Console.CommonControls.Properties;
    using Obrotro.Console.CommonControls.Services;

    using Microsoft.Practices.Unity;

    public class ErrorDetailsWindowViewModel : WindowBaseViewModel
    {
        public ErrorDetailsWindowViewModel(IUnityContainer container, string titleText, string detailsText) : base(container, titleText)
        {
            this.Details = detailsText;
            this.Buttons = new List<DialogContentControlCustomButton>();
            this.Buttons.Add(new DialogContentControlCustomButton { Text = ControlResources.Button_ExportEllipses, Pressed = new SimpleCommand(this.ExportCommand) });
            this.Buttons.Add(new DialogContentControlCustomButton { Text = ControlResources.Button_Close, Pressed = new SimpleCommand(() => this.Close(false)) });
        }

        /// <summary>
        /// The service is resolved from the container on each press, not at construction, so a
        /// registration only has to exist when the button is pressed.
        /// </summary>
        private void ExportCommand()
        {
            Container.Resolve<ITextFileService>().ExportTextFile(this.Details);
        }

        public string Details { get; private set; }
        public IList<DialogContentControlCustomButton> Buttons { get; private set; }
    }
}
