/*
 * Drives GraphView through its protected mouse handlers instead of real input. The first test
 * selects and drags a node, checks that a node's label moves with it and that removing a node
 * drops its links; the second draws a link in Linking mode, checks it is reported, and hits it
 * halfway along its length.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zalvivia.UI;

namespace Tests
{
    public class GraphViewTests
    {
        /// <summary>
        /// Exposes the protected OnMouse methods; Click sends down, click and up in the order the
        /// control normally gets them.
        /// </summary>
        class MouseGraphView : GraphView
        {
            public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
            public void Move(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)); }
            public void Release(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
            public new void Click(int x, int y) { Press(x, y); OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); Release(x, y); }
        }

        static GraphNode node(GraphView view, int x, int y)
        {
            // Each node gets its own 32x32 image and is added to the view before it is returned.
            GraphNode n = new GraphNode(new Point(x, y), new Bitmap(32, 32));
            view.Nodes.Add(n);
            return n;
        }

        [Fact]
        public void NodesSelectDragCarryTheirLabelsAndTakeTheirLinksAlong()
        {
            Ui.Run(() =>
            {
                MouseGraphView view = new MouseGraphView { Size = new Size(600, 400) };
                GraphNode a = node(view, 50, 50), b = node(view, 200, 50), c = node(view, 300, 200);
                Assert.Equal(3, view.Nodes.Count);

                view.EditMode = GraphViewEditMode.Selecting;
                // A click on c's location in Selecting mode selects c.
                view.Click(300, 200);
                Assert.Same(c, view.Selected);
                // Press on the selected node, two moves and a release drag it; the node ends at
                // the release point (340, 230).
                view.Press(300, 200);
                view.Move(320, 210);
                view.Move(340, 230);
                view.Release(340, 230);
                Assert.Equal(new Point(340, 230), c.Location);
                // A click on empty space at (500, 350) clears the selection.
                view.Click(500, 350);
                Assert.Null(view.Selected);

                a.LabelText = "метка";
                Point label = a.LabelLocation;
                a.Location = new Point(60, 70);
                // The label keeps its offset from the node: moving from (50, 50) to (60, 70)
                // shifts it by (10, 20).
                Assert.Equal(new Point(label.X + 10, label.Y + 20), a.LabelLocation);

                a.LinkTo(b);
                b.LinkTo(c);
                a.LinkTo(c);
                // Removing b drops both links it was part of, a-b and b-c, while a-c stays.
                view.Nodes.Remove(b);
                Assert.Null(view.GetLink(a, b));
                Assert.Null(view.GetLink(b, c));
                Assert.NotNull(view.GetLink(a, c));
            });
        }

        [Fact]
        public void LinkMadeByHandIsReportedAndHitAlongItsWholeLength()
        {
            Ui.Run(() =>
            {
                MouseGraphView view = new MouseGraphView { Size = new Size(600, 400) };
                GraphNode a = node(view, 450, 100), b = node(view, 250, 100);
                GraphLink reported = null;
                // The handler keeps the reported link so it can be compared with the one GetLink
                // finds.
                view.UserLinking += (sender, e) => reported = e.Link;
                view.EditMode = GraphViewEditMode.Linking;
                // A click on a starts the link, the move follows the pointer, and a click at (250,
                // 95), five pixels off b's centre, ends it on b.
                view.Click(450, 100);
                view.Move(250, 95);
                view.Click(250, 95);
                GraphLink ab = view.GetLink(a, b);
                Assert.Same(ab, reported);

                // a link pointing straight left is hit at its middle; selected, its label turns bold
                view.EditMode = GraphViewEditMode.Selecting;
                // A label text gives the label item a width to compare.
                ab.LabelText = "1234567";
                LabelItem label = Ui.Field<LabelItem>(ab, "itmLabel");
                int regular = label.Edge.Width;
                // (350, 100) is halfway between a at x 450 and b at x 250, away from both nodes,
                // so only the link can be hit.
                view.Click(350, 100);
                Assert.True(ab.Selected);
                // The selected link's label is drawn bold, which makes its edge wider than before.
                Assert.True(label.Edge.Width > regular);
                // Turning AllowSelect off also clears the link's current selection.
                ab.AllowSelect = false;
                Assert.False(ab.Selected);
            });
        }
    }
}
