using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mancala
{
    /// <summary>
    /// One pit or store with its stones; Obszar is its place in the screen's pixels and Ekran its
    /// own picture, drawn in Przerysuj and copied by Rysuj.
    /// </summary>
    public class Pojemnik
    {
        public int Gracz;
        public Rectangle Obszar;
        public List<Kula> Kule;
        public Bitmap Ekran;

        public Pojemnik(int Gracz, Rectangle Obszar)
        {
            this.Gracz = Gracz;
            this.Obszar = Obszar;
            this.Kule = new List<Kula>();
            this.Ekran = new Bitmap(Obszar.Width, Obszar.Height);
        }

        /// <summary>
        /// A new stone, not yet added, at a grid point whose centre keeps
        /// MinimalnaOdlegloscOdKrawedzi from the ellipse's edge; points held by this pit's stones
        /// are given again only when no other is free.
        /// </summary>
        public Kula WyznaczMiejsce()
        {
            double d = Stale_Graficzne.OdlegloscMiedzyPunktami;
            double m = Stale_Graficzne.MinimalnaOdlegloscOdKrawedzi;
            double a = Obszar.Width / 2.0 - m, b = Obszar.Height / 2.0 - m;
            List<Point> Wolne = new List<Point>(), Wszystkie = new List<Point>();
            for (int ix = 0; ix * d <= Obszar.Width; ix++)
                for (int iy = 0; iy * d <= Obszar.Height; iy++)
                {
                    double x = ix * d - Obszar.Width / 2.0, y = iy * d - Obszar.Height / 2.0;
                    if (a <= 0 || b <= 0 || (x * x) / (a * a) + (y * y) / (b * b) > 1.0) continue;
                    Wszystkie.Add(new Point(ix, iy));
                    if (!Kule.Exists(K => K.IndeksX == ix && K.IndeksY == iy)) Wolne.Add(new Point(ix, iy));
                }
            if (Wolne.Count == 0) Wolne = Wszystkie;
            if (Wolne.Count == 0) Wolne.Add(new Point((int)(Obszar.Width / 2 / d), (int)(Obszar.Height / 2 / d)));
            Point P = Wolne[Stale.Rand.Next(Wolne.Count)];
            double Odchylenie = Stale_Graficzne.OdchyleniaKuli * d;
            return new Kula(P.X, P.Y,
                Obszar.Left + P.X * d + (Stale.Rand.NextDouble() * 2 - 1) * Odchylenie,
                Obszar.Top + P.Y * d + (Stale.Rand.NextDouble() * 2 - 1) * Odchylenie);
        }

        public void DodajKule(Kula K)
        {
            Kule.Add(K);
        }

        public Kula UsunKule()
        {
            Kula K = Kule[Kule.Count - 1];
            Kule.RemoveAt(Kule.Count - 1);
            return K;
        }

        /// <summary>
        /// The pit as the customize screen draws one, left clear outside its ellipse, then every
        /// stone's shadow and every stone; Kula.X and Y are screen pixels, hence the offsets.
        /// </summary>
        public void Przerysuj()
        {
            Graphics G = Graphics.FromImage(Ekran);
            G.Clear(Color.Transparent);
            Screen_Customize.RysujPojemnik(G, Gracz, new Rectangle(0, 0, Obszar.Width, Obszar.Height));
            foreach (Kula K in Kule) K.RysujCien(G, Gracz, Obszar.Left, Obszar.Top);
            foreach (Kula K in Kule) K.Rysuj(G, Gracz, Obszar.Left, Obszar.Top);
            G.Dispose();
        }

        public void Rysuj(Graphics G)
        {
            G.DrawImage(Ekran, Obszar);
        }
    }
}
