/*
 * The main menu screen. Przerysuj draws the menu artwork and a version line into Ekran, and
 * OnPaint copies that bitmap out. Three button controls are stacked below the artwork and scaled
 * from the 480x640 layout. Bounds is set before anything else, because both the bitmap and the
 * button positions are sized from Width and Height.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Screen_MainMenu : Control
    {
        public Bitmap Ekran;
        public Button_NewGame B_NewGame;
        public Button_Graphics B_Graphics;
        public Button_Quit B_Quit;
		public Screen_MainMenu(int W, int H)
        {
            Bounds = new Rectangle(0, 0, W, H);

			Przerysuj();
			
			// The buttons span x 140..340 and are spaced exactly 50 reference pixels apart, one
			// per row. Each is added to Controls and then draws itself through its own Przerysuj.
			B_NewGame = new Button_NewGame();
            B_NewGame.Bounds = new Rectangle((140 * Width) / 480, ( 300 * Height) / 640, (200 * Width) / 480, (50 * Height) / 640);
			Controls.Add(B_NewGame);
			B_NewGame.Przerysuj();

			B_Graphics = new Button_Graphics();
			B_Graphics.Bounds = new Rectangle((140 * Width) / 480, ( 350 * Height) / 640, (200 * Width) / 480, (50 * Height) / 640);
			Controls.Add(B_Graphics);
			B_Graphics.Przerysuj();

			B_Quit = new Button_Quit();
			B_Quit.Bounds = new Rectangle((140 * Width) / 480, ( 400 * Height) / 640, (200 * Width) / 480, (50 * Height) / 640);
			Controls.Add(B_Quit);
			B_Quit.Przerysuj();
		}
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Ekran.Dispose();
			B_NewGame.Dispose();
			B_Quit.Dispose();
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
		protected override void OnPaint(PaintEventArgs e)
        {
			e.Graphics.DrawImage(Ekran, 0, 0);
        }

		public void Przerysuj()
		{
			// Each call replaces Ekran with a fresh bitmap of the current size.
			Ekran = new Bitmap(Width, Height);

            // The artwork is read as a 480x640 source and stretched over Bounds.
            Graphics.FromImage(Ekran).DrawImage(Grafika.MenuGlowne, Bounds, new Rectangle(0, 0, 480, 640), GraphicsUnit.Pixel);
			// The full edition shows only the version, right-aligned near the bottom. The demo
			// pads the version with spaces and shows PozostaloUruchomien at the left of the same
			// line.
			if (!Stale.Demo)
				Graphics.FromImage(Ekran).DrawString("v." + Stale.Wersja, new Font(FontFamily.GenericMonospace, 8, FontStyle.Regular), new SolidBrush(Color.Black), new Rectangle(0, (610 * Height) / 640, (470 * Width) / 480, (30 * Height) / 640), Grafika.SfRight);
			else
			{
				Graphics.FromImage(Ekran).DrawString("     v." + Stale.Wersja, new Font(FontFamily.GenericMonospace, 8, FontStyle.Regular), new SolidBrush(Color.Black), new Rectangle(0, (610 * Height) / 640, (470 * Width) / 480, (30 * Height) / 640), Grafika.SfRight);
				Graphics.FromImage(Ekran).DrawString(Stale.PozostaloUruchomien + "           ", new Font(FontFamily.GenericMonospace, 8, FontStyle.Regular), new SolidBrush(Color.Black), new Rectangle((10 * Width) / 480, (610 * Height) / 640, (470 * Width) / 480, (30 * Height) / 640), Grafika.SfLeft);
				// A purchase line is added above, but only while that second flag is false.
				if (!Stale.Handango)
				    Graphics.FromImage(Ekran).DrawString("Buy at www.handango.com", new Font(FontFamily.GenericMonospace, 8, FontStyle.Regular), new SolidBrush(Color.Black), new Rectangle((10 * Width) / 480, (580 * Height) / 640, (470 * Width) / 480, (30 * Height) / 640), Grafika.SfLeft);
			}
		}
    }
}
