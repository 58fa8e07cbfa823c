namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// A view model that shares its list view's <see cref="ColumnManager"/>.
    /// </summary>
    public interface IConfigurableColumns
    {
        ColumnManager ColumnManager { get; }

        void SetColumnManager(ColumnManager columnManager);
    }
}
