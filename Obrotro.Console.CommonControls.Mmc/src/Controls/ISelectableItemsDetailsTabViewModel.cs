using System.Collections;

namespace Obrotro.Console.CommonControls.Mmc.Controls
{
    /// <summary>
    /// The view model of a DetailTabSelectionView: it is given the live selection of the view's list.
    /// </summary>
    public interface ISelectableItemsDetailsTabViewModel
    {
        void SetSelectionList(IList selectedItems);
    }
}
