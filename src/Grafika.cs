/*
 * Shared drawing resources for the game: embedded bitmaps, text formats, color-key attributes and
 * the chosen ball and board colors. The static constructor loads resources and builds the circular
 * mask Forma. TworzKule shades the Kula bitmap from KolorKuli and cuts it to a disc with that
 * mask. TworzPodloze fills Podloze with a color and its darker shade, which Kula.RysujCien relies
 * on. ColorFromHSV converts hue, saturation and value to a Color, and RysujPrzycisk draws the
 * bevelled buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Reflection;

namespace Mancala
{
    public static class Grafika
    {
        /// <summary>
        /// The low and high bounds of each color key are equal, so only pixels of exactly (0, 255,
        /// 0) or (0, 0, 255) are skipped when an image is drawn with them.
        /// </summary>
        public static ImageAttributes TransparentGreen;
        public static ImageAttributes TransparentBlue;

        public static Bitmap Forma;
        public static Bitmap Kula;

        public static Bitmap Mancala_Logo;
        public static Bitmap MenuGlowne;
        public static Bitmap DorlaTro_Logo;

        public static Color[][] Podloze;

        public static Color KolorTla = Color.FromArgb(255, 255, 128);

        public static double KolorKuli_H;
        public static double KolorKuli_S;
        public static double KolorKuli_V;
        public static Color KolorKuli;

        public static double KolorPodloza1_H;
        public static double KolorPodloza1_S;
        public static double KolorPodloza1_V;
        public static Color KolorPodloza1;

        public static double KolorPodloza2_H;
        public static double KolorPodloza2_S;
        public static double KolorPodloza2_V;
        public static Color KolorPodloza2;

        public static StringFormat SfCenter;
        public static StringFormat SfLeft;
        public static StringFormat SfRight;

        public static Bitmap Czlowiek_Blue;
        public static Bitmap Komputer_Red;

        static Grafika()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            // Resource names are file names prefixed with the namespace. If a name is not found,
            // the Bitmap construction fails, and that failure surfaces as a
            // TypeInitializationException on the first use of Grafika.
            Czlowiek_Blue = new Bitmap(assembly.GetManifestResourceStream("Mancala.Czlowiek_Blue.bmp"));
            Komputer_Red = new Bitmap(assembly.GetManifestResourceStream("Mancala.Komputer_Red.bmp"));

            Mancala_Logo = new Bitmap(assembly.GetManifestResourceStream("Mancala.Mancala Logo.jpg"));
            DorlaTro_Logo = new Bitmap(assembly.GetManifestResourceStream("Mancala.DorlaTro Logo.jpg"));
            MenuGlowne = new Bitmap(assembly.GetManifestResourceStream("Mancala.Menu Glowne.jpg"));

            SfCenter = new StringFormat();
            SfCenter.Alignment = StringAlignment.Center;
            SfCenter.LineAlignment = StringAlignment.Center;

            SfLeft = new StringFormat();
            SfLeft.Alignment = StringAlignment.Near;
            SfLeft.LineAlignment = StringAlignment.Center;

            SfRight = new StringFormat();
            SfRight.Alignment = StringAlignment.Far;
            SfRight.LineAlignment = StringAlignment.Center;

            TransparentGreen = new ImageAttributes();
            TransparentGreen.SetColorKey(Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 0));

            TransparentBlue = new ImageAttributes();
            TransparentBlue.SetColorKey(Color.FromArgb(0, 0, 255), Color.FromArgb(0, 0, 255));

            // Forma is one pixel wider than the diameter D and green except for a blue disc of
            // diameter D. Drawn with TransparentBlue, only its green corners remain.
            Forma = new Bitmap((int)Stale_Graficzne.SrednicaKuli + 1, (int)Stale_Graficzne.SrednicaKuli + 1);
            Graphics.FromImage(Forma).Clear(Color.FromArgb(0, 255, 0));
            Graphics.FromImage(Forma).FillEllipse(new SolidBrush(Color.FromArgb(0, 0, 255)), new Rectangle(0, 0, (int)Stale_Graficzne.SrednicaKuli, (int)Stale_Graficzne.SrednicaKuli));

            Podloze = new Color[2][];
        }

        public static void TworzKule()
        {
            if (Kula == null)
            { Kula = new Bitmap((int)Stale_Graficzne.SrednicaKuli + 1, (int)Stale_Graficzne.SrednicaKuli + 1); }

            double WspolczynnikSrDostetnia = 0.5d;
            Graphics G = Graphics.FromImage(Kula);

            // The first pass draws 21 discs of diameter D, each shifted up and left by i/20 of
            // D/3, so clipping leaves the light toward the upper left. The color rises from half
            // of KolorKuli to all of it; with R = 100, R goes from 50 to 100.
            for (int i = 0; i <= 20; i++)
            {
                using (SolidBrush Pedzel =
                    new SolidBrush(Color.FromArgb((int)(KolorKuli.R * (1.00 - WspolczynnikSrDostetnia + WspolczynnikSrDostetnia * i / 20.0)),
                                                  (int)(KolorKuli.G * (1.00 - WspolczynnikSrDostetnia + WspolczynnikSrDostetnia * i / 20.0)),
                                                  (int)(KolorKuli.B * (1.00 - WspolczynnikSrDostetnia + WspolczynnikSrDostetnia * i / 20.0)))))
                    G.FillEllipse(Pedzel, new Rectangle((int)(-(i / 20.0) * Stale_Graficzne.SrednicaKuli / 3), (int)(-(i / 20.0) * Stale_Graficzne.SrednicaKuli / 3), (int)Stale_Graficzne.SrednicaKuli, (int)Stale_Graficzne.SrednicaKuli));
            }

            // The second pass continues the shift from D/3 to 2D/3 and blends toward white. For R
            // = 100, i = 0 gives 100 and i = 20 gives 255 - 155 * 0.5 = 177.
            for (int i = 0; i <= 20; i++)
            {
                using (SolidBrush Pedzel =
                    new SolidBrush(Color.FromArgb((int)(255.00 - (255 - KolorKuli.R) * (1.00 - WspolczynnikSrDostetnia + WspolczynnikSrDostetnia * (20 - i) / 20.0)),
                                                  (int)(255.00 - (255 - KolorKuli.G) * (1.00 - WspolczynnikSrDostetnia + WspolczynnikSrDostetnia * (20 - i) / 20.0)),
                                                  (int)(255.00 - (255 - KolorKuli.B) * (1.00 - WspolczynnikSrDostetnia + WspolczynnikSrDostetnia * (20 - i) / 20.0)))))
                    G.FillEllipse(Pedzel, new Rectangle((int)(-((i + 20) / 20.0) * Stale_Graficzne.SrednicaKuli / 3), (int)(-((20 + i) / 20.0) * Stale_Graficzne.SrednicaKuli / 3), (int)Stale_Graficzne.SrednicaKuli, (int)Stale_Graficzne.SrednicaKuli));
            }

            // Only the corners outside the ball become pure green, and Kula.Rysuj drops them
            // through TransparentGreen.
            G.DrawImage(Forma, new Rectangle(0, 0, (int)Stale_Graficzne.SrednicaKuli + 1, (int)Stale_Graficzne.SrednicaKuli + 1), 0, 0, (int)Stale_Graficzne.SrednicaKuli + 1, (int)Stale_Graficzne.SrednicaKuli + 1, GraphicsUnit.Pixel, TransparentBlue);
            G.Dispose();
        }


        public static void TworzPodloze(int n)
        {
            // n must be 0 or 1, the two slots made in the static constructor. Other values throw
            // IndexOutOfRangeException, and any n other than 0 takes KolorPodloza2.
            Podloze[n] = new Color[2];

            if(n == 0)
            {
                Podloze[n][0] = KolorPodloza1;
                // The second entry is the 75 percent shade, truncated, so (200, 100, 40) becomes
                // (150, 75, 30).
                Podloze[n][1] = Color.FromArgb((int)(KolorPodloza1.R * 0.75), (int)(KolorPodloza1.G * 0.75), (int)(KolorPodloza1.B * 0.75));

            }
            else
            {
                Podloze[n][0] = KolorPodloza2;
                Podloze[n][1] = Color.FromArgb((int)(KolorPodloza2.R * 0.75), (int)(KolorPodloza2.G * 0.75), (int)(KolorPodloza2.B * 0.75));

            }
        }

        /// <summary>
        /// h is in degrees and selects one of six 60-degree sectors, while s and v are fractions
        /// from 0 to 1. For h = 90, s = 1 and v = 1: hi = 1, f = 0.5, p = 0 and q =
        /// Math.Round(127.5) = 128, giving (128, 255, 0).
        /// </summary>
        public static Color ColorFromHSV(double h, double s, double v)
        {
            int hi = (int)(h / 60) % 6;
            double f = (h / 60) - hi;

            int p = (int)Math.Round(255 * v * (1 - s));
            int q = (int)Math.Round(255 * v * (1 - f * s));
            int t = (int)Math.Round(255 * v * (1 - (1 - f) * s));
            int V = (int)Math.Round(255 * v);

            switch (hi)
            {
                case 0:
                    return Color.FromArgb(V, t, p);
                case 1:
                    return Color.FromArgb(q, V, p);
                case 2:
                    return Color.FromArgb(p, V, t);
                case 3:
                    return Color.FromArgb(p, q, V);
                case 4:
                    return Color.FromArgb(t, p, V);
                case 5:
                    return Color.FromArgb(V, p, q);
            }

            // Reached only when hi is outside 0..5, for example with a negative h, because % keeps
            // the sign of its left operand.
            return Color.Black;
        }

        /// <summary>
        /// The bevel width comes from the main window width (800 px gives 10). The top and left
        /// edges are light, the bottom and right edges are dark, and the centre is Kolor.
        /// </summary>
        public static void RysujPrzycisk(Graphics G, Rectangle R, Color Kolor, bool Wypukly, bool Obwodki)
        {
            int OdlegloscCienia = Program.Okno.Width / 80;

            Color KolorJasny;
            Color KolorCiemny;
            Color KolorCentrum = Kolor;

            double a = 0.75;

            // Light is 75 percent Kolor plus 25 percent white, and dark is 75 percent Kolor; for
            // (192, 192, 0) these are (207, 207, 63) and (144, 144, 0). Setting Wypukly to false
            // swaps them, so the bevel looks sunken.
            if (Wypukly)
            {
                KolorJasny = Color.FromArgb((int)(Kolor.R * a + 255.0 * (1.0 - a)), (int)(Kolor.G * a + 255.0 * (1.0 - a)), (int)(Kolor.B * a + 255.0 * (1.0 - a)));
                KolorCiemny = Color.FromArgb((int)(Kolor.R * a), (int)(Kolor.G * a), (int)(Kolor.B * a));
            }
            else
            {
                KolorJasny = Color.FromArgb((int)(Kolor.R * a), (int)(Kolor.G * a), (int)(Kolor.B * a));
                KolorCiemny = Color.FromArgb((int)(Kolor.R * a + 255.0 * (1.0 - a)), (int)(Kolor.G * a + 255.0 * (1.0 - a)), (int)(Kolor.B * a + 255.0 * (1.0 - a)));
            }

            // The whole rectangle is filled dark first. The light polygon then covers the left and
            // top edges up to the inner corners, and the centre fill goes last.
            using (SolidBrush Pedzel = new SolidBrush(KolorCiemny)) G.FillRectangle(Pedzel, R);

            Point[] JasneKrawedzie = new Point[5];
            JasneKrawedzie[0] = new Point(R.Left, R.Top);
            JasneKrawedzie[1] = new Point(R.Left, R.Bottom);
            JasneKrawedzie[2] = new Point(R.Left + OdlegloscCienia, R.Bottom - OdlegloscCienia);
            JasneKrawedzie[3] = new Point(R.Right - OdlegloscCienia, R.Top + OdlegloscCienia);
            JasneKrawedzie[4] = new Point(R.Right, R.Top);

            using (SolidBrush Pedzel = new SolidBrush(KolorJasny)) G.FillPolygon(Pedzel, JasneKrawedzie);
            using (SolidBrush Pedzel = new SolidBrush(KolorCentrum)) G.FillRectangle(Pedzel, new Rectangle(R.Left + OdlegloscCienia, R.Top + OdlegloscCienia, R.Width - 2 * OdlegloscCienia, R.Height - 2 * OdlegloscCienia));

            if (Obwodki)
            {
                G.DrawRectangle(Pens.Black, new Rectangle(R.Left, R.Top, R.Width, R.Height));
            }
        }
    }
}
