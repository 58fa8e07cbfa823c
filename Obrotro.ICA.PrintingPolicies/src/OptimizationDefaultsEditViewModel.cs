/*
 * Exposes one stored optimization-defaults string to an edit view as bindable properties. The
 * constructor parses the data object's Value into a Defaults instance and fills the list of
 * selectable compression levels; every getter reads through to that instance. Each setter updates
 * the instance, writes the rebuilt string back to the data object's Value and only then raises
 * PropertyChanged, so the stored string follows each edit as it is made.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using Obrotro.ICA.PrintingPolicies.OptimizationDefaults;
using Obrotro.ICA.PrintingPolicies.Utilities;

namespace Obrotro.ICA.PrintingPolicies
{
    public class OptimizationDefaultsEditViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Value is parsed only here; a change made to the data object's Value elsewhere later is
        /// not re-read by this instance, and a null data object throws when Value is read.
        /// </summary>
        public OptimizationDefaultsEditViewModel(UPDCompressionDefaults updCompressionDefaultsDataObject)
        {
            _updCompressionDefaultsDataObject = updCompressionDefaultsDataObject;
            _optimizationDefaults = new Defaults(_updCompressionDefaultsDataObject.Value);

            // Only four levels are offered, in this order; NoCompression can still be loaded from
            // the stored string but is not in the list. The entries are display strings, so a
            // selection can be assigned straight to CompressionLevel.
            UPDCompressionDefaultsList.Add(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_LosslessCompression);
            UPDCompressionDefaultsList.Add(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MinimumCompression);
            UPDCompressionDefaultsList.Add(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MediumCompression);
            UPDCompressionDefaultsList.Add(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MaximumCompression);
        }

        /// <summary>
        /// the list of Compression levels the user has to choose from
        /// </summary>
        public ObservableCollection<string> UPDCompressionDefaultsList
        {
            get
            {
                return _updCompressionDefaultsList;
            }
        }
     
        /// <summary>
        /// Enabled/Disabled
        /// </summary>
        public bool HeavyweightCompression
        {
            get
            {
                return _optimizationDefaults.HeavyweightCompression;
            }
            set
            {
                // The Defaults field must change before the string is rebuilt, or the old value
                // would be written; the notification comes last, when Value already holds the new
                // string.
                _optimizationDefaults.HeavyweightCompression = value;
                _updCompressionDefaultsDataObject.Value = _optimizationDefaults.BuildFullOptimizationDefaultsString();
                OnPropertyChanged("HeavyweightCompression");
            }
        }

        /// <summary>
        /// Allow/NotAllow
        /// </summary>
        public bool ImageCaching
        {
            get
            {
                return _optimizationDefaults.ImageCaching;
            }
            set
            {
                _optimizationDefaults.ImageCaching = value;
                _updCompressionDefaultsDataObject.Value = _optimizationDefaults.BuildFullOptimizationDefaultsString();
                OnPropertyChanged("ImageCaching");
            }
        }

        /// <summary>
        /// Allow/NotAllow
        /// </summary>
        public bool FontCaching
        {
            get
            {
                return _optimizationDefaults.FontCaching;
            }
            set
            {
                _optimizationDefaults.FontCaching = value;
                _updCompressionDefaultsDataObject.Value = _optimizationDefaults.BuildFullOptimizationDefaultsString();
                OnPropertyChanged("FontCaching");
            }
        }

        /// <summary>
        /// whether non-admins can modify the defaults
        /// </summary>
        public bool AllowNonAdmins
        {
            get
            {
                return _optimizationDefaults.AllowNonAdmins;
            }
            set
            {
                _optimizationDefaults.AllowNonAdmins = value;
                _updCompressionDefaultsDataObject.Value = _optimizationDefaults.BuildFullOptimizationDefaultsString();
                OnPropertyChanged("AllowNonAdmins");
            }
        }

        /// <summary>
        /// the type of image compression
        /// </summary>
        public string CompressionLevel
        {
            get
            {
                return _optimizationDefaults.CompressionLevel;
            }
            set
            {
                // The chosen display string is kept as is and converted to its token when the
                // string is built; for example the MaximumCompression entry is written to Value as
                // "ImageCompression=ReducedQuality".
                _optimizationDefaults.CompressionLevel = value;
                _updCompressionDefaultsDataObject.Value = _optimizationDefaults.BuildFullOptimizationDefaultsString();
                OnPropertyChanged("CompressionLevel");
            }
        }

        public bool PersistentImageCaching
        {
            get
            {
                return _optimizationDefaults.PersistentImageCaching;
            }
            set
            {
                _optimizationDefaults.PersistentImageCaching = value;
                // The rebuilt string contains no persistent flag, so the text written here depends
                // only on the other five settings; the flag itself changes only inside the
                // Defaults instance.
                _updCompressionDefaultsDataObject.Value = _optimizationDefaults.BuildFullOptimizationDefaultsString();
                OnPropertyChanged("PersistentImageCaching");
            }
        }

        public bool PersistentFontCaching
        {
            get
            {

                return _optimizationDefaults.PersistentFontCaching;

            }
            set
            {
                _optimizationDefaults.PersistentFontCaching = value;
                _updCompressionDefaultsDataObject.Value = _optimizationDefaults.BuildFullOptimizationDefaultsString();
                OnPropertyChanged("PersistentFontCaching");
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Will notify the view that any of the attached UPD's property values have changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The names raised here match this class's properties, which map one to one onto those of
        /// Defaults.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion INotifyPropertyChanged Members
        
        // Data Members

        UPDCompressionDefaults _updCompressionDefaultsDataObject;

        /// <summary>
        /// holds the list of compression level strings
        /// </summary>
        private ObservableCollection<string> _updCompressionDefaultsList = new ObservableCollection<string>();

        /// <summary>
        /// The single Defaults instance that every property reads and writes; its own
        /// PropertyChanged event is separate from this class's event.
        /// </summary>
        private Defaults _optimizationDefaults;

    }//end class
}//end namespace
