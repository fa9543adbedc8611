/*
 * Draws a rubber-band rectangle from a fixed origin to a movable ToPoint, normalised so that its
 * width and height are never negative. By default it uses a shared dashed black pen, and a caller
 * that sets its own pen handles that pen; BackgroundFrame disposes the one it assigns.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zalvivia.UI
{
	public class SelectFrame : GraphItemBase
	{
		static Pen dashedPen = new Pen(Color.Black, 1.0f) { DashStyle = DashStyle.Dash };
		private Point origin;
		private Point toPoint;
		private Pen pen = dashedPen;

		public SelectFrame(Point origin, Point toPoint)
		{
			this.origin = origin;
			this.toPoint = toPoint;
			updateEdge();
		}

		public override void Draw(Graphics dc)
		{
			dc.DrawRectangle(pen, getEdge());
		}

		protected override Rectangle getEdge()
		{
			int x = origin.X;
			int y = origin.Y;
			// The corner with the smaller coordinates comes first. Example: origin (10,10) and
			// ToPoint (4,16) give (4,10,6,6).
			if (toPoint.X < origin.X)
				x = toPoint.X;
			if (toPoint.Y < origin.Y)
				y = toPoint.Y;
			int w = toPoint.X - origin.X;
			int h = toPoint.Y - origin.Y;
			if (w < 0)
				w = -w;
			if (h < 0)
				h = -h;
			return new Rectangle(x, y, w, h);
		}

		public Point ToPoint
		{
			get
			{
				return toPoint;
			}
			set
			{
				if (toPoint == value)
					return;
				toPoint = value;
				updateEdge();
			}
		}

		public Pen Pen
		{
			get
			{
				return pen;
			}
			set
			{
				// Unlike ToPoint, the Pen setter refreshes the edge even when the same pen is
				// assigned again.
				pen = value;
				updateEdge();
			}
		}

		public override DrawLayer Layer
		{
			get
			{
				return DrawLayer.Phantom;
			}
		}
	}
}
