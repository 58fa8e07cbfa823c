/*
 * Raises TemplateChanged after the base template is applied, so subscribers can look up template
 * parts once they exist.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    public class ObrotroControl : Control
    {
        public event EventHandler TemplateChanged;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (TemplateChanged != null)
            {
                TemplateChanged(this, EventArgs.Empty);
            }
        }
    }
}
