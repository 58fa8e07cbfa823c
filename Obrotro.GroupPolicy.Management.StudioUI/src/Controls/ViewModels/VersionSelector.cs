/*
 * Drives a drop-down for choosing product versions. The scope's visible-versions string is decoded
 * into a VersionTokenDecoder and flattened into VersionEntry rows, each visible product followed
 * by its visible versions. Any row change or SupportedVersions change recomputes one summary
 * header, which is copied to this view model and to every row. A SupportedVersions change also
 * restarts a half-second timer, and when the timer fires the decoder's SupportedVersions is
 * published as Token. A burst of changes therefore yields a single Token update.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obrotro.Console.CommonControls;
using Obrotro.GroupPolicy.Gui;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;
using System.Windows.Threading;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels
{
    public class VersionSelector : ViewModelBase
    {
        public VersionSelector(IUnityContainer container)
            : base(container)
        {
            IScopeContext scope = container.Resolve<IScopeContext>();
            VersionToken token = VersionTokenDecoder.CreateFromString(scope.VisibleVersions);
            
            this.Decoder = new VersionTokenDecoder(token, token);
            // The handler is attached before the timer exists, which is why it checks Timer for
            // null.
            this.Decoder.PropertyChanged += DecoderPropertyChanged;

            // ToArray fixes the rows once. CreateItems is a lazy iterator, so enumerating it again
            // would resolve new VersionEntry objects from the container, and UpdateHeader would
            // then update rows the view never shows.
            this.Entries = this.CreateItems(this.Decoder).ToArray();
            // The selector is shown only when more than one version is visible, since with one or
            // none there is nothing to choose.
            this.IsVisible = this.Decoder.CountOfVisibleVersions() > 1;
            // Starts on the first row, which is the first visible product, or null when no product
            // is visible.
            this.CurrentItem = this.Entries.FirstOrDefault();

            // This DispatcherTimer constructor starts the timer at once, and the first tick comes
            // half a second later on the current dispatcher.
            this.Timer = new DispatcherTimer(TimeSpan.FromSeconds(0.5), DispatcherPriority.Normal, (s, e) => TimerCallback(), Dispatcher.CurrentDispatcher);
            this.TimerUpdate(); // make sure we update immediately
        }

        public string Label
        {
            get { return this.PropertyBag.Get(() => this.Label); }
            set { this.PropertyBag.Set(() => this.Label, value); }
        }

        public IEnumerable<VersionEntry> Entries { get; private set; }        
        public VersionEntry CurrentItem
        {
            get { return this.PropertyBag.Get(() => this.CurrentItem); }
            set { this.PropertyBag.Set(() => this.CurrentItem, value); }
        }

        public bool IsOpen
        {
            get { return this.PropertyBag.Get(() => this.IsOpen); }
            set 
            {
                if (!value)
                {
                    // the drop-down needs to be closed prior to returning to a collapsed state
                    // otherwise the popup is left open and non-interactive as a side-effect of the way WPF implemented it -- NOT NICE!
                    this.CurrentItem = this.Entries.FirstOrDefault();
                }

                this.PropertyBag.Set(() => this.IsOpen, value); 
            }
        }

        public VersionToken Token
        {
            get { return this.PropertyBag.Get(() => this.Token); }
            set
            {
                // The value is stored before the callback runs, so the callback reads the new
                // Token. The assignment made in the constructor reaches no callback, because
                // nothing can set OnTokenChanged before the constructor ends.
                this.PropertyBag.Set(() => this.Token, value);
                if (this.OnTokenChanged != null)
                {
                    this.OnTokenChanged();
                }
            }
        }

        public Action OnTokenChanged { get; set; }

        public string Header
        {
            get { return this.PropertyBag.Get(() => this.Header); }
            set { this.PropertyBag.Set(() => this.Header, value); }
        }

        public bool IsVisible { get; private set; }

        public VersionTokenDecoder Decoder { get; private set; }

        /// <summary>
        /// Yields rows in display order: a product, then its visible versions, indented. A hidden
        /// product is skipped along with all its versions. For example, product A with versions 1
        /// and 2 visible and 3 hidden gives A, 1, 2. Each row calls UpdateHeader when it changes.
        /// </summary>
        private IEnumerable<VersionEntry> CreateItems(VersionTokenDecoder decoder)
        {
            foreach (var product in decoder.Products.Where(x=>x.IsVisible))
            {
                var entry = this.Container.Resolve<VersionEntry>();
                
                entry.OnChanged = this.UpdateHeader;
                entry.Text = product.DisplayName;
                entry.IsIndented = false;
                entry.Token = product;

                yield return entry;

                foreach (var v in product.ProductVersions.Where(x => x.IsVisible))
                {
                    VersionEntry child = this.Container.Resolve<VersionEntry>();
                    child.OnChanged = this.UpdateHeader;
                    child.Text = v.DisplayVersion;
                    child.IsIndented = true;
                    child.Token = v;
                    yield return child;
                }                
            }
        }

        private void DecoderPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Stop followed by Start resets the interval, so Token is published half a second
            // after the latest change, while the header updates right away.
            if (e.PropertyName == "SupportedVersions")
            {
                if (this.Timer != null)
                {
                    this.Timer.Stop();
                    this.Timer.Start();
                }

                this.UpdateHeader();
            }
        }

        #region refresh control

        private DispatcherTimer Timer { get; set; }
              
        private void TimerCallback()
        {
            // Stopping makes the timer one-shot, so it fires once per restart rather than every
            // half second.
            if (this.Timer != null)
            {
                this.Timer.Stop();
            }

            this.TimerUpdate();
        }

        private void TimerUpdate()
        {
            this.UpdateHeader();
            this.Token = this.Decoder.SupportedVersions;
        }

        #endregion
                
        private void UpdateHeader()
        {
            string header = this.CreateHeader();

            // must manually update all VersionEntry items, but BINDING the value does not work
            foreach (var x in this.Entries)
            {
                x.Header = header;
            }

            this.Header = header;
        }

        /// <summary>
        /// Counts selected versions under visible products only. The checks run in order, so with 3
        /// visible versions, 0 selected gives NoVersions, 1 gives the product name and version, 3
        /// gives AllVersions and 2 gives MultiVersions. When the only visible version is selected,
        /// the name-and-version text wins over AllVersions.
        /// </summary>
        private string CreateHeader()
        {
            var selected = from p in this.Decoder.Products
                           where p.IsVisible
                           from v in p.ProductVersions
                           where v.IsVisible && v.IsSelected
                           select v;

            int selectionCount = selected.Count();
            if (selectionCount == 0)
            {
                return Properties.VersionSelector.NoVersions;
            }
            else if (selectionCount == 1)
            {
                return String.Format("{0} {1}", selected.First().Product.DisplayName, selected.First().DisplayVersion);
            }
            else if (selectionCount == this.Decoder.CountOfVisibleVersions())
            {
                return Properties.VersionSelector.AllVersions;
            }
            else
            {
                return Properties.VersionSelector.MultiVersions;
            }
        }
    }
}
