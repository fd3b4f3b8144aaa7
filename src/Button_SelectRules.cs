/*
 * A rules screen button that replaces the rules screen with the customize screen. Przerysuj paints
 * the face into the rules screen's Ekran bitmap, and OnPaint copies the part of it under the
 * button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Button_SelectRules : Control
    {
        public Button_SelectRules()
        { }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //metoda przecinająca tło aplikacji
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //Wyświetlenie Ekranu z Chmurkami
            Bitmap Buf = ((Screen_Rules)this.Parent).Ekran;

            e.Graphics.DrawImage(Buf, new Rectangle(0, 0, this.Width, this.Height), this.Bounds, GraphicsUnit.Pixel);

        }

        public void Przerysuj()
        {
            Bitmap Buf = ((Screen_Rules)this.Parent).Ekran;

            Graphics G = Graphics.FromImage(Buf);
            Grafika.RysujPrzycisk(G, this.Bounds, Color.FromArgb(192, 192, 0), true, false);
            using (Font Czcionka = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold)) G.DrawString("Select", Czcionka, Brushes.Black, this.Bounds, Grafika.SfCenter);
            G.Dispose();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The rules screen, and this button with it, is removed and disposed first. The lines
            // that follow use only Program.Okno, so they do not rely on this control. The new
            // customize screen is kept in S_CustomizeGame and brought to the front.
            Program.Okno.Controls.Remove(this.Parent);
            ((Screen_Rules)this.Parent).Dispose();
            Program.Okno.S_CustomizeGame = new Screen_Customize();
            Program.Okno.Controls.Add(Program.Okno.S_CustomizeGame);
            Program.Okno.S_CustomizeGame.BringToFront();
        }
    }
}
