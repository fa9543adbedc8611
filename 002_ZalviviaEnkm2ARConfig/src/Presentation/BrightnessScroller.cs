/*
 * Wraps a vertical 0–100 track bar in a small topmost tool window. Its position is exposed as
 * Value, and each change is re-raised as this form's ValueChanged event with the form as sender.
 */
using System;
using System.Windows.Forms;

namespace Zalvivia.Enkm2AR.Config.Presentation
{
    public partial class BrightnessScroller : Form
    {
        public BrightnessScroller()
        {
            InitializeComponent();
            trackBrightness.ValueChanged += new EventHandler(trackBrightness_ValueChanged);
        }

        void trackBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        public int Value
        {
            get { return trackBrightness.Value; }
            set
            {
                // The TrackBar rejects values outside 0–100 by throwing, and an actual change
                // reaches listeners through trackBrightness_ValueChanged.
                trackBrightness.Value = value;
            }
        }

        public event EventHandler ValueChanged;
    }
}
