/*
 * Dialog that reads and writes a link's signal level through a spin box, clamping values on the
 * way in.
 */
using System;
using System.Windows.Forms;

namespace Zalvivia.Enkm2AR.Config.Presentation
{
    /// <summary>
    /// Ввод уровня сигнала (стоимости) связи.
    /// </summary>
    public partial class LinkCostDialog : Form
    {
        public LinkCostDialog()
        {
            InitializeComponent();
        }

        public int Cost
        {
            get { return (int)numCost.Value; }
            // Clamps first: 300 becomes 255, because an out-of-range Value would throw.
            set { numCost.Value = Math.Max(numCost.Minimum, Math.Min(numCost.Maximum, value)); }
        }
    }
}
