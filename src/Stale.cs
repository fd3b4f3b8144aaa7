/*
 * Program-wide settings held in static fields and set by the static constructors. They cover a
 * random source, the application directory, edition flags, version text, two-entry arrays for
 * computer control and strength, a pause value, and the rule sets with the selected index. TypGry
 * turns the selection into the Numer of the chosen Zasady. Stale_Graficzne derives sizes from the
 * window width, so it must first be used only once Program.Okno exists and is sized.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Mancala
{
    public static class Stale
    {
        public static Random Rand;
        public static string katalogAplikacji;

        public static bool Demo;
        public static bool Handango;
        public static int PozostaloUruchomien;

        public static string Wersja;
        public static bool[] Komputer;
        public static int[] Sila;
        public static int Pauza;
        public static List<Zasady> Rules;
        public static int SelectedRules;

        /// <summary>
        /// Rule numbers as TypGry gives them: 1, 2 and 4 are played on 12 pits, 3 on 6.
        /// </summary>
        public enum Mod { PvP = 1, PvE = 2, EvP = 3, EvE = 4 }

        static Stale()
        {
            Rand = new Random();
            // The directory holding the file of the running assembly's first module.
            katalogAplikacji = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            Demo = true;
            Handango = true;

            Wersja = "1.00";
            // Both sides start with Komputer false and Sila 0.
            Komputer = new bool[2]; Komputer[0] = false; Komputer[1] = false;
            Sila = new int[2]; Sila[0] = 0; Sila[1] = 0;
            Pauza = 15;

            // Index into Rules, which UstalZasady fills right after; 0 picks the first entry.
            SelectedRules = 0;
            UstalZasady();
        }
        public static void UstalZasady()
        {
            // Each call replaces the list. The order sets both the row order in Screen_Rules and
            // the SelectedRules index of each entry.
            Rules = new List<Zasady>();
            Rules.Add(new Zasady(2, "Mancala"       , 2, 2));
            Rules.Add(new Zasady(1, "Oware (Warri)" , 3, 3));
            Rules.Add(new Zasady(4, "Voleur"        , 1, 1));
            Rules.Add(new Zasady(3, "Unee tugaluulax", 3, 5));

        }
        public static int TypGry()
        {
            // The List indexer throws if SelectedRules falls outside the list.
            return Rules[SelectedRules].Numer;
        }

    }
    public static class Stale_Graficzne
    {
        public static double SrednicaKuli;
        public static double OdlegloscCienia;
        public static double OdlegloscMiedzyPunktami;
        public static double OdchyleniaKuli;
        public static double MinimalnaOdlegloscOdKrawedzi;
        public static double PredkoscRuchu;

        /// <summary>
        /// Slots of Grafika.Podloze: the base colour and its 75% shade.
        /// </summary>
        public enum Rodzaj_Podloza { Zewnetrzne = 0, Cien = 1 }

		static Stale_Graficzne()
		{
			// For a 480-wide window the diameter is 20, the point spacing 5 and the edge margin 10
			// + 0.25*5 = 11.25. The integer division runs before conversion, so a 240-wide window
			// gives a diameter of 10.
			SrednicaKuli = 20 * Program.Okno.Width / 480;
			OdlegloscCienia = 10 * Program.Okno.Width / 480;
			OdlegloscMiedzyPunktami = SrednicaKuli / 4.0;
			OdchyleniaKuli = 0.25;
			MinimalnaOdlegloscOdKrawedzi = (SrednicaKuli / 2.0) + (OdchyleniaKuli * OdlegloscMiedzyPunktami);
			PredkoscRuchu = 20 * Program.Okno.Width / 480;
		}
    
    }
}
