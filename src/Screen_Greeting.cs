/*
 * Paints Grafika.Mancala_Logo, read as a 480x640 source, stretched over Bounds without erasing a
 * background first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Screen_Greeting : Control
    {
		public Screen_Greeting()
        {
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
		protected override void OnPaint(PaintEventArgs e)
        {
			e.Graphics.DrawImage(Grafika.Mancala_Logo, this.Bounds, new Rectangle(0, 0, 480, 640), GraphicsUnit.Pixel);
        }
    }
}
