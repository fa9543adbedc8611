using System;

namespace Zalvivia.UI {
    /// <summary>
    /// Composite graph item
    /// </summary>
    public interface ICompositeItem {
        /// <summary>
        /// The child items owned by this composite item.
        /// </summary>
        GraphItemList Subitems { get; }
        event EventHandler<GraphItemListChangedEventArgs> SubitemsChanged;
    }
}
