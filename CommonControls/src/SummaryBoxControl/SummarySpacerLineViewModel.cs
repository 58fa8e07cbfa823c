/*
 * View model for an empty spacer row in a summary box. Its only state is a Visibility value held
 * in a plain field.
 */
using System;
using System.Windows;
using Microsoft.Practices.Unity;
using System.Linq.Expressions;

namespace Obrotro.Console.CommonControls.SummaryBoxControl
{
    public class SummarySpacerLineViewModel : ViewModelBase
    {
        private Visibility _visibility;

        public SummarySpacerLineViewModel(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// For Use in XAML only.
        /// </summary>
        [Obsolete("This constructor is only for use in XAML for layout purposes")]
        public SummarySpacerLineViewModel()
            : this(new UnityContainer())
        {
            
        }

        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                // Change notification is raised on every set, even when the value is unchanged.
                _visibility = value;
                OnPropertyChanged(() => Visibility);
            }
        }
    }
}
