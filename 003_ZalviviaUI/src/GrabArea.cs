/*
 * Names the nine regions of an item a pointer can grab, plus an empty value.
 */
namespace Zalvivia.UI {
    public enum GrabArea {
        Empty = 0,
        Surface = 1,
        NorthWest = 2,
        North = 3,
        NorthEast = 4,
        East = 5,
        SouthEast = 6,
        South = 7,
        SouthWest = 8,
        West = 9
    }
}
