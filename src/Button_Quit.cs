/*
 * A main menu button that closes the main window. Przerysuj draws its face into the menu's Ekran
 * bitmap, and OnPaint shows the part of that bitmap under the button's Bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Button_Quit : Control
    {
        public Button_Quit()
        { }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //metoda przecinająca tło aplikacji
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //Wyświetlenie Ekranu z Chmurkami
            Bitmap Buf = ((Screen_MainMenu)this.Parent).Ekran;

            // Bounds is the source rectangle in the parent's bitmap coordinates, mapped onto the
            // control's own area starting at (0, 0).
            e.Graphics.DrawImage(Buf, new Rectangle(0, 0, this.Width, this.Height), this.Bounds, GraphicsUnit.Pixel);

        }

        public void Przerysuj()
        {
            Bitmap Buf = ((Screen_MainMenu)this.Parent).Ekran;

            Graphics G = Graphics.FromImage(Buf);
            Grafika.RysujPrzycisk(G, this.Bounds, Color.FromArgb(192, 192, 0), true, false);
            using (Font Czcionka = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold)) G.DrawString("Quit", Czcionka, Brushes.Black, this.Bounds, Grafika.SfCenter);
            G.Dispose();

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Program.Okno.Close();
        }
    }
}
