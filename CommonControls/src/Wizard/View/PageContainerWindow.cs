/*
 * Abstract WindowBase subclass with no members of its own, shared by the wizard and property-page
 * windows.
 */
using System;

namespace Obrotro.Console.CommonControls.Wizard.View
{
    public abstract class PageContainerWindow : WindowBase
    {
        protected PageContainerWindow()
        {
        }
    }
}
