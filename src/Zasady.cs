/*
 * Holds a rule set's number, name, difficulty and game length, all set by the constructor.
 */
namespace Mancala
{
    public class Zasady
    {
        public int Numer;
        public string Nazwa;
        public int Trudnosc;
        public int DlugoscGry;

        public Zasady(int Nr, string Name, int Dif, int Len)
        {
            Numer = Nr;
            Nazwa = Name;
            Trudnosc = Dif;
            DlugoscGry = Len;
        }
    }
}
