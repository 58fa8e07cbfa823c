using System;

namespace Obrotro.Console.CommonControls {
    /// <summary>
    /// The DataTemplated attribute is used to link a view type to a view model type.
    /// 
    /// At runtime this will result in a generated data template and thus allow the view
    /// to be automatically constructed from the view model type.
    /// 
    /// Due to a Blend limitation ("Could not create instance of type xxx due to type
    /// construction failure.") in Blend there is no way (as far as we can see) to view
    /// controls which only have a data template (i.e. they contain no control template).
    /// 
    /// To allow all of the testing to take place in blend I have added an equivalent
    /// attribute to Blend's metadata that achieves the same result as the data template
    /// generation. This isn't a great idea because there are now two places where the 
    /// mapping between view type and view model type are defined but it makes life
    /// much simpler testing controls in Blend!
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class DataTemplatedAttribute : Attribute {
        /// <summary>
        /// Creates a new instance of the DataTemplatedAttribute class.
        /// </summary>
        /// <param name="viewModelType">The viewmodel associated with the view.</param>
        public DataTemplatedAttribute(Type viewModelType) {
            // Fixed at construction, because the setter is private.
            ViewModelType = viewModelType;
        }

        /// <summary>
        /// Gets the type of the view model.
        /// </summary> 
        public Type ViewModelType {
            get; 
            private set;
        }
    }
}
