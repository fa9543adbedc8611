/*
 * Delegate for item events that carry InvalidateNeededEventArgs.
 */
using System;
using System.Drawing;

namespace Zalvivia.UI {
    public delegate void InvalidateNeededEventHandler(GraphItemBase sender, InvalidateNeededEventArgs e);
}
