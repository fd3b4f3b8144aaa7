using System;
using System.Windows.Forms;

namespace Mancala
{
    /// <summary>
    /// Entry point; holds the main window that every screen reaches through Program.Okno.
    /// </summary>
    public static class Program
    {
        public static OknoGlowne Okno;

        [STAThread]
        public static void Main()
        {
            // Okno is set before the window loads, since OnLoad first touches Grafika, which reads
            // Program.Okno.Width.
            Okno = new OknoGlowne();
            Application.Run(Okno);
        }
    }
}
