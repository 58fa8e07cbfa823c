/*
 * Backs the printer settings dialog, and edits a clone of a printer's settings so that changes
 * made in the dialog go to the copy, not to printerInfo.Settings. It offers commands for OK,
 * Cancel and stepping the copy count, plus visibility and orientation flags derived from the clone
 * for binding. It listens to the clone's PropertyChanged and raises the derived properties again
 * when their source changes; Closed removes that subscription. Static helpers accept only text
 * holding a whole number from 0 to 9999, and static tables pair enum values with localized display
 * strings.
 */
using Obrotro.Console.CommonControls.Commands;
using Obrotro.ICA.PrintingPolicies.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Input;

namespace Obrotro.ICA.PrintingPolicies
{
    public class PrinterSettingsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Each table pairs enum values with localized labels; only the values listed here have a
        /// label.
        /// </summary>
        public static readonly Dictionary<PrintColor, string> SupportedColors = new Dictionary<PrintColor, string>()
        {
            { PrintColor.Monochrome, Strings.ColorOption_monochrome },
            { PrintColor.Color, Strings.ColorOption_color }
        };

        public static readonly Dictionary<PrintDuplex, string> SupportedDuplexOptions = new Dictionary<PrintDuplex, string>()
        {
            { PrintDuplex.Simplex, Strings.DuplexOption_simplex},
            { PrintDuplex.Horizontal, Strings.DuplexOption_horizontal},
            { PrintDuplex.Vertical, Strings.DuplexOption_vertical}
        };
 
        /// <summary>
        /// Custom is labelled with the custom paper size string.
        /// </summary>
        public static readonly Dictionary<PrintQuality, string> SupportedPrintQualities = new Dictionary<PrintQuality, string>()
        {
            { PrintQuality.High, Strings.HighDPI },
            { PrintQuality.Medium, Strings.MediumDPI},
            { PrintQuality.Low, Strings.LowDPI},
            { PrintQuality.Draft, Strings.DraftDPI },
            { PrintQuality.Custom , Strings.CustomPaperSize }
        };

        public static readonly Dictionary<PrintTrueTypeOption, string> SupportedTrueTypeOptions = new Dictionary<PrintTrueTypeOption, string>()
        {
            { PrintTrueTypeOption.Bitmap, Strings.TrueTypeOption_bitmap },
            { PrintTrueTypeOption.Download, Strings.TrueTypeOption_download},
            { PrintTrueTypeOption.Substitute, Strings.TrueTypeOption_substitute},
            { PrintTrueTypeOption.Outline, Strings.TrueTypeOption_outline}
        };

        private readonly PrinterInfo _printerInfo;

        private readonly PrinterSettings _printerSettings;

        private RelayCommand _okCommand;

        private RelayCommand _cancelCommand;

        private RelayCommand _copyCountUpCommand;

        private RelayCommand _copyCountDownCommand;

        public PrinterSettingsViewModel(PrinterInfo printerInfo)
        {
            _printerInfo = printerInfo;
            // The clone starts with no subscribers, so the handler added here is the first to hear
            // its changes.
            _printerSettings = printerInfo.Settings.Clone();
            _printerSettings.PropertyChanged += _printerSettings_PropertyChanged;
        }

        public string Model { get { return _printerInfo.Model; } }

        public string Location { get { return _printerInfo.Location; } }

        public PrinterSettings PrinterSettings { get { return _printerSettings; } }

