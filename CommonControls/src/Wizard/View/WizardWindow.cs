
/*
 * Abstract base for wizard windows that adds nothing to PageContainerWindow.
 */
namespace Obrotro.Console.CommonControls.Wizard.View
{
    public abstract class WizardWindow : PageContainerWindow
    {
        protected WizardWindow()
        {
        }
    }
}
