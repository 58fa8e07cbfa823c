/*
 * Holds a printer's settings as pairs of a value and an override flag, and raises PropertyChanged
 * on every change. It also converts the settings to and from a comma-separated key=value string.
 * Each value setter turns on its own override flag, and ToString writes only the groups whose flag
 * is on, so a group is written once set, even to its default. The paper size and form name
 * overrides exclude each other through their setters. ParseParameter applies one key and value at
 * a time through the same setters, so reading ToString's output restores the flags as well as the
 * values.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Obrotro.ICA.PrintingPolicies
{
    public class PrinterSettings : INotifyPropertyChanged
    {
        PrintPaperSize _paperSize = PrintPaperSize.Letter;
        /// <summary>
        /// Width and height are stored at ten times the value the properties expose, so these
        /// defaults read back as 210 and 297. The setters multiply by 10 and the getters divide by
        /// 10, which gives back exactly the value that was set.
        /// </summary>
        int _width = 2100;
        int _height = 2970;
        private bool _overridePaperSize;

        /// <summary>
        /// Turning this on clears the form name override and FormName; turning it off changes
        /// nothing else. Together with OverrideFormName, at most one of the two flags is on at a
        /// time, and FormName stays empty while this one is on.
        /// </summary>
        public bool OverridePaperSize
        {
            get { return _overridePaperSize; }
            set
            {
                _overridePaperSize = value;
                if (value)
                {
                    // These two assignments cannot loop back: setting OverrideFormName to false
                    // leaves OverridePaperSize alone, and an empty FormName does not turn
                    // OverrideFormName on.
                    OverrideFormName = false;
                    FormName = string.Empty;
                }
                OnPropertyChanged("OverridePaperSize");
            }
        }

        public PrintPaperSize PaperSize
        {
            get { return _paperSize; }
            set
            {
                _paperSize = value;
                // Setting the paper size, width or height always selects the paper size override,
                // which in turn drops any form name.
                OverridePaperSize = true;
                OnPropertyChanged("PaperSize");
            }
        }

        public int Width
        {
            get { return _width / 10; }
            set
            {
                // Zero is accepted; only negative numbers throw, with the localized invalid-number
                // message. The same check guards Height, CopyCount, Scale, XResolution and
                // YResolution.
                if (value < 0)
                {
                    throw new InvalidOperationException(ICA.PrintingPolicies.Properties.Strings.ErrorInvalidNumber);
                }
                _width = value * 10;
                OverridePaperSize = true;
                OnPropertyChanged("Width");
            }
        }

        public int Height
        {
            get { return _height / 10; }
            set
            {
                if (value < 0)
                {
                    throw new InvalidOperationException(ICA.PrintingPolicies.Properties.Strings.ErrorInvalidNumber);
                }
                _height = value * 10;
                OverridePaperSize = true;
                OnPropertyChanged("Height");
            }
        }

        private bool _overrideCopyCount;

        public bool OverrideCopyCount
        {
            get { return _overrideCopyCount; }
            set
            {
                _overrideCopyCount = value;
                OnPropertyChanged("OverrideCopyCount");
            }
        }

        private bool _collated = true;

        /// <summary>
        /// Collation shares the copy-count override, so ToString writes copies and collate together
        /// whenever either has been set.
        /// </summary>
        public bool Collated
        {
            get { return _collated; }
            set
            {
                _collated = value;
                OverrideCopyCount = true;
                OnPropertyChanged("Collated");
            }
        }


        /// <summary>
        /// The dialog's up and down commands keep this between 1 and 9999, but the setter itself
        /// rejects only negative values.
        /// </summary>
        private int _copyCount = 1;

        public int CopyCount
        {
            get { return _copyCount; }
            set
            {
                if (value < 0)
                {
                    throw new InvalidOperationException(ICA.PrintingPolicies.Properties.Strings.ErrorInvalidNumber);
                }
                _copyCount = value;
                OverrideCopyCount = true;
                OnPropertyChanged("CopyCount");
            }
        }

        private bool _overrideScale;

        public bool OverrideScale
        {
            get { return _overrideScale; }
            set
            {
                _overrideScale = value;
                OnPropertyChanged("OverrideScale");
            }
        }

        private short _scale = 100;

        public short Scale
        {
            get { return _scale; }
            set
            {
                if (value < 0)
                {
                    throw new InvalidOperationException(ICA.PrintingPolicies.Properties.Strings.ErrorInvalidNumber);
                }
                _scale = value;
                OverrideScale = true;
                OnPropertyChanged("Scale");
            }
        }

        private bool _overrideColor;

        public bool OverrideColor
        {
            get { return _overrideColor; }
            set
            {
                _overrideColor = value;
                OnPropertyChanged("OverrideColor");
            }
        }
        private PrintColor _color = PrintColor.Color;

        public PrintColor Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                OverrideColor = true;
                OnPropertyChanged("Color");
            }
        }

        private bool _overridePrintQuality;

        public bool OverridePrintQuality
        {
            get { return _overridePrintQuality; }
            set
            {
                _overridePrintQuality = value;
                OnPropertyChanged("OverridePrintQuality");
            }
        }
        private PrintQuality _printQuality = PrintQuality.Medium;

        public PrintQuality PrintQuality
        {
            get
            {
                return _printQuality;
            }
            set
            {
                _printQuality = value;
                OverridePrintQuality = true;
                OnPropertyChanged("PrintQuality");
            }
        }

        /// <summary>
        /// ToString writes the resolutions only when PrintQuality is Custom. Setting either one
        /// still turns on the print quality override without changing PrintQuality.
        /// </summary>
        private short _xResolution;

        public short XResolution
        {
            get { return _xResolution; }
            set
            {
                if (value < 0)
                {
                    throw new InvalidOperationException(ICA.PrintingPolicies.Properties.Strings.ErrorInvalidNumber);
                }
                _xResolution = value;
                OverridePrintQuality = true;
                OnPropertyChanged("XResolution");
            }
        }

        private short _yResolution;

        public short YResolution
        {
            get { return _yResolution; }
            set
            {
                if (value < 0)
                {
                    throw new InvalidOperationException(ICA.PrintingPolicies.Properties.Strings.ErrorInvalidNumber);
                }
                _yResolution = value;
                OverridePrintQuality = true;
                OnPropertyChanged("YResolution");
            }
        }

        private bool _overrideOrientation;

        public bool OverrideOrientation
        {
            get { return _overrideOrientation; }
            set
            {
                _overrideOrientation = value;
                OnPropertyChanged("OverrideOrientation");
            }
        }
        /// <summary>
        /// There is no initializer, so the orientation starts at the enum's default value.
        /// </summary>
        private PrintOrientation _orientation;

        public PrintOrientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                _orientation = value;
                OverrideOrientation = true;
                OnPropertyChanged("Orientation");
            }
        }

        private bool _overrideDuplex;

        public bool OverrideDuplex
        {
            get { return _overrideDuplex; }
            set
            {
                _overrideDuplex = value;
                OnPropertyChanged("OverrideDuplex");
            }
        }
        private PrintDuplex _duplex = PrintDuplex.Simplex;

        public PrintDuplex Duplex
        {
            get
            {
                return _duplex;
            }
            set
            {
                _duplex = value;
                OverrideDuplex = true;
                OnPropertyChanged("Duplex");
            }
        }

        private bool _overrideFormName;

        /// <summary>
        /// Turning this on clears OverridePaperSize; any non-empty FormName turns it on.
        /// </summary>
        public bool OverrideFormName
        {
            get { return _overrideFormName; }
            set
            {
                _overrideFormName = value;
                if (value)
                {
                    OverridePaperSize = false;
                }
                OnPropertyChanged("OverrideFormName");
            }
        }

        private string _formName = string.Empty;

        public string FormName
        {
            get { return _formName; }
            set
            {
                _formName = value;
                // A null or empty name leaves the override flags as they are, so clearing the name
                // does not turn the form name override off.
                if (!string.IsNullOrEmpty(_formName))
                {
                    OverrideFormName = true;
                }
                OnPropertyChanged("FormName");
            }
        }

        private bool _overrideTrueTypeOption;

        public bool OverrideTrueTypeOption
        {
            get { return _overrideTrueTypeOption; }
            set
            {
                _overrideTrueTypeOption = value;
                OnPropertyChanged("OverrideTrueTypeOption");
            }
        }
        private PrintTrueTypeOption _trueTypeOption = PrintTrueTypeOption.Bitmap;

        public PrintTrueTypeOption TrueTypeOption
        {
            get
            {
                return _trueTypeOption;
            }
            set
            {
                _trueTypeOption = value;
                OverrideTrueTypeOption = true;
                OnPropertyChanged("TrueTypeOption");
            }
        }

        internal PrinterSettings() { }

        public PrinterSettings Clone()
        {
            // MemberwiseClone also copies the event's delegate field. The subscriber list is
            // cleared so that changes to the copy do not notify the original's listeners.
            PrinterSettings result = (PrinterSettings)this.MemberwiseClone();
            result.PropertyChanged = null;
            return result;
        }

        public override string ToString()
        {
            // Each entry is appended with a leading comma, and the first comma is dropped at the
            // end. For example, 2 collated copies and scale 100 give
            // copies=2,collate=True,scale=100, and no overrides give an empty string.
            StringBuilder sb = new StringBuilder();
            if (OverrideCopyCount)
            {
                sb.AppendFormat(",copies={0}", CopyCount);
                sb.AppendFormat(",collate={0}", Collated.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            if (OverrideScale)
            {
                sb.AppendFormat(",scale={0}", Scale);
            }
            if (OverrideColor)
            {
                sb.AppendFormat(",color={0}", (int)Color);
            }
            if (OverridePrintQuality)
            {
                // A Custom quality is written as its X resolution under the printQuality key,
                // followed by a yResolution entry. ParseParameter reads any non-negative
                // printQuality back as Custom with that X resolution, and only a negative one as a
                // named quality.
                if (PrintQuality != PrintQuality.Custom)
                {
                    sb.AppendFormat(",printQuality={0}", (int)PrintQuality);
                }
                else
                {
                    sb.AppendFormat(",printQuality={0}", XResolution);
                    sb.AppendFormat(",yResolution={0}", YResolution);
                }
            }
            if (OverrideOrientation)
            {
                sb.AppendFormat(",orientation={0}", Orientation == PrintOrientation.Landscape ? "landscape" : "portrait");
            }
            if (OverrideDuplex)
            {
                sb.AppendFormat(",duplex={0}", (int)Duplex);
            }
            if (OverridePaperSize || OverrideFormName)
            {
                PrintPaperSize size = PaperSize;
                // While OverridePaperSize is on, FormName is empty, so in this branch the formName
                // entry below always ends with an empty value. Width and height are written only
                // for a Custom size.
                if (OverridePaperSize)
                {
                    sb.AppendFormat(",paperSize={0}", (int)PaperSize);
                    if (PaperSize == PrintPaperSize.Custom)
                    {
                        sb.AppendFormat(",width={0}", Width);
                        sb.AppendFormat(",height={0}", Height);
                    }
                }
                else
                {
                    // With only a form name set, the name is looked up among the table's values,
                    // ignoring case. A match adds that paper size and becomes the size used below.
                    // No match returns the default KeyValuePair, whose Value is null, so no
                    // paperSize entry is written.
                    var paperSize = Printers.PrinterPaperSizes.FirstOrDefault(p => p.Value.Equals(FormName, StringComparison.CurrentCultureIgnoreCase));
                    if (paperSize.Value != null)
                    {
                        sb.AppendFormat(",paperSize={0}", (int)paperSize.Key);
                        size = paperSize.Key;
                    }
                }

                // A form name matching the table name for the size, ignoring case, is written
                // with the table's spelling. Any other name is written as entered.
                string formName;
                if (Printers.PrinterPaperSizes.TryGetValue(size, out formName) &&
                    formName.Equals(FormName, StringComparison.CurrentCultureIgnoreCase))
                {
                    sb.AppendFormat(",formName={0}", formName);
                }
                else
                {
                    sb.AppendFormat(",formName={0}", FormName);
                }

            }
            if (OverrideTrueTypeOption)
            {
                sb.AppendFormat(",trueTypeOption={0}", (int)TrueTypeOption);
            }
            if (sb.Length > 0)
            {
                return sb.ToString(1, sb.Length - 1);
            }

            return string.Empty;
        }

        /// <summary>
        /// Applies one key and value through the normal setters, so every recognised key also turns
        /// on its override. Keys match ignoring case, and unknown keys are ignored. A negative
        /// width, height, copies, scale or yResolution makes the setter throw
        /// InvalidOperationException to the caller.
        /// </summary>
        internal void ParseParameter(string key, string strVal)
        {
            int nVal;
            // TryParse sets its out value to 0 on failure, so a value that is not an integer
            // becomes 0; for example width=abc sets Width to 0.
            int.TryParse(strVal, out nVal);

            switch (key.ToLower(System.Globalization.CultureInfo.InvariantCulture))
            {
                case "papersize":
                    PaperSize = (PrintPaperSize)nVal;
                    break;
                case "width":
                    Width = nVal;
                    break;
                case "height":
                    Height = nVal;
                    break;
                case "copies":
                    CopyCount = nVal;
                    break;
                case "collate":
                    bool boolVal;
                    // Any text other than true or false, compared ignoring case, gives false.
                    bool.TryParse(strVal, out boolVal);
                    Collated = boolVal;
                    break;
                case "scale":
                    Scale = (short)nVal;
                    break;
                case "color":
                    Color = (PrintColor)nVal;
                    break;
                case "printquality":
                    if (nVal >= 0)
                    {
                        PrintQuality = PrintQuality.Custom;
                        XResolution = (short)nVal;
                    }
                    else
                    {
                        PrintQuality = (PrintQuality)nVal;
                    }
                    break;
                case "yresolution":
                    YResolution = (short)nVal;
                    break;
                case "orientation":
                    // Only the exact lowercase word portrait selects Portrait; any other text,
                    // including a capitalised Portrait, gives Landscape. ToString writes these
                    // lowercase words, so its output reads back unchanged.
                    Orientation = strVal == "portrait" ? PrintOrientation.Portrait : PrintOrientation.Landscape;
                    break;
                case "duplex":
                    Duplex = (PrintDuplex)nVal;
                    break;
                case "formname":
                    string formName;
                    // If paperSize was read earlier and this name is just the table name for that
                    // size, the paper size override is kept and no form name override is set. This
                    // is how ToString's paperSize and formName pair for a known form reads back.
                    // Otherwise the name is stored, and a non-empty name turns OverridePaperSize
                    // off.
                    if (OverridePaperSize && Printers.PrinterPaperSizes.TryGetValue(PaperSize, out formName) &&
                        formName.Equals(strVal, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return;
                    }
                    FormName = strVal;
                    break;
                case "truetypeoption":
                    TrueTypeOption = (PrintTrueTypeOption)nVal;
                    break;
                default:
                    break;
            }
        }

        protected virtual void OnPropertyChanged(string name)
        {
            // The handler is copied to a local first, so a subscriber removed after the null check
            // cannot lead to a call on null.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
