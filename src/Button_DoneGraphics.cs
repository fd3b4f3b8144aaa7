/*
 * A button drawn inside the graphics screen that closes that screen when pressed. Przerysuj paints
 * its face into the parent's Ekran bitmap, and OnPaint copies the parent's pixels under Bounds, so
 * Przerysuj must run before a paint can show the button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Button_DoneGraphics : Control
    {
        public Button_DoneGraphics()
        { }

        /// <summary>
        /// Left empty so the default background fill is skipped; OnPaint covers the whole control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //metoda przecinająca tło aplikacji
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //Wyświetlenie Ekranu z Chmurkami
            Bitmap Buf = ((Screen_Graphics)this.Parent).Ekran;

            e.Graphics.DrawImage(Buf, new Rectangle(0, 0, this.Width, this.Height), this.Bounds, GraphicsUnit.Pixel);

        }

        public void Przerysuj()
        {
            Bitmap Buf = ((Screen_Graphics)this.Parent).Ekran;

            Graphics G = Graphics.FromImage(Buf);
            Grafika.RysujPrzycisk(G, this.Bounds, Color.FromArgb(192, 192, 0), true, false);
            using (Font Czcionka = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold)) G.DrawString("Done", Czcionka, Brushes.Black, this.Bounds, Grafika.SfCenter);
            G.Dispose();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Removing and disposing the parent screen also disposes this button as its child.
            Program.Okno.Controls.Remove(this.Parent);
            ((Screen_Graphics)this.Parent).Dispose();
        }
    }
}
