using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mancala.Tests
{
    /// <summary>
    /// Test helper: raises the controls' own mouse handlers and pumps the window's messages.
    /// </summary>
    public static class Pomoc
    {
        static Exception Blad;

        static Pomoc()
        {
            Application.ThreadException += (s, e) => Blad = e.Exception;
        }

        public static string PlikUstawien { get { return Path.Combine(Stale.katalogAplikacji, "Settings_Demo"); } }

        /// <summary>Opens the window on its main menu, without waiting for the two 3 s screens.</summary>
        public static OknoGlowne Start()
        {
            if (Program.Okno != null && !Program.Okno.IsDisposed) Program.Okno.Close();
            File.Delete(PlikUstawien);
            Program.Okno = new OknoGlowne();
            Program.Okno.Show();
            MethodInfo Tick = typeof(OknoGlowne).GetMethod("OpoznienieWylaczeniaPowitania_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            Tick.Invoke(Program.Okno, new object[] { null, EventArgs.Empty });
            Tick.Invoke(Program.Okno, new object[] { null, EventArgs.Empty });
            Stale.Pauza = 0;
            return Program.Okno;
        }

        public static void Klik(Control C, int X, int Y)
        {
            Wywolaj(C, "OnMouseDown", X, Y);
        }

        public static void Przesun(Control C, int X, int Y)
        {
            Wywolaj(C, "OnMouseMove", X, Y);
        }

        static void Wywolaj(Control C, string Metoda, int X, int Y)
        {
            try
            {
                typeof(Control).GetMethod(Metoda, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(C, new object[] { new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0) });
            }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Pompuj(Func<bool> Warunek, int Sekundy = 20)
        {
            DateTime Koniec = DateTime.Now.AddSeconds(Sekundy);
            while (!Warunek() && DateTime.Now < Koniec)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
                if (Blad != null) { Exception e = Blad; Blad = null; throw e; }
            }
        }

        /// <summary>Player setup for the rule set at this index of Stale.Rules, then its OK button.</summary>
        public static Screen_Game Gra(int Indeks, bool Komputer0 = false, bool Komputer1 = false)
        {
            Start();
            Stale.SelectedRules = Indeks;
            Stale.Komputer[0] = Komputer0; Stale.Komputer[1] = Komputer1;
            Stale.Sila[0] = 1; Stale.Sila[1] = 1;
            Screen_Customize S = new Screen_Customize();
            Program.Okno.Controls.Add(S);
            Klik(S.B_FinishedCustomizing, 1, 1);
            return Program.Okno.S_Game;
        }

        /// <summary>Sets the pits' and stores' counts; Gracz is the side to move.</summary>
        public static void Ustaw(Screen_Game G, int Gracz, int[] Pojemniki, int Punkty0 = 0, int Punkty1 = 0)
        {
            for (int i = 0; i < G.LiczbaPojemnikow; i++) Wypelnij(G.Pojemniki[i], Pojemniki[i]);
            Wypelnij(G.PojemnikiZPunktami[0], Punkty0);
            Wypelnij(G.PojemnikiZPunktami[1], Punkty1);
            G.Gracz = Gracz;
        }

        static void Wypelnij(Pojemnik P, int N)
        {
            P.Kule.Clear();
            for (int i = 0; i < N; i++) P.DodajKule(P.WyznaczMiejsce());
        }

        public static int[] Stan(Screen_Game G)
        {
            return G.Pojemniki.Concat(G.PojemnikiZPunktami).Select(P => P.Kule.Count).ToArray();
        }

        /// <summary>
        /// Clicks pit N as the player does and checks that the look-ahead's StanGry.Rusz gives the
        /// same end, side to move and counts.
        /// </summary>
        public static void Zagraj(Screen_Game G, int N)
        {
            StanGry S = new StanGry(G).Rusz(N);
            Klik(G, G.Pojemniki[N].Obszar.Left + G.Pojemniki[N].Obszar.Width / 2, G.Pojemniki[N].Obszar.Top + G.Pojemniki[N].Obszar.Height / 2);
            Assert.Equal(S.Koniec, G.Koniec);
            Assert.Equal(S.Gracz, G.Gracz);
            // At the end the look-ahead banks the stones left without taking them off the board.
            Assert.Equal(S.Position.Punkty, new int[] { G.PojemnikiZPunktami[0].Kule.Count, G.PojemnikiZPunktami[1].Kule.Count });
            if (!G.Koniec) Assert.Equal(S.Position.Pojemniki, Stan(G).Take(G.LiczbaPojemnikow));
        }
    }
}
