using System;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
    /// <summary>
    /// Content shown over a result page (see NodeResultPageViewModelBase.DisplayPopupScreen) until
    /// it closes itself.
    /// </summary>
    public abstract class NodePopupViewModel : ViewModelBase
    {
        protected NodePopupViewModel(IUnityContainer container)
            : base(container)
        {
        }

        public event EventHandler Close;

        protected void ClosePopup()
        {
            FireEvent(Close);
        }
    }
}
