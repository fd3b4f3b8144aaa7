/*
 * A main menu button that opens the graphics settings screen over the menu. Przerysuj paints its
 * face into the menu's Ekran bitmap, and OnPaint copies the matching region of that bitmap.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Button_Graphics : Control
    {
        public Button_Graphics()
        { }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //metoda przecinająca tło aplikacji
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //Wyświetlenie Ekranu z Chmurkami
            Bitmap Buf = ((Screen_MainMenu)this.Parent).Ekran;

            e.Graphics.DrawImage(Buf, new Rectangle(0, 0, this.Width, this.Height), this.Bounds, GraphicsUnit.Pixel);

        }

        public void Przerysuj()
        {
            Bitmap Buf = ((Screen_MainMenu)this.Parent).Ekran;

            Graphics G = Graphics.FromImage(Buf);
            Grafika.RysujPrzycisk(G, this.Bounds, Color.FromArgb(192, 192, 0), true, false);
            using (Font Czcionka = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold)) G.DrawString("Graphics", Czcionka, Brushes.Black, this.Bounds, Grafika.SfCenter);
            G.Dispose();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Each click adds a new Screen_Graphics on top. The menu stays in Controls underneath
            // and shows again when Button_DoneGraphics removes that screen.
            Screen_Graphics SG = new Screen_Graphics();
            Program.Okno.Controls.Add(SG);
            SG.BringToFront();
        }
    }
}
