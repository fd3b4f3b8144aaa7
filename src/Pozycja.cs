namespace Mancala
{
    /// <summary>
    /// One position of the board: the stones in each pit and in the two stores.
    /// </summary>
    public class Pozycja
    {
        public int[] Pojemniki;
        public int[] Punkty;

        public Pozycja(int LiczbaPojemnikow)
        {
            Pojemniki = new int[LiczbaPojemnikow];
            Punkty = new int[2];
        }

        public Pozycja(Pozycja P)
        {
            Pojemniki = (int[])P.Pojemniki.Clone();
            Punkty = (int[])P.Punkty.Clone();
        }

        public static bool Rowne(Pozycja A, Pozycja B)
        {
            if (A.Pojemniki.Length != B.Pojemniki.Length) return false;
            for (int i = 0; i < A.Pojemniki.Length; i++)
                if (A.Pojemniki[i] != B.Pojemniki[i]) return false;
            return A.Punkty[0] == B.Punkty[0] && A.Punkty[1] == B.Punkty[1];
        }
    }
}
