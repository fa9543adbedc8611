/*
 * Drawable graph items for a Windows Forms canvas: the items ask a host through events to repaint
 * areas and to lend a Graphics, and offer selection, dragging, frame resizing and a background
 * image with brightness and cropping. Every change goes through updateEdge, which invalidates the
 * previously recorded inflated edge, stores the current one and raises EdgeChanged. A drag must be
 * bracketed: BeginDrag records the origin, each Drag applies a delta measured from that origin,
 * and EndDrag or CancelDrag ends it. BackgroundItem follows a separate BackgroundFrame through
 * that frame's events, and Cut crops the image to the frame.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Zalvivia.UI
{
	#region EventArgs

	/// <summary>
	/// Carries the area a host should repaint; OnInvalidateNeeded fills it with the item's
	/// previously recorded inflated edge.
	/// </summary>
	public class InvalidateNeededEventArgs : EventArgs
	{
		public Rectangle ClipRectangle;

		public InvalidateNeededEventArgs(Rectangle clipRectangle)
		{
			ClipRectangle = clipRectangle;
		}
	}

	/// <summary>
	/// The item creates this with Dc empty and reads Dc back after raising the event, so Dc stays
	/// null unless a handler sets it.
	/// </summary>
	public class GraphicsNeededEventArgs : EventArgs
	{
		public Graphics Dc;

		public GraphicsNeededEventArgs()
		{
		}
	}

	#endregion

	/// <summary>
	/// Subclasses supply Draw and getEdge, the raw bounds used for hit tests and markers; the base
	/// derives the inflated Edge and the repaint and graphics events from them.
	/// </summary>
	public abstract class GraphItemBase
	{
		#region Draw

		public abstract void Draw(Graphics dc);

		protected abstract Rectangle getEdge();

		/// <summary>
		/// Determine whether the item should be re-drawn, 
		/// given the clip rectangle.
		/// In most cases, this method determine whether the <c>clipRectangle</c>
		/// intersects with the item's <c>Edge</c> and return true if yes.
		/// However, some special kind of items may override this method so that
		/// they will be re-drawn when those intersect tests failed.
		/// For example, a Link will return true if the distance between the two
		/// end points is greater than the diagonal of the <c>clipRectangle</c>.
		/// </summary>
		/// <param name="clipRectangle"></param>
		/// <returns></returns>
		public virtual bool NeedRedraw(Rectangle clipRectangle)
		{
			// Uses the inflated Edge rather than getEdge, so a clip rectangle that only touches
			// the margin still triggers a redraw.
			return (clipRectangle.IntersectsWith(Edge));
		}

		/// <summary>
		/// Edge recorded at the last updateEdge; it starts as Rectangle.Empty, so the first update
		/// invalidates nothing.
		/// </summary>
		private Rectangle edge;

		/// <summary>
		/// Call after any change to position, size or content. Members that assign fields directly,
		/// as SizeableFrame.Drag does, must call this themselves or the area the item left is never
		/// repainted.
		/// </summary>
		protected void updateEdge()
		{
			if (edge != Rectangle.Empty)
				OnInvalidateNeeded(edge);
			edge = Edge;
			OnEdgeChanged();
		}

		static protected int edgeInflationValue = 2;

		Rectangle inflateEdge(Rectangle r)
		{
			// Adds the static margin on every side, shared by all items; with the value 2, a raw
			// edge (10,10,50,30) becomes (8,8,54,34).
			return new Rectangle(r.Left - edgeInflationValue,
				r.Top - edgeInflationValue,
				r.Width + edgeInflationValue * 2,
				r.Height + edgeInflationValue * 2);
		}

		// the return value includes a little empty space, uder whitch the test for intersection
		// with the clip region may have a chance to succeed.
		virtual public Rectangle Edge
		{
			get
			{
				// Recomputed on each read, so it reflects the current state, while the edge field
				// keeps the previous value until updateEdge.
				return inflateEdge(getEdge());
			}
		}

		#region InvalidateNeeded event

		/// <summary>
		/// Raises nothing when there are no subscribers.
		/// </summary>
		protected virtual void OnInvalidateNeeded(Rectangle clipRectangle)
		{
			if (InvalidateNeeded != null)
				InvalidateNeeded(this, new InvalidateNeededEventArgs(clipRectangle));
		}

		public event InvalidateNeededEventHandler InvalidateNeeded;

		#endregion

		#region EdgeChanged event

		private void OnEdgeChanged()
		{
			if (EdgeChanged != null)
				EdgeChanged(this, new EventArgs());
		}

		public event EventHandler EdgeChanged;

		#endregion

		#region Layer

		virtual public DrawLayer Layer
		{
			get
			{
				// Items report Foreground unless a subclass overrides this.
				return DrawLayer.Foreground;
			}
		}

		#endregion

		#endregion

		#region HitTest

		virtual public bool HitTest(Point p)
		{
			// Tests the raw edge without the inflation margin, so the margin counts toward redraws
			// but not toward hits.
			return getEdge().Contains(p);
		}

		#endregion

		#region Graphics

		/// <summary>
		/// Every handler gets the same args, so the last one to set Dc wins; returns null when
		/// there are no subscribers or no handler set Dc, and callers must check for that.
		/// </summary>
		protected Graphics getGraphics()
		{
			if (GraphicsNeeded != null)
			{
				GraphicsNeededEventArgs e = new GraphicsNeededEventArgs();

				GraphicsNeeded(this, e);

				return e.Dc;
			}
			else
				return null;
		}

		public event EventHandler<GraphicsNeededEventArgs> GraphicsNeeded;

		#endregion
	}

	public abstract class SelectableItem : GraphItemBase
	{
		/// <summary>
		/// Writing this field directly skips the AllowSelect check, updateEdge and SelectedChanged.
		/// </summary>
		protected bool selected;

		#region Selected

		public bool Selected
		{
			get
			{
				return selected;
			}

			set
			{
				// While selection is disallowed, every assignment is ignored, including false.
				if (!allowSelect)
					return;

				if (selected != value)
				{
					selected = value;
					// updateEdge runs first so the old area is repainted before listeners see the
					// new state.
					updateEdge();
					OnSelectedChanged();
				}
			}
		}

		protected virtual void OnSelectedChanged()
		{
			if (SelectedChanged != null)
				SelectedChanged(this, new EventArgs());
		}

		public event EventHandler SelectedChanged;

		#endregion

		#region AllowSelect

		public virtual bool AllowSelect
		{
			get { return allowSelect; }
			set
			{
				// Order matters: the selection is cleared while allowSelect is still true, because
				// the Selected setter ignores changes once it is false.
				if (!value && selected)
					Selected = false;
				allowSelect = value;
			}
		}

		private bool allowSelect = true;

		#endregion

		#region FrameSelect

		public virtual bool FrameSelect
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region ExclusiveSelect

		public virtual bool ExclusiveSelect
		{
			get
			{
				return false;
			}
		}

		#endregion
	}

	public abstract class DraggableItem : SelectableItem
	{
		#region location

		/// <summary>
		/// Subclasses may assign this directly to avoid the property's updateEdge and event and
		/// then raise them once themselves.
		/// </summary>
		protected Point location;

		public virtual Point Location
		{
			get
			{
				return location;
			}

			set
			{
				// Assigning an equal point does nothing: no repaint and no LocationChanged.
				if (location != value)
				{
					location = value;
					updateEdge();
					OnLocationChanged();
				}
			}
		}

		protected virtual void OnLocationChanged()
		{
			if (LocationChanged != null)
				LocationChanged(this, new EventArgs());
		}

		public event EventHandler LocationChanged;

		#endregion

		#region Drag

		/// <summary>
		/// Location at BeginDrag; every Drag adds its delta to this point, not to the current
		/// location, so deltas are totals measured from the start of the drag.
		/// </summary>
		protected Point originLocation;

		// minDx, minDy represent the minimum delta of x and y
		// This combination of arguments is just for LinkPoint
		private int minDragDx;
		private int minDragDy;

		internal virtual void BeginDrag(int minDx, int minDy)
		{
			originLocation = location;

			minDragDx = minDx;
			minDragDy = minDy;
		}

		internal virtual void EndDrag()
		{
			// Commits the drag, so a later CancelDrag without a new BeginDrag returns here instead
			// of to the pre-drag spot.
			originLocation = location;
		}

		internal virtual void CancelDrag()
		{
			// Goes through the property, so the edge update and LocationChanged both fire.
			Location = originLocation;
		}

		internal virtual void Drag(Point delta)
		{
			int dx = delta.X, dy = delta.Y;
			// Clamps each delta component from below only; with minDx -5 and minDy 0, the delta
			// (-12, 3) becomes (-5, 3).
			if (dx < minDragDx)
				dx = minDragDx;
			if (dy < minDragDy)
				dy = minDragDy;

			Location = new Point(originLocation.X + dx, originLocation.Y + dy);	

		}

		#endregion Drag
	}

	public abstract class SizeableFrame : DraggableItem
	{
		/// <summary>
		/// Frame size in pixels; together with location it forms the raw edge.
		/// </summary>
		protected int width, height;

		/// <summary>
		/// Side of a drawn marker; the grab zones in getGrabArea use twice this size.
		/// </summary>
		static int markerHeight = 6; // grab area height

		static Brush markersBrush = new SolidBrush(Color.Red);

		static Pen framePen = new Pen(Color.Red);

		virtual protected void drawMarkersFrame(Graphics dc)
		{
			Rectangle r = getEdge();

			dc.DrawRectangle(framePen, r);

			// The marker is centred on the top-left corner, then moved in half-width and
			// half-height steps down the west side, along the south, up the east and back along
			// the north. The steps are integer halves, so for width 11 the east markers sit at
			// x+10.
			Rectangle m = new Rectangle(
				location.X - markerHeight / 2,
				location.Y - markerHeight / 2,
				markerHeight,
				markerHeight);

			dc.FillRectangle(markersBrush, m); // the NW marker

			m.Y += height / 2;
			dc.FillRectangle(markersBrush, m); // the W marker

			m.Y += height / 2;
			dc.FillRectangle(markersBrush, m); // the SW marker

			m.X += width / 2;
			dc.FillRectangle(markersBrush, m); // the S marker

			m.X += width / 2;
			dc.FillRectangle(markersBrush, m); // the SE marker

			m.Y -= height / 2;
			dc.FillRectangle(markersBrush, m); // the E marker

			m.Y -= height / 2;
			dc.FillRectangle(markersBrush, m); // the NE marker

			m.X -= width / 2;
			dc.FillRectangle(markersBrush, m); // the N marker

		}

		public override bool HitTest(Point p)
		{
			// Grows by a full markerHeight on every side so the outer part of each grab zone still
			// hits; the edge (0,0,100,50) accepts x from -6 to 105.
			return (Rectangle.Inflate(getEdge(), markerHeight, markerHeight).Contains(p));
		}


		// takes: the grab point
		// returns: the grab area of the frame
		protected virtual GrabArea getGrabArea(Point p)
		{
			if (HitTest(p))
			{
				// A 12×12 zone centred on each marker point, checked in the same order as drawing,
				// and the first match wins. On a frame 10 high, the NW zone (y -6..5) and the W
				// zone (y -1..10) overlap, so a point at (0,2) is NorthWest.
				Rectangle gr = new Rectangle(
					location.X - markerHeight,
					location.Y - markerHeight,
					markerHeight * 2,
					markerHeight * 2);

				if (gr.Contains(p))
					return GrabArea.NorthWest;

				gr.Y += height / 2;
				if (gr.Contains(p))
					return GrabArea.West;

				gr.Y += height / 2;
				if (gr.Contains(p))
					return GrabArea.SouthWest;

				gr.X += width / 2;
				if (gr.Contains(p))
					return GrabArea.South;

				gr.X += width / 2;
				if (gr.Contains(p))
					return GrabArea.SouthEast;

				gr.Y -= height / 2;
				if (gr.Contains(p))
					return GrabArea.East;

				gr.Y -= height / 2;
				if (gr.Contains(p))
					return GrabArea.NorthEast;

				gr.X -= width / 2;
				if (gr.Contains(p))
					return GrabArea.North;

				// Inside the hit area but off every marker, so the whole frame moves.
				return GrabArea.Surface;

			}
			else
				return GrabArea.Empty;
		}

		// takes: the grab point
		// returns the cursor
		public virtual Cursor GetCursor(Point p)
		{
			// Opposite corners share a diagonal cursor; Empty and any other value get the default.
			switch (getGrabArea(p))
			{

				case GrabArea.Surface:
					return Cursors.SizeAll;

				case GrabArea.NorthWest:
					return Cursors.SizeNWSE;

				case GrabArea.West:
					return Cursors.SizeWE;

				case GrabArea.SouthWest:
					return Cursors.SizeNESW;

				case GrabArea.South:
					return Cursors.SizeNS;

				case GrabArea.SouthEast:
					return Cursors.SizeNWSE;

				case GrabArea.East:
					return Cursors.SizeWE;

				case GrabArea.NorthEast:
					return Cursors.SizeNESW;

				case GrabArea.North:
					return Cursors.SizeNS;

				default:
					return Cursors.Default;

			}

		}


		/// <summary>
		/// Only repaints: raises no SizeChanged and does not compare with the old value.
		/// </summary>
		public int Width
		{
			get { return width; }
			set
			{
				width = value;
				updateEdge();
			}
		}

		public int Height
		{
			get { return height; }
			set
			{
				height = value;
				updateEdge();
			}
		}

		// .. drag & drop .............................................................

		private GrabArea grab;

		/// <summary>
		/// Size at the start of a resize drag, restored by CancelDrag.
		/// </summary>
		private int originWidth, originHeight;

		/// <summary>
		/// Leaves grab untouched, so Drag acts on the area from the last BeginDrag(Point, ...)
		/// call, or on the enum's default value before any such call.
		/// </summary>
		internal override void BeginDrag(int minDx, int minDy)
		{
			base.BeginDrag(minDx, minDy);
		}

		/// <summary>
		/// The grab area is resolved once, here, and stays fixed for the whole drag even if the
		/// pointer leaves the marker.
		/// </summary>
		public virtual void BeginDrag(Point grabPoint, int minDx, int minDy)
		{
			base.BeginDrag(minDx, minDy);

			grab = getGrabArea(grabPoint);

			originHeight = height;
			originWidth = width;
		}

		internal override void Drag(Point delta)

		{
			// The side opposite the grabbed handle stays put. West and north handles move location
			// by the delta and change the size by its negative: NorthWest from (10,10), 100×50,
			// with delta (5,-4) gives (15,6), 95×54. Only Surface goes through base.Drag, so only
			// moves get the minimum-delta clamp.
			switch (grab)
			{
				case GrabArea.Surface:
					base.Drag(delta);
					break;

				case GrabArea.East:
					width = originWidth + delta.X;
					break;

				case GrabArea.NorthEast:
					width = originWidth + delta.X;
					height = originHeight - delta.Y;
					location = new Point(originLocation.X, originLocation.Y + delta.Y);
					break;

				case GrabArea.North:
					height = originHeight - delta.Y;
					location = new Point(originLocation.X, originLocation.Y + delta.Y);
					break;

				case GrabArea.NorthWest:
					width = originWidth - delta.X;
					height = originHeight - delta.Y;
					location = new Point(originLocation.X + delta.X, originLocation.Y + delta.Y);
					break;

				case GrabArea.West:
					width = originWidth - delta.X;
					location = new Point(originLocation.X + delta.X, originLocation.Y);
					break;

				case GrabArea.SouthWest:
					width = originWidth - delta.X;
					height = originHeight + delta.Y;
					location = new Point(originLocation.X + delta.X, originLocation.Y);
					break;

				case GrabArea.South:
					height = originHeight + delta.Y;
					break;

				case GrabArea.SouthEast:
					width = originWidth + delta.X;
					height = originHeight + delta.Y;
					break;
			}

			// Fields were set directly, so the edge update and events come here in one batch; a
			// Surface move already raised them through Location.
			if (grab != GrabArea.Surface)
			{
				updateEdge();
				OnLocationChanged();
				OnSizeChanged();
			}
		}

		internal override void EndDrag()
		{
			base.EndDrag();
		}

		internal override void CancelDrag()
		{
			// The base restores location through the property; a Surface drag needs nothing more.
			base.CancelDrag();

			if (grab != GrabArea.Surface)
			{
				width = originWidth;
				height = originHeight;

				updateEdge();
				OnSizeChanged();
			}
		}

		protected override Rectangle getEdge()
		{
			return new Rectangle(location.X, location.Y, width, height);
		}

		#region SizeChanged Event

		protected virtual void OnSizeChanged()
		{
			if (SizeChanged != null)
				SizeChanged(this, new EventArgs());
		}

		public event EventHandler SizeChanged;

		#endregion
	}

	/// <summary>
	/// Draws the clipRect part of a brightened copy of its image, scaled into its edge.
	/// </summary>
	public class BackgroundItem : SizeableFrame
	{
		#region Image

		/// <summary>
		/// Kept as given; Draw uses the derived brightenImg instead.
		/// </summary>
		Image image;

		public Image Image
		{
			get { return image; }
			set
			{
				// The clone is unbrightened, and ResetAdjustment sets brightness to 0 to match,
				// moves the item to the origin and sizes it to the image.
				image = value;
				if (brightenImg != null)
					brightenImg.Dispose();
				brightenImg = image == null ? null : image.Clone() as Image;
				ResetAdjustment();
				updateEdge();
			}
		}

		#endregion

		Image brightenImg;

		#region constructor or initialize

		/// <summary>
		/// Sets all state at once and raises no location, size or brightness events, only the
		/// repaint; image must not be null because it is copied into a Bitmap.
		/// </summary>
		public void Initialize(Image image, Point location, int width, int height, Rectangle clipRectangle, int brightness)
		{
			this.image = image;
			if (brightenImg != null)
				brightenImg.Dispose();
			brightenImg = new Bitmap(image);
			this.location = location;
			this.width = width;
			this.height = height;
			clipRect = clipRectangle;
			this.brightness = brightness;

			brighten(brightenImg as Bitmap, brightness);

			updateEdge();
		}

		/// <summary>
		/// Changes fields only, with no events and no updateEdge, so callers such as the Image
		/// setter update the edge afterward.
		/// </summary>
		public void ResetAdjustment()
		{
			if (image == null)
				return;

			location = new Point(0, 0);
			width = image.Width;
			height = image.Height;
			clipRect = new Rectangle(0, 0, width, height);
			brightness = 0;
		}

		#endregion

		#region Frame

		BackgroundFrame frame;

		/// <summary>
		/// Each call creates a new frame and replaces the stored one; Cutting and Cut talk only to
		/// the latest frame, while earlier frames stay subscribed.
		/// </summary>
		public BackgroundFrame GetFrame()
		{
			frame = new BackgroundFrame();
			frame.Location = location;
			frame.Width = width;
			frame.Height = height;
			frame.LocationChanged += new EventHandler(frame_LocationChanged);
			frame.SizeChanged += new EventHandler(frame_SizeChanged);

			return frame;
		}

		/// <summary>
		/// While cutting, frame changes are ignored, so the frame can mark a crop area without
		/// moving the image; otherwise the image follows the frame.
		/// </summary>
		void frame_SizeChanged(object sender, EventArgs e)
		{
			if (!cutting)
			{
				width = ((SizeableFrame)sender).Width;
				height = ((SizeableFrame)sender).Height;
				updateEdge();
				OnSizeChanged();
			}
		}

		void frame_LocationChanged(object sender, EventArgs e)
		{
			// relay to the Background
			if (!cutting)
				this.Location = ((SizeableFrame)sender).Location;
		}

		bool cutting;

		public bool Cutting
		{
			get { return cutting; }
			set
			{
				if (cutting != value)
				{
					cutting = value;
					frame.Cutting = value;
				}
			}
		}

		/// <summary>
		/// Crops to the overlap of the frame and the image, maps that overlap into source pixels at
		/// the current scale, then makes the image occupy only the overlap.
		/// </summary>
		public void Cut()
		{
			if (!cutting)
				return;

			cutting = false;
			frame.Cutting = false;

			Rectangle r = Rectangle.Intersect(
				this.getEdge(),
				new Rectangle(frame.Location.X, frame.Location.Y, frame.Width, frame.Height));

			// Cutting was already switched off above, so a failed cut still leaves cutting mode.
			if (r.IsEmpty)
				throw new InvalidOperationException("Cut area is empty.");

			// get a new clipRect

			float widthRatio = (float)clipRect.Width / width;
			// Ratios are source pixels per drawn pixel. A clipRect (0,0,200,100) drawn at (10,10)
			// as 100×50 gives ratios of 2, and the overlap (30,20,40,20) becomes the clip
			// (40,20,80,40); the int casts truncate.
			float heightRatio = (float)clipRect.Height / height;

			Rectangle newClipRect = new Rectangle(
				(int)(clipRect.Left + (r.Left - this.location.X) * widthRatio),
				(int)(clipRect.Top + (r.Top - this.location.Y) * heightRatio),
				(int)(r.Width * widthRatio),
				(int)(r.Height * heightRatio));

			this.clipRect = newClipRect;
			OnClipRectangleChanged();

			// take the new edge
			location = r.Location;
			width = r.Width;
			height = r.Height;

			// send the event to adjust the frame
			frame.Location = location;
			// cutting is false here, so the handlers run: the relayed location already equals
			// location, so nothing changes, and the Width and Height setters raise no SizeChanged.
			frame.Width = width;
			frame.Height = height;

			OnLocationChanged();
			OnSizeChanged();

			updateEdge();
		}

		#endregion

		#region ClipRectangle

		/// <summary>
		/// Source rectangle, in image pixels, that is drawn into the edge; ResetAdjustment sets it
		/// to the whole image.
		/// </summary>
		Rectangle clipRect;

		public Rectangle ClipRectangle
		{
			get
			{
				return clipRect;
			}

			set
			{
				// Raises no ClipRectangleChanged; only Cut does.
				clipRect = value;
				updateEdge();
			}
		}

		protected virtual void OnClipRectangleChanged()
		{
			if (ClipRectangleChanged != null)
				ClipRectangleChanged(this, new EventArgs());
		}

		public event EventHandler ClipRectangleChanged;

		#endregion

		#region Brightness

		int brightness;

		public int Brightness
		{
			get
			{
				return brightness;
			}

			set
			{
				// Brightens a fresh copy of the original each time, so the value is absolute and
				// repeated changes do not add up. The copy has 32 bits per pixel, as Mono's GDI+ does
				// not lock a palette picture (GIF, indexed PNG) as 24 bits; Windows' converts it.
				brightness = value;
				if (brightenImg != null)
					brightenImg.Dispose();
				brightenImg = new Bitmap(image);
				brighten(brightenImg as Bitmap, brightness);
				updateEdge();
				OnBrightnessChanged();
			}
		}

		protected virtual void OnBrightnessChanged()
		{
			if (BrightnessChanged != null)
				BrightnessChanged(this, new EventArgs());
		}

		public event EventHandler BrightnessChanged;

		unsafe private bool brighten(Bitmap b, int brightness)
		{
			// Locked as 24 bits, so each pixel is 3 bytes, and every channel gets the same offset
			// clamped to 0..255: 250 + 10 gives 255, and 5 - 10 gives 0.
			BitmapData data = b.LockBits(
				new Rectangle(0, 0, b.Width, b.Height),
				ImageLockMode.ReadWrite,
			   PixelFormat.Format24bppRgb);

			int stride = data.Stride;

			IntPtr Scan0 = data.Scan0; // The address of the first pixel data in the bitmap.
			// Rows may be padded beyond width*3; for width 5 the row holds 15 bytes, so with a
			// stride of 16 one byte is skipped after each row.
			int changeOffset = stride - b.Width * 3;

			int nWidth = b.Width * 3; // The number of bytes being scaned in a line

			byte* p = (byte*)(void*)Scan0;

			int temp;

			for (int i = 0; i < b.Height; ++i)
			{
				for (int j = 0; j < nWidth; ++j)
				{
					temp = (*p + brightness);

					if (temp < 0)
						temp = 0;
					if (temp > 255)
						temp = 255;

					*p = (byte)temp;

					++p;

				}

				p += changeOffset;
			}

			// The changes reach b only once it is unlocked.
			b.UnlockBits(data);

			return true;
		}

		#endregion

		#region constructor

		public BackgroundItem()
		{
		}

		#endregion

		#region drawing

		public override void Draw(Graphics dc)
		{
			if (this.image == null)
				return;

			// Draws the brightened copy into the raw edge, not the inflated Edge.
			dc.DrawImage(brightenImg, this.getEdge(), clipRect, GraphicsUnit.Pixel);
		}

		protected override Rectangle getEdge()
		{
			// With no image, the item reports no area, whatever width and height hold.
			if (this.image == null)
				return Rectangle.Empty;

			return base.getEdge();
		}

		#endregion
	}
}
