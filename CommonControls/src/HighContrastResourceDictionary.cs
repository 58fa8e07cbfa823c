/*
 * A resource dictionary whose HighContrastSource loads only if the system is in high-contrast mode
 * at the moment the property is set.
 */
using System;
using System.Windows;

namespace Obrotro.Console.CommonControls
{
    public class HighContrastResourceDictionary : ResourceDictionary
    {
        public Uri HighContrastSource
        {
            get { return Source; }
            set
            {
                if (SystemParameters.HighContrast)
                {
                    Source = value;
                }
            }
        }
    }
}
