/*
 * Draws one player's setup panel and lets a click change that player's settings in Stale.
 * Przerysuj paints into the off-screen bitmap Ekran and OnPaint only copies it, so Przerysuj must
 * run before the control can show a new state. OnMouseDown updates Stale.Komputer or Stale.Sila,
 * then calls Przerysuj and Invalidate. All layout is scaled from a 200 by 125 design.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Wybor_Gracza : Control
    {
        Bitmap Ekran;
        /// <summary>
        /// Top-left corner of the portrait, (10, 10) in design units; drawing and hit-testing both
        /// use it with a 70 by 80 size.
        /// </summary>
        public Point MiejsceZdjecia;

        public int Gracz;

        public Wybor_Gracza(int G, int W, int H)
        {
            Gracz = G;
            Size = new Size(W, H);
            Ekran = new Bitmap(W, H);
            MiejsceZdjecia = new Point(W / 20, (H * 2) / 25);
        }

        /// <summary>
        /// Skipping the background erase works here because Ekran is the control's full size and
        /// OnPaint draws it at 0,0.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) //nothing to paint
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(Ekran, 0, 0);
        }

        public void Przerysuj()
        {
            Graphics G = Graphics.FromImage(Ekran);
            G.Clear(Grafika.Podloze[Gracz][1]);
            if (Stale.Komputer[Gracz])
                G.DrawImage(Grafika.Komputer_Red, new Rectangle(MiejsceZdjecia.X, MiejsceZdjecia.Y, 70 * Width / 200, 80 * Height / 125), new Rectangle(0, 0, 70, 80), GraphicsUnit.Pixel);
            else
                G.DrawImage(Grafika.Czlowiek_Blue, new Rectangle(MiejsceZdjecia.X, MiejsceZdjecia.Y, 70 * Width / 200, 80 * Height / 125), new Rectangle(0, 0, 70, 80), GraphicsUnit.Pixel);
            G.DrawRectangle(new Pen(Color.Black), new Rectangle(MiejsceZdjecia.X, MiejsceZdjecia.Y, 70 * Width / 200, 80 * Height / 125));
            if (Stale.Komputer[Gracz])
            {
                G.DrawString("Computer", new Font(FontFamily.GenericSansSerif, 7, FontStyle.Bold), new SolidBrush(Color.White), new RectangleF(90 * Width / 200, 10 * Height / 125, 100 * Width / 200, 50 * Height / 125), Grafika.SfCenter);
                G.DrawString("Level " + Stale.Sila[Gracz].ToString(), new Font(FontFamily.GenericSansSerif, 7, FontStyle.Regular), new SolidBrush(Color.White), new RectangleF(90 * Width / 200, 40 * Height / 125, 100 * Width / 200, 50 * Height / 125), Grafika.SfCenter);
            }
            else
            {
                G.DrawString("Human", new Font(FontFamily.GenericSansSerif, 7, FontStyle.Bold), new SolidBrush(Color.White), new RectangleF(90 * Width / 200, 10 * Height / 125, 100 * Width / 200, 80 * Height / 125), Grafika.SfCenter);
            }
            if (Stale.Komputer[Gracz])
            {
                G.FillRectangle(new SolidBrush(Grafika.Podloze[Gracz][0]), new Rectangle(10 * Width / 200, 95 * Height / 125, 180 * Width / 200, 25 * Height / 125));
                // The level marker is 30 units wide and starts at 10 + 180*(Sila-1)/6, so level 1
                // sits at 10 and level 7 at 160. Its colour is Podloze[Gracz][1] moved halfway to
                // white.
                G.FillRectangle(new SolidBrush(Color.FromArgb(255 - (255 - Grafika.Podloze[Gracz][1].R) / 2, 255 - (255 - Grafika.Podloze[Gracz][1].G) / 2, 255 - (255 - Grafika.Podloze[Gracz][1].B) / 2)), new Rectangle((10 + 180 * (Stale.Sila[Gracz] - 1) / 6) * Width / 200, 95 * Height / 125, 30 * Width / 200, 25 * Height / 125));
                G.DrawRectangle(new Pen(Color.Black), new Rectangle(10 * Width / 200, 95 * Height / 125, 180 * Width / 200, 25 * Height / 125));
            }
            G.DrawRectangle(new Pen(Color.Black), new Rectangle(0, 0, Width - 1, Height - 1));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (new Rectangle(MiejsceZdjecia.X, MiejsceZdjecia.Y, 70 * Width / 200, 80 * Height / 125).Contains(e.X, e.Y))
                Stale.Komputer[Gracz] = !Stale.Komputer[Gracz];
            else if (e.X > 10 * Width / 200 && e.X < 190 * Width / 200 && e.Y > 95 * Height / 125 && e.Y < 120 * Height / 125)
                Stale.Sila[Gracz] = (e.X - 10 * Width / 200) * 7 / (180 * Width / 200) + 1;
            Przerysuj();
            Invalidate();
        }
    }
}
