/*
 * The OK button of the customize screen, which swaps that screen for a new game screen. Like the
 * other buttons, it draws itself into the parent's Ekran bitmap in Przerysuj and copies that
 * region back in OnPaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Button_FinishedCustomizing : Control
    {
        public Button_FinishedCustomizing()
        { }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //metoda przecinająca tło aplikacji
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //Wyświetlenie Ekranu z Chmurkami
            Bitmap Buf = ((Screen_Customize)this.Parent).Ekran;

            e.Graphics.DrawImage(Buf, new Rectangle(0, 0, this.Width, this.Height), this.Bounds, GraphicsUnit.Pixel);

        }

        public void Przerysuj()
        {
            Bitmap Buf = ((Screen_Customize)this.Parent).Ekran;

            Graphics G = Graphics.FromImage(Buf);
            Grafika.RysujPrzycisk(G, this.Bounds, Color.FromArgb(192, 192, 0), true, false);
            using (Font Czcionka = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold)) G.DrawString("OK", Czcionka, Brushes.Black, this.Bounds, Grafika.SfCenter);
            G.Dispose();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ((Screen_Customize)this.Parent).TworzenieGry();
            // TworzenieGry runs on the customize screen before the game screen is constructed. The
            // new screen is put on top before the old one is removed and disposed, which disposes
            // this button with it.
            Program.Okno.S_Game = new Screen_Game();
            Program.Okno.Controls.Add(Program.Okno.S_Game);
            Program.Okno.S_Game.BringToFront();
            Program.Okno.Controls.Remove(this.Parent);
            ((Screen_Customize)this.Parent).Dispose();
        }
    }
}
