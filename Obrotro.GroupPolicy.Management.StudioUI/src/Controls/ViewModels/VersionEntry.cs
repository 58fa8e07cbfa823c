using System;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels
{
    /// <summary>
    /// One row of the version drop-down: a product or one of its versions. Ticking it selects the
    /// product or version in the decoder.
    /// </summary>
    public class VersionEntry : ViewModelBase
    {
        private VersionTokenSelection _token;

        public VersionEntry(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Called only when the user ticks or unticks the row.
        /// </summary>
        public Action OnChanged { get; set; }

        public string Text
        {
            get { return PropertyBag.Get(() => Text); }
            set { PropertyBag.Set(() => Text, value); }
        }

        public bool IsIndented
        {
            get { return PropertyBag.Get(() => IsIndented); }
            set { PropertyBag.Set(() => IsIndented, value); }
        }

        public VersionTokenSelection Token
        {
            get { return _token; }
            set
            {
                _token = value;
                SetIsChecked(_token.IsSelected);
            }
        }

        /// <summary>
        /// The selector sets the header on every row after any change, so the tick also follows
        /// selections made through another row (a product ticks all its versions).
        /// </summary>
        public string Header
        {
            get { return PropertyBag.Get(() => Header); }
            set
            {
                PropertyBag.Set(() => Header, value);
                if (_token != null)
                {
                    SetIsChecked(_token.IsSelected);
                }
            }
        }

        protected override void OnIsCheckedChangedViaProperty()
        {
            _token.IsSelected = IsChecked == true;
            if (OnChanged != null)
            {
                OnChanged();
            }
        }
    }
}
