/*
 * Draws a straight line between two graph nodes, or, in phantom mode, from one node to a free end
 * point. calculatePoints recomputes the end points whenever a subscribed node moves or an end
 * changes, and trims the line by half of node1's edge size at each end. The selection frame is a
 * thin rotated rectangle around the line, and HitTest reuses the same rectangle. An optional label
 * lives in Subitems and is repositioned next to the line's midpoint when the line moves or the
 * label's size changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zalvivia.UI
{
	public class GraphLink : SelectableItem, ICompositeItem
	{
		static Pen dashedPen = new Pen(Color.Black, 1.0f) { DashStyle = DashStyle.Dash };
		static int frameOffset = 3;

		private GraphNode node1;
		private GraphNode node2;

		private Point p1;
		private Point p2;

		public static readonly Pen DefaultPen = new Pen(Color.Black, 1.0f);
		private Pen pen = DefaultPen;

		private bool isPhantom;

		#region SubitemsChanged event

		public event EventHandler<GraphItemListChangedEventArgs> SubitemsChanged;

		protected virtual void OnSubitemsChanged(GraphItemListAction action, GraphItemBase item)
		{
			if (SubitemsChanged != null)
				SubitemsChanged(this, new GraphItemListChangedEventArgs(action, item));
		}

		#endregion

		private GraphItemList subitems = new GraphItemList();
		private LabelItem itmLabel;

		public GraphItemList Subitems
		{
			get
			{
				return subitems;
			}
		}

		internal GraphLink(GraphNode node1, GraphNode node2)
		{
			this.node1 = node1;
			this.node2 = node2;
			// Both nodes' moves recompute the end points, the bounds and the label position.
			node1.LocationChanged += new EventHandler(node_LocationChanged);
			node2.LocationChanged += new EventHandler(node_LocationChanged);
			calculatePoints();
			updateEdge();
		}
		internal GraphLink(GraphNode node, Point endPoint)
		{
			// A phantom has no node2; its second end is the given point until LinkTo attaches a
			// node.
			isPhantom = true;
			node1 = node;
			node1.LocationChanged += new EventHandler(node_LocationChanged);
			this.p2 = endPoint;
			calculatePoints();
			updateEdge();
		}

		private void node_LocationChanged(object sender, EventArgs e)
		{
			calculatePoints();
			updateEdge();
			if (itmLabel != null)
				itmLabel.Location = getLabelLocation();
		}
            
		public override void Draw(Graphics dc)
		{
			// Phantoms always use the shared dashed pen and never show the selection frame.
			// isPhantom is only set in the constructor, so a phantom that has been linked still
			// draws this way.
			if (isPhantom)
			{
				dc.DrawLine(dashedPen, p1, p2);
				return;
			}
			dc.DrawLine(pen, p1, p2);
			if (selected)
				using (GraphicsPath frame = getFrameRect())
					dc.DrawPath(dashedPen, frame);
		}

		public GraphNode Node1
		{
			get
			{
				return node1;
			}
		}

		public GraphNode Node2
		{
			get
			{
				return node2;
			}
		}

		protected override Rectangle getEdge()
		{
			Rectangle r = new Rectangle();
			if (p1.X > p2.X)
				r.X = p2.X;
			else
				r.X = p1.X;
			if (p1.Y > p2.Y)
				r.Y = p2.Y;
			else
				r.Y = p1.Y;
			r.Width = p2.X - p1.X;
			if (r.Width < 0)
				r.Width = -r.Width;
			r.Height = p2.Y - p1.Y;
			if (r.Height < 0)
				r.Height = -r.Height;
			// While selected, the bounds grow by 5 on every side. Example: ends (20,10) and
			// (80,40) give (20,10,60,30) unselected and (15,5,70,40) selected.
			if (selected)
			{
				r.X -= 5;
				r.Y -= 5;
				r.Width += 10;
				r.Height += 10;
			}
			return r;
		}

		private GraphicsPath getFrameRect()
		{
			int x1 = p1.X;
			int y1 = p1.Y;
			int x2 = p2.X;
			int y2 = p2.Y;

			double a = Math.Atan2(y2 - y1, x2 - x1);
			double sa = Math.Sin(a);

			// Line length from dy/sin(a); for a horizontal line sin is 0 (or, pointing left, nearly
			// 0), so |dx| is used. For p1=(0,0), p2=(30,40): a≈53.13°, w=40/0.8=50.
			int w = Math.Abs(sa) < 1e-9 ? Math.Abs(x2 - x1) : (int)Math.Round((y2 - y1) / Math.Sin(a), MidpointRounding.AwayFromZero);

			GraphicsPath path = new GraphicsPath();

			// The frame is laid out as if the line ran horizontally from p1, padded by frameOffset
			// (3) on each side, and is then rotated about p1 to the line's angle.
			int x11 = x1 - frameOffset;
			int y11 = y1 - frameOffset;
			int y22 = y1 + frameOffset;
			int x22 = x1 + w + frameOffset;

			path.AddLines(new Point[] 
			{ 
				new Point(x11, y11), 
				new Point(x22, y11), 
				new Point(x22, y22), 
				new Point(x11, y22), 
				new Point(x11, y11) 
			});

			using (Matrix matrix = new Matrix())
			{
				matrix.RotateAt((float)(a * 180 / Math.PI), new PointF(x1, y1));
				path.Transform(matrix);
			}

			return path;
		}

		private void calculatePoints()
		{
			int x11 = 0;
			int y11 = 0;
			int x22 = 0;
			int y22 = 0;

			int x1 = node1.Location.X;
			int y1 = node1.Location.Y;
			int x2 = node2 == null ? p2.X : node2.Location.X;
			int y2 = node2 == null ? p2.Y : node2.Location.Y;
			int dx = x2 - x1;
			int dy = y2 - y1;
			if (dx < 0)
				dx = -dx;
			if (dy < 0)
				dy = -dy;

			// Both ends are trimmed using node1's edge size, even when node2 has a different size.
			int fx = node1.Edge.Width;
			int fy = node1.Edge.Height;
			// If the ends are closer than node1's size on both axes, the line collapses. A phantom
			// keeps a zero-length line at the free point, and a linked line becomes zero length at
			// the origin.
			if (dx < fx && dy < fy)
			{
				if (node2 == null)
					p1 = p2;
				else
					p1 = p2 = Point.Empty;
				return;
			}

			// The ends move along the dominant axis. Example: node1 at (0,0), node2 at (100,50)
			// and edge 40×20 give x11=20 and x22=80. The y values are then read off the line:
			// y11=20*50/100=10 and y22=40.
			if (dx > dy)
			{
                if (x1 < x2)
				{
					x11 = x1 + fx / 2;
					x22 = x2 - fx / 2;
				}
				else
				{
					x11 = x1 - fx / 2;
					x22 = x2 + fx / 2;
				}
				// dx > dy ensures x2 != x1 here, so this division is by a non-zero value.
				y11 = (x11 - x1) * (y2 - y1) / (x2 - x1) + y1;
				y22 = (x22 - x1) * (y2 - y1) / (x2 - x1) + y1;
			}
			else
			{
				if (y1 < y2)
				{
					y11 = y1 + fy / 2;
					y22 = y2 - fy / 2;
				}
				else
				{
					y11 = y1 - fy / 2;
					y22 = y2 + fy / 2;
				}
				x11 = (y11 - y1) * (x2 - x1) / (y2 - y1) + x1;
				x22 = (y22 - y1) * (x2 - x1) / (y2 - y1) + x1;
			}
			p1 = new Point(x11, y11);

            // A phantom's free end is not trimmed; p2 stays exactly at the given point.
            if (node2 != null)
				p2 = new Point(x22, y22);
        }
        
        public Point EndPoint
        {
            get
            {
                return p2;
            }
            set
            {
                // EndPoint only takes effect on phantoms, and it detaches any node that LinkTo
                // attached earlier.
                if (!isPhantom)
                    return;
                node2 = null;
                p2 = value;
                calculatePoints();
                updateEdge();
            }
        }

		public void LinkTo(GraphNode node)
		{
			// LinkTo ignores non-phantoms and a repeat of the current node. The new node's
			// LocationChanged is not subscribed here.
			if (!isPhantom || node == node2)
				return;
			node2 = node;
			calculatePoints();
			updateEdge();
		}

		public bool IsPhantom
		{
			get
			{
				return isPhantom;
			}
		}

		public override DrawLayer Layer
		{
			get
			{
				if (IsPhantom)
					return DrawLayer.Phantom;
				return DrawLayer.Background;
			}
		}
        
        public override bool HitTest(Point p)
        {
            // Hits count anywhere inside the rotated frame, which lies within about 3 pixels of
            // the line, and they count whether or not the link is selected.
            using (GraphicsPath frame = getFrameRect())
                return frame.IsVisible(p);
        }
        
        public Pen Pen
        {
            get
            {
                return pen;
            }
            set
            {
                if (pen == value)
                    return;
                pen = value;
                updateEdge();
            }
        }

		public string LabelText
		{
			get
			{
				if (itmLabel != null)
					return itmLabel.Text;
				return null;
			}
			set
			{
				// The first non-null assignment creates a red, non-selectable label, adds it to
				// Subitems and raises SubitemsChanged. Later assignments only change its text.
				if (itmLabel != null)
					itmLabel.Text = value;
				else
				{
					itmLabel = new GraphLinkLabel(value);
					itmLabel.Location = getLabelLocation();
					itmLabel.AllowSelect = false;
					itmLabel.Color = Color.Red;
					// When the label's size changes its location is recomputed, because the offset
					// depends on the label's width and height.
					itmLabel.EdgeChanged += new EventHandler(itmLabel_EdgeChanged);
					subitems.Add(itmLabel);
					OnSubitemsChanged(GraphItemListAction.Added, itmLabel);
				}
			}
		}

		void itmLabel_EdgeChanged(object sender, EventArgs e)
		{
			itmLabel.Location = getLabelLocation();
		}

		private Point getLabelLocation()
		{
			Point center = new Point(
				(p1.X + p2.X) / 2,
				(p1.Y + p2.Y) / 2);

			// The sign of the slope picks the side: (p1.X-p2.X)*(p1.Y-p2.Y) > 0 or 0 gives the
			// right side, and < 0 gives the left. Example: ends (20,10) and (80,40) with a 14×14
			// label give center (50,25) and location (60,21).
			int sgn = Math.Sign((p1.X - p2.X) * (p1.Y - p2.Y));
			if (sgn == 0)
				sgn = 1;
			Rectangle r = itmLabel.Edge;
			return new Point(
				center.X + sgn * (r.Width / 2 + 3),
				center.Y - r.Height / 2 + 3
				);

		}

		protected override void OnSelectedChanged()
		{
			base.OnSelectedChanged();
			if (itmLabel == null)
				return;
			// Selection toggles the label between bold and regular by building a new Font from the
			// current one.
			if (selected)
				itmLabel.Font = new Font(itmLabel.Font, FontStyle.Bold);
			else
				itmLabel.Font = new Font(itmLabel.Font, FontStyle.Regular);
		}

        public override bool FrameSelect
        {
            get
            {
                return false;
            }
        }

		class GraphLinkLabel : LabelItem
		{
			public GraphLinkLabel(string text)
				: base(text)
			{ }

			/// <summary>
			/// The label is smaller than the base 200×20, and this size only applies until the text
			/// can be measured.
			/// </summary>
			protected override Size defaultSize
			{
				get { return new Size(14, 14); }
			}

			public override DrawLayer Layer
			{
				get
				{
					return DrawLayer.Background;
				}
			}
		}
	}
}
