using System.Windows;
using System.Collections.ObjectModel;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// This is the read-only version of LiveCollection, to more closely
    /// match the structure of the WPF architecture
    /// </summary>
    public class ReadOnlyLiveCollection<T> : System.Collections.ObjectModel.ReadOnlyObservableCollection<T>
    {
        // Methods -------------------------------------------------------

        public ReadOnlyLiveCollection(LiveCollection<T> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Used to force the query to update
        /// </summary>
        public void Update()
        {
            ((LiveCollection<T>)Items).Update();
        }

        /// <summary>
        /// Since collection implements <see cref="ILiveCollection"/>, it's
        /// inherently read only.  Even when LiveMode is Synchronized, we expose
        /// it as read only.
        /// </summary>
        public new bool IsReadOnly
        {
            // Hides the base member with new, so code holding this object as its base type or an
            // interface may still see the base value.
            get
            {
                // Always true, even when the wrapped collection is in a writable live mode.
                return true;
            }
        }

        /// <summary>
        /// <see cref="ILiveCollection"/>
        /// </summary>
        public LiveMode LiveMode
        {
            get
            {
                // Items is the LiveCollection passed to the constructor, so this cast and the one
                // in Update hold as long as the base wrapper keeps that instance.
                return ((LiveCollection<T>)Items).LiveMode;
            }
        }

    }
}
