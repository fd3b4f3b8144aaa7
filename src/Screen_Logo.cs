/*
 * Paints a logo bitmap from Grafika, read as a 480x640 source, over its bounds. Any mouse press on
 * it closes Program.Okno, the main window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Screen_Logo : Control
    {
		public Screen_Logo()
        {
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
		protected override void OnPaint(PaintEventArgs e)
        {
			e.Graphics.DrawImage(Grafika.DorlaTro_Logo, Bounds, new Rectangle(0, 0, 480, 640), GraphicsUnit.Pixel);
        }
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Program.Okno.Close();
		}
    }
}
