using System;

namespace Zalvivia.UI {
    public enum DrawLayer {
        /// <summary>
        /// The order of the members is the order of the drawing layers.
        /// </summary>
        Background, // Нарисован ногам Фоном
        Foreground, // Нодам и прочей аттрибутике основной
        ForegroundSelected, // Нодам и прочей аттрибутике выделенным
        Text, // Тексту
        Phantom // Фантомным
    }
    public enum GraphItemListAction {
        Added,
        Removed
    }

    public delegate void GraphItemListChangedEventHandler(object sender, GraphItemListChangedEventArgs e);
}
