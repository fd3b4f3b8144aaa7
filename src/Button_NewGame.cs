using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    /// <summary>
    /// Main menu button that opens the rules screen; Parent must be a Screen_MainMenu.
    /// </summary>
    public class Button_NewGame : Control
    {
        public Button_NewGame()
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
            using (Font Czcionka = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold)) G.DrawString("New Game", Czcionka, Brushes.Black, this.Bounds, Grafika.SfCenter);
            G.Dispose();
        }

        /// <summary>
        /// The full version always opens the rules; the demo only while PozostaloUruchomien is above
        /// zero, and each such click counts it down.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Stale.Demo || Stale.PozostaloUruchomien > 0)
            {
                if(Stale.Demo)
                { Stale.PozostaloUruchomien--; }
                Program.Okno.S_Rules = new Screen_Rules();
                Program.Okno.Controls.Add(Program.Okno.S_Rules);
                Program.Okno.S_Rules.BringToFront();
            }
        }
    }
}
