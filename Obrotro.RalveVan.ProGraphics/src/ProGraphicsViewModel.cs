using System.ComponentModel;

namespace Obrotro.RalveVan.ProGraphics
{
    /// <summary>
    /// This class is used to bind data object's properties and UI elements together, using MVVM pattern.
    /// </summary>
    public class ProGraphicsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// hold max value
        /// </summary>
        private int max;

        /// <summary>
        /// hold min value
        /// </summary>
        private int min;


        /// <summary>
        /// Max value
        /// </summary>
        public int Max
        {
            get { return max; }
            set 
            { 
                max = value;
                // Every edit immediately rewrites the whole packed Value, so min and max are never
                // stored separately.
                setValue();
            }
        }


        /// <summary>
        /// Min value
        /// </summary>
        public int Min
        {
            get { return min; }
            set 
            { 
                min = value;
                setValue();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProGraphicsViewModel"/> class.
        /// </summary>
        public ProGraphicsViewModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProGraphicsViewModel"/> class.
        /// </summary>
        /// <param name="dataObject"></param>
        public ProGraphicsViewModel(object dataObject)
        {
            // dataObject is a data of policy
            this._dataObject = (ProGraphicsObj)dataObject;

            // dataObject value -> grid min max values
            int policyValue = this._dataObject.Value;
            // The fields are set directly rather than through Min and Max, so loading the policy
            // never writes back to the data object. The cast throws if dataObject is not a
            // ProGraphicsObj.
            this.max = policyValue >> 16;
            this.min = policyValue & 0xffff;
        }


        /// <summary>
        /// set value to ProGraphicsObj
        /// </summary>
        private void setValue()
        {
            // min is OR-ed in unmasked, so it must stay within 0 to 65535 or it overwrites the max
            // bits. The data object's validation then limits both halves to 0 to 100.
            int value = (max << 16) | min;
            _dataObject.Value = value;
        }


        /// <summary>
        /// Property Changed Event
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        // <summary>
        // Occurs when a property value changes.
        // </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// ProGraphics data object, refers to data/value model of the data
        /// </summary>
        private ProGraphicsObj _dataObject;
    }
}
