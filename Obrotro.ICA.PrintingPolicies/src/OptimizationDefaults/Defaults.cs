/*
 * Parses and rebuilds a semicolon-separated settings string of Key=Value pairs that holds one
 * image compression level and four True/False flags, and keeps two more flags in memory only. The
 * constructor reads each setting by substring search. Each property setter changes its field and
 * raises PropertyChanged. BuildFullOptimizationDefaultsString writes the settings back in a fixed
 * order. The level is kept in its localized display form; GetCompressionLevelShort and
 * GetCompressionLevelLong convert between that form and the stored token, and each accepts either
 * form as input, while BuildOptimizationDefaultsViewString turns the same fields into one
 * localized summary line.
 */
using System;
using System.Text;
using Obrotro.ICA.PrintingPolicies.Utilities;
using System.Windows;
using System.ComponentModel;

namespace Obrotro.ICA.PrintingPolicies.OptimizationDefaults
{
    internal class Defaults : INotifyPropertyChanged
    {
        /// <summary>
        /// Settings are found with Contains rather than by splitting on ';' and '=', so key order
        /// and extra text do not matter; a null string throws as soon as Contains is called on it.
        /// </summary>
        public Defaults(string FullDefaultsString)
        {
            // The whole string is passed in, so the level is found wherever its token sits; for
            // example "ImageCompression=StandardQuality;HeavyweightCompression=False" yields the
            // MediumCompression display string.
            _compressionLevel = GetCompressionLevelLong(FullDefaultsString);
            // Only the exact text "=True" with this casing sets a flag; "=False", "=true" or a
            // missing key all leave it false, which matches what bool.ToString() writes when the
            // string is rebuilt.
            _heavyweightCompression = FullDefaultsString.Contains("HeavyweightCompression=True");
            _imageCaching = FullDefaultsString.Contains("ImageCaching=True");
            _fontCaching = FullDefaultsString.Contains("FontCaching=True");
            _allowNonAdmins = FullDefaultsString.Contains("AllowNonAdminsToModify=True");
        }

        /// <summary>
        /// builds the string to be saved to the attached UPD via it's value
        /// </summary>
        /// <returns>defaults string</returns>
        public string BuildFullOptimizationDefaultsString()
        {
            // Keys are written in a fixed order, for example
            // "ImageCompression=HighQuality;HeavyweightCompression=False;ImageCaching=True;FontCaching=True;AllowNonAdminsToModify=False",
            // which the constructor can read back in any order.
            StringBuilder sb = new StringBuilder();
            String seperator = ";";
            String equalSign = "=";

            sb.Append("ImageCompression");
            sb.Append(equalSign);
            // The field holds the display form, so it is turned into the stored token here; the
            // constructor's GetCompressionLevelLong call reverses this on the next load.
            sb.Append(GetCompressionLevelShort(_compressionLevel));
            sb.Append(seperator);

            sb.Append("HeavyweightCompression");
            sb.Append(equalSign);
            sb.Append(_heavyweightCompression.ToString());
            sb.Append(seperator);

            sb.Append("ImageCaching");
            sb.Append(equalSign);                    
            sb.Append(_imageCaching.ToString());
            sb.Append(seperator);

            sb.Append("FontCaching");
            sb.Append(equalSign);               
            sb.Append(_fontCaching.ToString());
            sb.Append(seperator);

            // The last pair gets no trailing separator.
            sb.Append("AllowNonAdminsToModify");
            sb.Append(equalSign);                            
            sb.Append(_allowNonAdmins.ToString());

            return sb.ToString();
        }

        /// <summary>
        /// builds a user-friendly string to display on the view
        /// </summary>
        /// <returns>display friendly string with Defaults variables</returns>
        public string BuildOptimizationDefaultsViewString()
        {
            // Each entry is a localized label, ": " and a localized value, and entries are joined
            // by ", ".
            StringBuilder sb = new StringBuilder();
            String seperator = ", ";
            String colon = ": ";

            sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_ImageQuality);
            sb.Append(colon);
            // The field is already in display form, and GetCompressionLevelLong maps a display
            // string back to the same resource string, so a known level appears unchanged.
            sb.Append(GetCompressionLevelLong(_compressionLevel));
            sb.Append(seperator);

            //Heavyweight Compression
            sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_HeavyweightCompression);
            sb.Append(colon);
                
