using System;
using System.Drawing;

namespace Zalvivia.UI {
    public class InvalidateNeededEventArgs : EventArgs {
        public InvalidateNeededEventArgs(Rectangle region) {
            this.Region = region;
        }

        /// <summary>
        /// The region the sender needs redrawn.
        /// </summary>
        public Rectangle Region { get; private set; }
    }

    public delegate void InvalidateNeededEventHandler(GraphItemBase sender, InvalidateNeededEventArgs e);
}
