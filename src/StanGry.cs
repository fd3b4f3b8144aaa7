/*
 * Models a Mancala-family board position, with the rules for four variants and a minimax search
 * over it. A StanGry is built once from the on-screen game. Rusz then clones it and applies the
 * variant chosen by Stale.TypGry(), so the search never changes the screen's state. Each Rusz_*
 * method pushes the current Position onto History, then sows, captures and checks the end
 * conditions. It passes the turn unless the game ended or the mover earned another turn.
 * NajlepszyRuch scores each legal pit with NajlepszyWynik, which recurses to a given depth, and
 * picks randomly among pits that score equally well.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mancala
{
    public class StanGry
    {
        /// <summary>
        /// Pits 0..LiczbaPojemnikow/2-1 belong to player 0 and the rest to player 1, so n /
        /// (LiczbaPojemnikow / 2) gives a pit's owner throughout; the two stores are kept in
        /// Position.Punkty.
        /// </summary>
        public int LiczbaPojemnikow;
        /// <summary>
        /// Total stones in play; once one store holds more than half of it, the game ends in every
        /// variant.
        /// </summary>
        public int LiczbaWszystkichKul;

        public Pozycja Position;
        /// <summary>
        /// Earlier positions, each pushed by a move before that move changes Position; JuzBylo
        /// scans this list for repetition.
        /// </summary>
        public List<Pozycja> History;

        /// <summary>
        /// Set by Rusz_Warri when the mover empties their own row; while it is true in variant 1,
        /// the search allows only pits for which MoznaRuszyc_Warri holds.
        /// </summary>
        public bool OstatnioOproznionoWszystkie;
        public bool Koniec;
        public int Gracz; //Ten co teraz rusza

        /// <summary>
        /// Reads stone counts from the screen's pit and store controls and deep-copies its History,
        /// so later moves on this object leave the screen's list unchanged.
        /// </summary>
        public StanGry(Screen_Game Screen)
        {
            LiczbaPojemnikow = Screen.LiczbaPojemnikow;

            Position = new Pozycja(LiczbaPojemnikow);
            History = new List<Pozycja>();
            foreach (Pozycja H in Screen.History) History.Add(new Pozycja(H));
            for (int i = 0; i < LiczbaPojemnikow; i++) Position.Pojemniki[i] = Screen.Pojemniki[i].Kule.Count;
            for (int i = 0; i < 2; i++) Position.Punkty[i] = Screen.PojemnikiZPunktami[i].Kule.Count;

            OstatnioOproznionoWszystkie = Screen.OstatnioOproznionoWszystkie;
            Koniec = false;
            Gracz = Screen.Gracz;
            LiczbaWszystkichKul = Screen.LiczbaWszystkichKul;
        }

        /// <summary>
        /// Deep copy used by Rusz, so each searched move changes only its own Position and History.
        /// </summary>
        public StanGry(StanGry S)
        {
            LiczbaPojemnikow = S.LiczbaPojemnikow;

            Position = new Pozycja(LiczbaPojemnikow);
            History = new List<Pozycja>();
            foreach (Pozycja H in S.History) History.Add(new Pozycja(H));
            for (int i = 0; i < LiczbaPojemnikow; i++) Position.Pojemniki[i] = S.Position.Pojemniki[i];
            for (int i = 0; i < 2; i++) Position.Punkty[i] = S.Position.Punkty[i];

            OstatnioOproznionoWszystkie = S.OstatnioOproznionoWszystkie;
            Koniec = S.Koniec;
            Gracz = S.Gracz;
            LiczbaWszystkichKul = S.LiczbaWszystkichKul;
        }

        /// <summary>
        /// Positive favours player 0; the search maximises it for player 0 and minimises it for
        /// player 1.
        /// </summary>
        public int Wynik()
        {
            return Position.Punkty[0] - Position.Punkty[1];
        }

        /// <summary>
        /// Compares Position with every stored one, including the pre-move position that each
        /// Rusz_* adds first.
        /// </summary>
        public bool JuzBylo()
        {
            bool Bylo = false;
            foreach (Pozycja p in History)
                if (Pozycja.Rowne(Position, p))
                    Bylo = true;
            return Bylo;
        }

        /// <summary>
        /// Sows one stone per pit toward higher indices with wraparound, skipping the starting pit;
        /// with 12 stones on 12 pits, pit n stays empty and the pit after it gets two.
        /// </summary>
        public void Rusz_Warri(int n) //pojemnik gracza
        {
            History.Add(new Pozycja(Position));
            int l = Position.Pojemniki[n];
            int x = n;
            for (int i = 0; i < l;) //ruchy
            {
                do x = (x + 1) % LiczbaPojemnikow; while (x == n);
                Position.Pojemniki[x]++;
                Position.Pojemniki[n]--;
                i++;
            }

            // Dry run of the capture on a copy: it walks back from the last pit while that pit is
            // on the opponent's side and holds 2 or 3, zeroing each one. Example on 12 pits, n=2
            // sowing into 3..7: if pits 7 and 6 hold 3 and 2, both are zeroed and the walk stops
            // at pit 5, on the mover's side.
            int[] P = new int[LiczbaPojemnikow];
            for (int i = 0; i < LiczbaPojemnikow; i++) P[i] = Position.Pojemniki[i];
            for (int i = x; n / (LiczbaPojemnikow / 2) != i / (LiczbaPojemnikow / 2) && (P[i] == 2 || P[i] == 3); i = (i + LiczbaPojemnikow - 1) % LiczbaPojemnikow) P[i] = 0; //ile zostawi
            int s = 0;
            // s is the opponent's row after the dry run; for a player-0 move on 12 pits that row
            // starts at pit 6. The real capture happens only when s > 0, and the emptied-row and
            // repetition checks below also run only inside that branch.
            for (int i = 0; i < LiczbaPojemnikow / 2; i++) s += P[LiczbaPojemnikow / 2 * (1 - n / (LiczbaPojemnikow / 2)) + i];
            if (s > 0)
            {
                // Real capture along the same path, moving each 2 or 3 into the mover's store.
                for (; n / (LiczbaPojemnikow / 2) != x / (LiczbaPojemnikow / 2) && (Position.Pojemniki[x] == 2 || Position.Pojemniki[x] == 3); x = (x + LiczbaPojemnikow - 1) % LiczbaPojemnikow)
                { Position.Punkty[n / (LiczbaPojemnikow / 2)] += Position.Pojemniki[x]; Position.Pojemniki[x] = 0; }
                int sum = 0;
                // Sums the mover's own row; when that row is empty, the opponent must be able to
                // reach it.
                for (int i = 0; i < LiczbaPojemnikow / 2; i++) sum += Position.Pojemniki[LiczbaPojemnikow / 2 * (n / (LiczbaPojemnikow / 2)) + i];
                if (sum == 0)
                {
                    OstatnioOproznionoWszystkie = true;
                    // Checks whether any opponent pit passes MoznaRuszyc_Warri; if none does, each
                    // remaining row is added to its owner's store and the game ends.
                    bool MozeRuszyc = false;
                    for (int i = 0; i < LiczbaPojemnikow / 2; i++)
                        if (MoznaRuszyc_Warri(LiczbaPojemnikow / 2 * (1 - n / (LiczbaPojemnikow / 2)) + i))
                            MozeRuszyc = true;
                    if (MozeRuszyc == false)
                    {
                        int u = 0;
                        for (int j = 0; j < LiczbaPojemnikow / 2; j++) u += Position.Pojemniki[j];
                        int u2 = 0;
                        for (int j = LiczbaPojemnikow / 2; j < LiczbaPojemnikow; j++) u2 += Position.Pojemniki[j];
                        if (u == 0 && u2 != 0)
                        { Position.Punkty[1] += u2; Koniec = true; }
                        else if (u != 0 && u2 == 0)
                        { Position.Punkty[0] += u; Koniec = true; }
                        else if (u == 0 && u2 == 0)
                            Koniec = true;
                    }
                }
                else
                    OstatnioOproznionoWszystkie = false;

                // On a repeated position each player banks the stones on their own row and the
                // game ends.
                if (JuzBylo())
                {
                    int u = 0;
                    for (int j = 0; j < LiczbaPojemnikow / 2; j++) u += Position.Pojemniki[j];

                    int u2 = 0;
                    for (int j = LiczbaPojemnikow / 2; j < LiczbaPojemnikow; j++) u2 += Position.Pojemniki[j];

                    Position.Punkty[0] += u;
                    Position.Punkty[1] += u2;
                    Koniec = true;
                }
            }
            // A strict majority ends the game: with 48 stones, 25 in one store ends it and 24 does
            // not.
            if (Position.Punkty[0] > LiczbaWszystkichKul / 2 || Position.Punkty[1] > LiczbaWszystkichKul / 2)
                Koniec = true;
            
            if (Koniec == false)
                Gracz = 1 - Gracz;
        }

        /// <summary>
        /// Stores are not pits on the ring: each time sowing passes the mover's last pit
        /// (LiczbaPojemnikow/2-1 or LiczbaPojemnikow-1), one stone drops into the mover's store,
        /// and the opponent's store is never filled.
        /// </summary>
        public void Rusz_Mancala(int n) //pojemnik gracza
        {
            bool OstatniaWPunktach = false;

            History.Add(new Pozycja(Position));
            int l = Position.Pojemniki[n];
            int x = n;
            for (int i = 0; i < l; i++) //ruchy
            {
                // The inner i++ counts the store stone, and the next pit also gets a stone in the
                // same pass. Example on 12 pits, n=4 with 3 stones: pit 5 gets one, then at x=5
                // the store and pit 6 each get one, leaving x=6.
                if (n / (LiczbaPojemnikow / 2) == 0 && x == LiczbaPojemnikow / 2 - 1)
                {
                    Position.Punkty[0]++;
                    Position.Pojemniki[n]--;
                    i++;
                    // If the store took the last stone, OstatniaWPunktach is set and the turn stays
                    // with the mover, because the else branch at the end never flips Gracz.
                    if (i < l)
                    {
                        do x = (x + 1) % LiczbaPojemnikow; while (x == n);
                        Position.Pojemniki[x]++;
                        Position.Pojemniki[n]--;
                    }
                    else
                        OstatniaWPunktach = true;
                }
                else if (n / (LiczbaPojemnikow / 2) == 1 && x == LiczbaPojemnikow - 1)
                {
                    Position.Punkty[1]++;
                    Position.Pojemniki[n]--;
                    i++;
                    if (i < l)
                    {
                        do x = (x + 1) % LiczbaPojemnikow; while (x == n);
                        Position.Pojemniki[x]++;
                        Position.Pojemniki[n]--;
                    }
                    else
                        OstatniaWPunktach = true;
                }
                else
                {
                    do x = (x + 1) % LiczbaPojemnikow; while (x == n);
                    Position.Pojemniki[x]++;
                    Position.Pojemniki[n]--;
                }
            }
            if (OstatniaWPunktach == false)
            {
                //przejecie kul przeciwnika
                if (n / (LiczbaPojemnikow / 2) == x / (LiczbaPojemnikow / 2) && Position.Pojemniki[x] == 1 && Position.Pojemniki[LiczbaPojemnikow - 1 - x] != 0)
                {
                    Position.Punkty[n / (LiczbaPojemnikow / 2)] += Position.Pojemniki[x];
                    Position.Pojemniki[x] = 0;
                    Position.Punkty[n / (LiczbaPojemnikow / 2)] += Position.Pojemniki[LiczbaPojemnikow - 1 - x];
                    Position.Pojemniki[LiczbaPojemnikow - 1 - x] = 0;
                }

                // If either row is empty, the other row's stones go to that row's owner and the
                // game ends.
                int u = 0;
                for (int j = 0; j < LiczbaPojemnikow / 2; j++) u += Position.Pojemniki[j];
                int u2 = 0;
                for (int j = LiczbaPojemnikow / 2; j < LiczbaPojemnikow; j++) u2 += Position.Pojemniki[j];

                if (u == 0 && u2 != 0)
                { Position.Punkty[1] += u2; Koniec = true; }
                else if (u != 0 && u2 == 0)
                { Position.Punkty[0] += u; Koniec = true; }
                else if (u == 0 && u2 == 0)
                    Koniec = true;

                if (Position.Punkty[0] > LiczbaWszystkichKul / 2 || Position.Punkty[1] > LiczbaWszystkichKul / 2)
                    Koniec = true;

                // The turn passes only on this branch; the else branch below repeats the end
                // checks but keeps Gracz, giving the mover an extra turn.
                if (!Koniec)
                    Gracz = 1 - Gracz;
            }
            else
            {
                int u = 0;
                for (int j = 0; j < LiczbaPojemnikow / 2; j++) u += Position.Pojemniki[j];
                int u2 = 0;
                for (int j = LiczbaPojemnikow / 2; j < LiczbaPojemnikow; j++) u2 += Position.Pojemniki[j];

                if (u == 0 && u2 != 0)
                { Position.Punkty[1] += u2; Koniec = true; }
                else if (u != 0 && u2 == 0)
                { Position.Punkty[0] += u; Koniec = true; }
                else if (u == 0 && u2 == 0)
                    Koniec = true;

                if (Position.Punkty[0] > LiczbaWszystkichKul / 2 || Position.Punkty[1] > LiczbaWszystkichKul / 2)
                    Koniec = true;

            }
        }

        /// <summary>
        /// Sows into every next pit, the starting pit included, and captures only when the last
        /// stone lands on the mover's side and makes exactly 4 there.
        /// </summary>
        public void Rusz_UneeTugaluulax(int n) //pojemnik gracza
        {
            History.Add(new Pozycja(Position));
            int l = Position.Pojemniki[n];
            int x = n;
            for (int i = 0; i < l; i++) //ruchy
            {
                x = (x + 1) % LiczbaPojemnikow;
                Position.Pojemniki[x]++;
                Position.Pojemniki[n]--;
            }
            if (n / (LiczbaPojemnikow / 2) == x / (LiczbaPojemnikow / 2) && Position.Pojemniki[x] == 4)
            {
                Position.Punkty[n / (LiczbaPojemnikow / 2)] += Position.Pojemniki[x];
                Position.Pojemniki[x] = 0;
            }

            // If no opponent pit has stones, the sweep below runs; with the opponent's row empty,
            // the mover's own row goes to the mover.
            bool MozeRuszyc = false;
            for (int i = 0; i < LiczbaPojemnikow / 2; i++)
                if (MoznaRuszyc_UneeTugaluulax(LiczbaPojemnikow / 2 * (1 - n / (LiczbaPojemnikow / 2)) + i))
                    MozeRuszyc = true;
            if (MozeRuszyc == false)
            {
                int u = 0;
                for (int i = 0; i < LiczbaPojemnikow / 2; i++) u += Position.Pojemniki[i];
                int u2 = 0;
                for (int i = LiczbaPojemnikow / 2; i < LiczbaPojemnikow; i++) u2 += Position.Pojemniki[i];

                if (u == 0 && u2 != 0)
                { Position.Punkty[1] += u2; Koniec = true; }
                else if (u != 0 && u2 == 0)
                { Position.Punkty[0] += u; Koniec = true; }
                else if (u == 0 && u2 == 0)
                    Koniec = true;
            }

            if (Position.Punkty[0] > LiczbaWszystkichKul / 2 || Position.Punkty[1] > LiczbaWszystkichKul / 2)
                Koniec = true;

            if (Koniec == false)
                Gracz = 1 - Gracz;
        }

        /// <summary>
        /// Sows like Rusz_UneeTugaluulax, then always banks the whole last pit, on either side, for
        /// the mover.
        /// </summary>
        public void Rusz_Voleur(int n) //pojemnik gracza
        {
            History.Add(new Pozycja(Position));
            int l = Position.Pojemniki[n];
            int x = n;
            for (int i = 0; i < l; i++) //ruchy
            {
                x = (x + 1) % LiczbaPojemnikow;
                Position.Pojemniki[x]++;
                Position.Pojemniki[n]--;
            }

            // Example on 12 pits: n=2 with 3 stones ends at pit 5, and pit 5's full count, the
            // sown stone included, goes to player 0.
            Position.Punkty[n / (LiczbaPojemnikow / 2)] += Position.Pojemniki[x];
            Position.Pojemniki[x] = 0;

            bool MozeRuszyc = false;
            for (int i = 0; i < LiczbaPojemnikow / 2; i++)
                if (MoznaRuszyc_UneeTugaluulax(LiczbaPojemnikow / 2 * (1 - n / (LiczbaPojemnikow / 2)) + i))
                    MozeRuszyc = true;
            if (MozeRuszyc == false)
            {
                int u = 0;
                for (int i = 0; i < LiczbaPojemnikow / 2; i++) u += Position.Pojemniki[i];
                int u2 = 0;
                for (int i = LiczbaPojemnikow / 2; i < LiczbaPojemnikow; i++) u2 += Position.Pojemniki[i];

                if (u == 0 && u2 != 0)
                { Position.Punkty[1] += u2; Koniec = true; }
                else if (u != 0 && u2 == 0)
                { Position.Punkty[0] += u; Koniec = true; }
                else if (u == 0 && u2 == 0)
                    Koniec = true;
            }
            if (Position.Punkty[0] > LiczbaWszystkichKul / 2 || Position.Punkty[1] > LiczbaWszystkichKul / 2)
                Koniec = true;

            if (Koniec == false)
                Gracz = 1 - Gracz;
        }

        /// <summary>
        /// Applies the variant from Stale.TypGry() (1 Warri, 2 Mancala, 3 UneeTugaluulax, 4 Voleur)
        /// to a copy and returns that copy; any other value returns an unchanged copy.
        /// </summary>
        public StanGry Rusz(int n)
        {
            StanGry S = new StanGry(this);
            if (Stale.TypGry() == 1) S.Rusz_Warri(n);
            else if (Stale.TypGry() == 2) S.Rusz_Mancala(n);
            else if (Stale.TypGry() == 3) S.Rusz_UneeTugaluulax(n);
            else if (Stale.TypGry() == 4) S.Rusz_Voleur(n);
            return S;
        }

        /// <summary>
        /// True when the stones in pit n reach the other row. With 6 pits a row, pit 8 (index 2 in
        /// its row) holding 4 stones gives 2+4 &gt;= 6, and sowing ends in pit 0.
        /// </summary>
        public bool MoznaRuszyc_Warri(int n)
        {
            return (n % (LiczbaPojemnikow / 2) + Position.Pojemniki[n] >= LiczbaPojemnikow / 2);
        }

        /// <summary>
        /// Used by variants 3 and 4 to test whether pit n holds any stones.
        /// </summary>
        public bool MoznaRuszyc_UneeTugaluulax(int n)
        {
            return (Position.Pojemniki[n] > 0);
        }

        /// <summary>
        /// Minimax value of this state to depth Glebokosc over the current mover's pits. Gracz is
        /// read from each child, so an extra turn in variant 2 is searched as the same player
        /// moving again. A state with no allowed pit returns 0, the starting value of max.
        /// </summary>
        public int NajlepszyWynik(int Glebokosc)
        {
            if (Glebokosc == 0)
                return Wynik();

            int max = 0;
            int n = -1;
            for (int i = LiczbaPojemnikow / 2 * Gracz; i < LiczbaPojemnikow / 2 * (1 + Gracz); i++)
            {
                bool Dozwolony = (Position.Pojemniki[i] != 0);
                if (Stale.TypGry() == 1 && OstatnioOproznionoWszystkie && !MoznaRuszyc_Warri(i))
                    Dozwolony = false;
                if (Dozwolony)
                {
                    StanGry S2 = Rusz(i);
                    int w;
                    if(!S2.Koniec) //po ruchu nie doszlismy do konca
                        w = S2.NajlepszyWynik(Glebokosc - 1);
                    else //doszlismy do konca
                        w = S2.Wynik();
                    if (n == -1 || (Gracz == 0 && w > max) || (Gracz == 1 && w < max))
                    { n = i; max = w; }
                }
            }
            return max;
        }

        /// <summary>
        /// Returns a best pit for Gracz: it scores each allowed pit with
        /// NajlepszyWynik(Glebokosc-1), or with the final Wynik if that move ends the game, and
        /// keeps ties. It needs at least one allowed pit, because an empty Najlepsze makes the
        /// indexing below throw.
        /// </summary>
        public int NajlepszyRuch(int Glebokosc)
        {
            List<int> Najlepsze = new List<int>();

            int max = 0;
            for (int i = LiczbaPojemnikow / 2 * Gracz; i < LiczbaPojemnikow / 2 * (1 + Gracz); i++)
            {
                bool Dozwolony = (Position.Pojemniki[i] != 0);
                if (Stale.TypGry() == 1 && OstatnioOproznionoWszystkie && !MoznaRuszyc_Warri(i))
                    Dozwolony = false;
                if (Dozwolony)
                {
                    StanGry S2 = Rusz(i);
                    int w;
                    if (!S2.Koniec) //po ruchu nie doszlismy do konca
                        w = S2.NajlepszyWynik(Glebokosc - 1);
                    else //doszlismy do konca
                        w = S2.Wynik();
                    if (Najlepsze.Count == 0 || (Gracz == 0 && w > max) || (Gracz == 1 && w < max))
                    { max = w; Najlepsze.Clear(); Najlepsze.Add(i); }
                    else if (w == max)
                        Najlepsze.Add(i);
                }
            }
            // Ties are broken uniformly at random through Stale.Rand.
            return (Najlepsze[Stale.Rand.Next(Najlepsze.Count)]);
        }
    }
}
