/*
 * LabelItem draws its text in a chosen colour, with a dashed frame added while selected. Setting
 * Text or Font marks the size as stale and calls updateEdge, while setting Color only invalidates
 * the current bounds because the size is unchanged. The bounds are the centred draw rectangle,
 * grown by the frame pen's width when selected.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zalvivia.UI
{
	/// <summary>
	/// Text item centred on its location; the text size is measured lazily and cached until Text
	/// or Font changes.
	/// </summary>
	public class LabelItem : DraggableItem
	{
		static Font defaultFont = new Font(SystemFonts.SmallCaptionFont, FontStyle.Regular);
		static Pen framePen = new Pen(Color.Black) { DashStyle = DashStyle.Dash };
		private string text;
		private Size textSize;
		private Font font = defaultFont;
		private Color color = Color.Black;
		private bool measuringNeeded = true;

		public LabelItem(string text)
		{
			this.text = text;
			updateEdge();
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
            {
				if (text == value)
					return;
				text = value;
				// Forces re-measuring, as a Font change does.
				measuringNeeded = true;
				updateEdge();
            }
		}

		public Font Font
		{
			get
			{
				return font;
			}
			set
			{
				if (font == value)
					return;
				font = value;
				measuringNeeded = true;
				updateEdge();
			}
		}

		public Color Color
		{
			get
			{
				return color;
			}
			set
			{
				if (color == value)
					return;
				color = value;
				// The current edge is invalidated directly, because a colour change alters neither
				// the size nor the position.
				OnInvalidateNeeded(getEdge());
			}
		}
		public override void Draw(Graphics dc)
		{
			Rectangle r = getDrawRectangle();
			using (Brush brush = new SolidBrush(color))
				dc.DrawString(text, font, brush, r.X, r.Y);
			if (selected)
				dc.DrawRectangle(framePen, getEdge());
		}

		protected override Rectangle getEdge()
		{
			Rectangle r = getDrawRectangle();
			// Selection grows the bounds by the frame pen width, 1, on each side; the frame itself
			// is drawn on these grown bounds.
			if (selected) 
				r = Rectangle.Inflate(r, (int)framePen.Width, (int)framePen.Width);
			return r;
		}

		protected virtual Rectangle getDrawRectangle()
		{
			if (measuringNeeded)
			{
				Graphics dc = base.getGraphics();
				textSize = defaultSize;
				// Without a Graphics the defaultSize is used, and measuringNeeded stays true so
				// later calls retry the measurement.
				if (dc != null)
				{
					SizeF s = dc.MeasureString(text, font);
					textSize = new Size(
							(int)Math.Ceiling(s.Width),
							(int)Math.Ceiling(s.Height));
					measuringNeeded = false;
				}
			}
			// Example: location (100,50) and a measured 41.2×13.6 round up to 42×14, giving the
			// rectangle (79,43,42,14).
			return new Rectangle(
                location.X - textSize.Width / 2, 
                location.Y - textSize.Height / 2, 
                textSize.Width, 
                textSize.Height);
		}

		protected virtual Size defaultSize
		{
			get { return new Size(200, 20); }
		}

		public override DrawLayer Layer
		{
			get
			{
				return DrawLayer.Text;
			}
		}

        public override bool FrameSelect
        {
            get
            {
                return false;
            }
        }
	}
}