            if(_heavyweightCompression)
            {
                sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_Enabled);
            }
            else
            {
                sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_Disabled);
            }
            sb.Append(seperator);

            //Image Caching
            sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_ImageCaching);
            sb.Append(colon);
            
            if(_imageCaching)
            {
                sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_Allowed);
            }
            else
            {
                sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_NotAllowed);
            }
            sb.Append(seperator);

            //Font Caching
            sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_FontCaching);
            sb.Append(colon);
            
            if(_fontCaching)
            {
                sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_Allowed);
            }
            else
            {
                sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_NotAllowed);
            }
            sb.Append(seperator);

            // This entry has no label and no trailing separator; one of two complete phrases is
            // appended instead.
            if(_allowNonAdmins)
            {
                sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_NonAdminsCanModify);
            }
            else
            {
                sb.Append(Obrotro.ICA.PrintingPolicies.Properties.Strings.OptimizationDefaultsView_NonAdminsCannotModify);
            }

            return sb.ToString();
        }

        #region Properties
        
        /// <summary>
        /// Defaults.cs's own property for a UPD attached class. Long string.
        /// </summary>
        public string CompressionLevel
        {
            get { return _compressionLevel; }
            set
            {
                // Any string is accepted, since both converters match either a display string or a
                // stored token; a null value is kept but makes BuildFullOptimizationDefaultsString
                // throw when it calls Contains.
                _compressionLevel = value;
                // Raised on every assignment, even when the new value equals the old one.
                OnPropertyChanged("CompressionLevel");
            }
        }

        /// <summary>
        /// Defaults.cs's own property for a UPD attached class
        /// </summary>
        public bool HeavyweightCompression
        {
            get { return _heavyweightCompression; }
            set
            {
                _heavyweightCompression = value;
                OnPropertyChanged("HeavyweightCompression");
            }
        }

        /// <summary>
        /// Defaults.cs's own property for a UPD attached class
        /// </summary>
        public bool ImageCaching
        {
            get { return _imageCaching; }
            set
            {
                _imageCaching = value;
                OnPropertyChanged("ImageCaching");
            }
        }

        /// <summary>
        /// Defaults.cs's own property for a UPD attached class
        /// </summary>
        public bool FontCaching
        {
            get { return _fontCaching; }
            set
            {
                _fontCaching = value;
                OnPropertyChanged("FontCaching");
            }
        }

        /// <summary>
        /// Defaults.cs's own property for a UPD attached class
        /// </summary>
        public bool AllowNonAdmins
        {
            get { return _allowNonAdmins; }
            set
            {
                _allowNonAdmins = value;
                OnPropertyChanged("AllowNonAdmins");
            }
        }

        /// <summary>
        /// PersistentImageCaching is kept in memory only and is not part of the defaults string
        /// </summary>
        public bool PersistentImageCaching
        {
            get { return _persistentImageCaching; }
            set
            {
                _persistentImageCaching = value;
                OnPropertyChanged("PersistentImageCaching");
            }
        }

        /// <summary>
        /// PersistentFontCaching is kept in memory only and is not part of the defaults string
        /// </summary>
        public bool PersistentFontCaching
        {
            get { return _persistentFontCaching; }
            set
            {
                _persistentFontCaching = value;
                OnPropertyChanged("PersistentFontCaching");
            }
        }

        #endregion Properties

        #region Compression Level Functions

        /// <summary>
        /// Used for sending the string to the UPD
        /// </summary>
        /// <param name="LongString"> checks which string is used for ImageCompression property </param>
        /// <returns> string value for compression level </returns>
        public string GetCompressionLevelShort(string LongString)
        {
            // Checks run from no compression to most compression and the first match wins; each
            // tests both the localized display string and the stored token, so a token that is
            // already short comes back unchanged. Example: the MinimumCompression display string
            // gives "HighQuality", and the MaximumCompression one gives "ReducedQuality".
            string compressionLevelShort = "blahCompLevelShort";

            if (LongString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_NoCompression) || LongString.Contains("NoCompression"))
            {
                compressionLevelShort = "NoCompression";
            }
            else if (LongString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_LosslessCompression) || LongString.Contains("BestQuality"))
            {
                compressionLevelShort = "BestQuality";
            }
            else if (LongString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MinimumCompression) || LongString.Contains("HighQuality"))
            {
                compressionLevelShort = "HighQuality";
            }
            else if (LongString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MediumCompression) || LongString.Contains("StandardQuality"))
            {
                compressionLevelShort = "StandardQuality";
            }
            else if (LongString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MaximumCompression) || LongString.Contains("ReducedQuality"))
            {
                compressionLevelShort = "ReducedQuality";
            }

            return compressionLevelShort;
        }

        /// <summary>
        /// Used for reading the UPD's value and loading the user friendly string for display
        /// </summary>
        /// <param name="ShortString">  checks which string is used for ImageCompression property </param>
        /// <returns> string value for compression level </returns>
        public string GetCompressionLevelLong(string ShortString)
        {
            // This is the inverse of GetCompressionLevelShort with the same first-match order.
            // Because it uses Contains, it also works on the whole stored string, which the
            // constructor relies on. Example: "StandardQuality" gives the MediumCompression
            // display string, and that display string maps to itself.
            string compressionLevelLong = "blahCompLevelLong";

            if (ShortString.Contains("NoCompression") || ShortString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_NoCompression))
            {
                compressionLevelLong = Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_NoCompression;
            }
            else if (ShortString.Contains("BestQuality") || ShortString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_LosslessCompression))
            {
                compressionLevelLong = Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_LosslessCompression;
            }
            else if (ShortString.Contains("HighQuality") || ShortString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MinimumCompression))
            {
                compressionLevelLong = Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MinimumCompression;
            }
            else if (ShortString.Contains("StandardQuality") || ShortString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MediumCompression))
            {
                compressionLevelLong = Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MediumCompression;
            }
            else if (ShortString.Contains("ReducedQuality") || ShortString.Contains(Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MaximumCompression))
            {
                compressionLevelLong = Obrotro.ICA.PrintingPolicies.Properties.Strings.ImageCompressionTypeEnum_MaximumCompression;
            }
            return compressionLevelLong;
        }

        #endregion Compression Level Functions

        #region DataMembers

        /// <summary>
        /// The first five fields are the ones the constructor reads and
        /// BuildFullOptimizationDefaultsString writes.
        /// </summary>
        private bool _heavyweightCompression;
        private bool _imageCaching;
        private bool _fontCaching;
        private bool _allowNonAdmins;
        /// <summary>
        /// Holds the localized display form, not the stored token.
        /// </summary>
        private string _compressionLevel;
        private bool _persistentImageCaching;
        private bool _persistentFontCaching;

        #endregion DataMembers

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Will notify the view that any of the attached UPD's property values have changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion INotifyPropertyChanged Members

    }//end class
}//end namespace
