namespace Zalvivia.UI {
    /// <summary>
    /// Режим работы элемента
    /// </summary>
    public enum GraphViewEditMode {
        /// <summary>
        /// Все по старинке
        /// </summary>
        View,
        /// <summary>
        /// Режим выделения
        /// добавлена поддержка выделения.
        /// выделение рамкой
        /// выделение правой кнопкой
        /// ctrl + выделение
        /// </summary>
        Selecting,
        /// <summary>
        /// Додобавляем привязки
        /// </summary>
        Linking
    }
    /// <summary>
    /// Состояние элемента - что делаем
    /// </summary>
    public enum GraphViewEditState {
        /// <summary>
        /// Обычное состояние для рисования и реакции на мышь
        /// </summary>
        Select,
        /// <summary>
        /// Только понадавили левую кнопку.
        /// можно либо следущее состояние либо выделение (щелчок)
        /// </summary>
        AboutToDrag,
        /// <summary>
        /// Тянем перетаскиваем
        /// </summary>
        Dragging,
        /// <summary>
        /// Готовимся выделить - нжмаем правую кнопку..
        ///есди отпустит мы уйдем в выделение, если нажмет \двигаем - в прокрутку
        /// </summary>
        AboutToSelect,
        /// <summary>
        /// Выделяем - обводим кружочком
        /// </summary>
        FrameSelect,
        /// <summary>
        /// Готовимся к прокрутке
        /// </summary>
        AboutToScroll,
        /// <summary>
        /// Собственно режим прокрутки
        /// </summary>
        HandScrolling,
    }
}
