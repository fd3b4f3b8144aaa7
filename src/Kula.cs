/*
 * A ball with integer indices and a centre position X, Y, drawn as a ball bitmap and a shadow.
 * WspX and WspY are subtracted, so drawing lands on a surface whose origin is at that point.
 */
using System.Drawing;

namespace Mancala
{
    public class Kula
    {
        public int IndeksX;
        public int IndeksY;

        public double X;
        public double Y;

        public Kula(int ix, int iy, double x, double y)
        {
            this.IndeksX = ix;
            this.IndeksY = iy;

            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// Copies all four fields into a new ball.
        /// </summary>
        public Kula(Kula K)
        {
            this.IndeksX = K.IndeksX;
            this.IndeksY = K.IndeksY;

            this.X = K.X;
            this.Y = K.Y;
        }

        /// <summary>
        /// TworzKule must run first, because Grafika.Kula stays null until then. TransparentGreen
        /// drops the bitmap's corners.
        /// </summary>
        public void Rysuj(Graphics G, int Gracz, int WspX, int WspY)
        {
            //Wyświetlenie Kuli
            G.DrawImage(Grafika.Kula, new Rectangle((int)(this.X - Stale_Graficzne.SrednicaKuli / 2.00d) - WspX, (int)(this.Y - Stale_Graficzne.SrednicaKuli / 2.00d) - WspY, (int)Stale_Graficzne.SrednicaKuli + 1, (int)Stale_Graficzne.SrednicaKuli + 1), 0, 0, (int)Stale_Graficzne.SrednicaKuli + 1, (int)Stale_Graficzne.SrednicaKuli + 1, GraphicsUnit.Pixel, Grafika.TransparentGreen);

        }

        public void RysujCien(Graphics G, int Gracz, int WspX, int WspY)
        {
            //Wyświetlenie Tła - Cienia
            if (Gracz == 0)
            {
                // The shadow is a ball-sized disc moved OdlegloscCienia / 2 down and right, drawn
                // in Podloze[0][1] or, for any nonzero Gracz, Podloze[1][1]. With D = 20, X = 100,
                // OdlegloscCienia = 4 and WspX = 0, its left edge is 92, while the ball's is 90.
                using (SolidBrush Pedzel = new SolidBrush(Grafika.Podloze[0][1])) G.FillEllipse(Pedzel, new Rectangle((int)(this.X - Stale_Graficzne.SrednicaKuli / 2.00d + Stale_Graficzne.OdlegloscCienia / 2.00d - WspX), (int)(this.Y - Stale_Graficzne.SrednicaKuli / 2.00d + Stale_Graficzne.OdlegloscCienia / 2.00d - WspY), (int)Stale_Graficzne.SrednicaKuli, (int)Stale_Graficzne.SrednicaKuli));
            }
            else
            {
                using (SolidBrush Pedzel = new SolidBrush(Grafika.Podloze[1][1])) G.FillEllipse(Pedzel, new Rectangle((int)(this.X - Stale_Graficzne.SrednicaKuli / 2.00d + Stale_Graficzne.OdlegloscCienia / 2.00d - WspX), (int)(this.Y - Stale_Graficzne.SrednicaKuli / 2.00d + Stale_Graficzne.OdlegloscCienia / 2.00d - WspY), (int)Stale_Graficzne.SrednicaKuli, (int)Stale_Graficzne.SrednicaKuli));
            }
        }
    }
}
