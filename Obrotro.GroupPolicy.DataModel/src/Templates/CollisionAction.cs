namespace Obrotro.GroupPolicy.DataModel.Templates
{
    /// <summary>
    /// What to do when a GPT already exists at the location where an inplace
    /// save has been requested.
    /// </summary>
    public enum CollisionAction
    {
        /// <summary>
        /// Overwrite existing data with new data.
        /// </summary>
        Overwrite,

        /// <summary>
        /// Create a new name.
        /// </summary>
        CreateNewName,

        /// <summary>
        /// Stop the save operation.
        /// </summary>
        Stop,
    }
}