        /// <summary>
        /// Each command is created on first access and then reused.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                if (_okCommand == null)
                {
                    _okCommand = new RelayCommand(ExecuteOkCommand);
                }
                return _okCommand;
            }
        }

        private void ExecuteOkCommand(object parameter)
        {
            // OK and Cancel differ only in the DialogResult they set on the window passed as the
            // command parameter. Setting DialogResult closes a window shown with ShowDialog.
            Window w = parameter as Window;
            w.DialogResult = true;
        }

        private void ExecuteCancelCommand(object parameter)
        {
            Window w = parameter as Window;
            w.DialogResult = false;
        }


        internal void Closed()
        {
            // Removes the one subscription this class adds to the clone.
            _printerSettings.PropertyChanged -= _printerSettings_PropertyChanged;
        }

        private void ExecuteCopyCountUpCommand(object parameter)
        {
            // At 9999 the command does nothing. Each step goes through the CopyCount setter, so it
            // also turns on the copy-count override.
            if (PrinterSettings.CopyCount < 9999)
            {
                ++PrinterSettings.CopyCount;
            }
        }
        private void ExecuteCopyCountDownCommand(object parameter)
        {
            // At 1 the command does nothing, so stepping down never reaches 0, though the setter
            // itself would accept 0.
            if (PrinterSettings.CopyCount > 1)
            {
                --PrinterSettings.CopyCount;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                {
                    _cancelCommand = new RelayCommand(ExecuteCancelCommand);
                }
                return _cancelCommand;
            }
        }

        public ICommand CopyCountUpCommand
        {
            get
            {
                if (_copyCountUpCommand == null)
                {
                    _copyCountUpCommand = new RelayCommand(ExecuteCopyCountUpCommand);
                }
                return _copyCountUpCommand;
            }
        }

        public ICommand CopyCountDownCommand
        {
            get
            {
                if (_copyCountDownCommand == null)
                {
                    _copyCountDownCommand = new RelayCommand(ExecuteCopyCountDownCommand);
                }
                return _copyCountDownCommand;
            }
        }

        public static void PreviewTextInput(int caretIndex, TextCompositionEventArgs e)
        {
            // e.Text holds only the characters being entered, so each entry is checked on its own.
            // Marking the event handled stops that text from reaching the box.
            if (!string.IsNullOrEmpty(e.Text) && !IsTextValid(e.Text))
            {
                e.Handled = true;
            }
        }

        public static bool IsTextValid(string text)
        {
            // The text must convert to an integer from 0 to 9999 in the current culture. For
            // example, 42 passes, while 10000 and -5 fail the range check. abc fails through
            // FormatException, and digits too large for an int fail through OverflowException.
            bool isValid = true;
            try
            {
                // Convert text to int
                int intText = Convert.ToInt32(text, CultureInfo.CurrentCulture);

                // Don't allow minus numbers or the ones larger than 9999
                if (intText < 0 || intText > 9999)
                {
                    return false;
                }
            }
            catch (System.FormatException)
            {
                isValid = false;
            }
            catch (System.OverflowException)
            {
                isValid = false;
            }

            return isValid;
        }

        public Visibility IsCustomPaperSizeVisible
        {
            get
            {
                if (_printerSettings.PaperSize != PrintPaperSize.Custom)
                {
                    // Hidden rather than Collapsed, so the custom fields keep their layout space
                    // while unseen.
                    return Visibility.Hidden;
                }

                return Visibility.Visible;
            }
        }

        public Visibility IsCustomPrintQualityVisible
        {
            get
            {
                if (_printerSettings.PrintQuality != PrintQuality.Custom)
                {
                    return Visibility.Hidden;
                }

                return Visibility.Visible;
            }
        }

        public bool IsPortrait
        {
            get
            {
                return _printerSettings.Orientation == PrintOrientation.Portrait;
            }
            // Setting either flag to false selects the other orientation, so IsPortrait=false and
            // IsLandscape=true both give Landscape. Both setters go through Orientation, which
            // also turns on the orientation override.
            set
            {
                if (value)
                {
                    _printerSettings.Orientation = PrintOrientation.Portrait;
                }
                else
                {
                    _printerSettings.Orientation = PrintOrientation.Landscape;
                }
            }
        }

        public bool IsLandscape
        {
            get
            {
                return _printerSettings.Orientation == PrintOrientation.Landscape;
            }
            set
            {
                if (value)
                {
                    _printerSettings.Orientation = PrintOrientation.Landscape;
                }
                else
                {
                    _printerSettings.Orientation = PrintOrientation.Portrait;
                }
            }
        }

        void _printerSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means every property changed, so each derived property
            // is raised in that case.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "PaperSize")
            {
                OnPropertyChanged("IsCustomPaperSizeVisible");
            }
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "PrintQuality")
            {
                OnPropertyChanged("IsCustomPrintQualityVisible");
            }
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "Orientation")
            {
                OnPropertyChanged("IsPortrait");
                OnPropertyChanged("IsLandscape");
            }
        }

        protected virtual void OnPropertyChanged(string name)
        {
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
