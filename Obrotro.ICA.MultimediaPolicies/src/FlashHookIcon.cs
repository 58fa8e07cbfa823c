using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Obrotro;

using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.MultimediaPolicies
{
    /// <summary>
    /// Interaction logic for FlashHookIcon.xaml
    /// </summary>
    public partial class FlashHookIcon : IPolicyIcon
    {

        
        #region IPolicyIcon
        /// <summary>
        /// Gets or sets the IPolicyEditor
        /// </summary>
        public IPolicyEditor Editor { get; set; }

        /// <summary>
        /// Gets or sets the connection status with the server
        /// </summary>
        public bool IsAvailable 
        {
            // Only stores the flag; changing it does not update the icon's appearance.
            get
            {
                return mIsAvailable;
            }
            set
            {
                mIsAvailable = value;
            }
        }                //Store IsAvailable state

        #endregion //IPolicyIcon

        /// <summary>
        /// Hover handlers are wired after InitializeComponent so the XAML-built content exists
        /// before any mouse event arrives.
        /// </summary>
        public FlashHookIcon()
        {
            InitializeComponent();

            MouseEnter += Icon_MouseEnter;
            MouseLeave += Icon_MouseLeave;
        }
    }
}
