/*
 * Lets a sizeable frame either behave as its base frame or, while Cutting is on, turn mouse drags
 * into a new rectangle for the frame. In cutting mode BeginDrag creates a red dashed SelectFrame
 * at the grab point. Drag moves its far corner, and EndDrag copies the resulting rectangle into
 * location, width and height and switches cutting off. Draw, GetCursor and the drag methods each
 * test the cutting flag first and fall back to the base behaviour when it is off.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Zalvivia.UI
{
    public class BackgroundFrame : SizeableFrame
    {
        public override void Draw(Graphics dc)
        {
            // When not cutting, only the marker frame is drawn; while cutting, only the
            // rubber-band rectangle is drawn, and only once a drag has created it.
            if (!cutting)
                drawMarkersFrame(dc);
            else if (selFrame != null)
                selFrame.Draw(dc);
        }

        bool cutting;

        public bool Cutting
        {
            get
            {
                return cutting;
            }
            set
            {
                if (cutting == value)
                    return;
                cutting = value;
                updateEdge();
            }
        }
        public override Cursor GetCursor(Point p)
        {
            if (cutting)
                return Cursors.Default;
            return base.GetCursor(p);
        }

        SelectFrame selFrame;
        Point selOrigin;

        public override void BeginDrag(Point grabPoint, int minDx, int minDy)
        {
            if (cutting)
            {
                // The selection starts as a zero-size rectangle at the grab point; minDx and minDy
                // are not used in this mode.
                selFrame = new SelectFrame(grabPoint, grabPoint);
                selFrame.Pen = new Pen(Color.Red, 2.0f);
                selFrame.Pen.DashStyle = DashStyle.Dash;
                selOrigin = grabPoint;
                return;
            }
            base.BeginDrag(grabPoint, minDx, minDy);
        }

        internal override void Drag(Point delta)
        {
            if (cutting)
            {
                // The delta is added to the stored grab point, so it is read as the total offset
                // from the start of the drag. This requires a preceding BeginDrag made while
                // cutting, because selFrame is dereferenced without a check.
                selFrame.ToPoint = new Point(selOrigin.X + delta.X, selOrigin.Y + delta.Y);
                updateEdge();
                return;
            }
            base.Drag(delta);
        }

        internal override void EndDrag()
        {
            if (cutting)
            {
                cutting = false;
                // Example: grab at (10,10) and a final delta of (-4,6) give ToPoint (6,16), so the
                // frame becomes location (6,10), width 4, height 6.
                location = selFrame.Edge.Location;
                width = selFrame.Edge.Width;
                height = selFrame.Edge.Height;
                selFrame.Pen.Dispose();
                selFrame = null;
                updateEdge();
                return;
            }
            base.EndDrag();
        }
        internal override void CancelDrag()
        {
            // Cancelling drops the selection but leaves cutting on, so the next drag starts a
            // fresh selection.
            if (cutting)
            {
                selFrame.Pen.Dispose();
                selFrame = null;
                updateEdge();
                return;
            }
            base.CancelDrag();
        }
    }
}
