using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Mancala.Tests
{
    public class StartTests
    {
        /// <summary>Runs Program.Main; Zamknij is asked every 50 ms whether to close the window.</summary>
        static void Uruchom(Func<bool> Zamknij)
        {
            Timer T = new Timer();
            T.Interval = 50;
            T.Tick += (s, e) => { if (Program.Okno.Created && Zamknij()) { T.Stop(); Program.Okno.Close(); } };
            T.Start();
            Program.Main();
            T.Dispose();
        }

        [Fact]
        public void StartShowsLogoThenGreetingThenMenuWithDefaults()
        {
            File.Delete(Pomoc.PlikUstawien);
            List<Type> Ekrany = new List<Type>();
            Uruchom(() =>
            {
                Type Gora = Program.Okno.Controls[0].GetType();
                if (!Ekrany.Contains(Gora)) Ekrany.Add(Gora);
                return Gora == typeof(Screen_MainMenu);
            });
            Assert.Equal(new[] { typeof(Screen_Logo), typeof(Screen_Greeting), typeof(Screen_MainMenu) }, Ekrany);
            Assert.Equal(0, Stale.SelectedRules);
            Assert.Equal(new[] { true, false }, Stale.Komputer);
            Assert.Equal(10, Stale.PozostaloUruchomien);
            Assert.Equal(Grafika.ColorFromHSV(240, 0.8, 1.0), Grafika.KolorKuli);
        }

        [Fact]
        public void SettingsWrittenAtCloseAreReadAtTheNextStart()
        {
            File.Delete(Pomoc.PlikUstawien);
            Uruchom(() =>
            {
                Stale.SelectedRules = 3; Stale.Komputer[0] = false; Stale.Komputer[1] = true; Stale.Sila[1] = 7;
                Grafika.KolorPodloza2_H = 300; Grafika.KolorKuli_S = 0.25; Stale.PozostaloUruchomien = 4;
                return true;
            });
            Stale.SelectedRules = 0; Stale.Komputer[1] = false; Stale.Sila[1] = 1; Stale.PozostaloUruchomien = 0;
            Uruchom(() => true);
            Assert.Equal(3, Stale.SelectedRules);
            Assert.Equal(new[] { false, true }, Stale.Komputer);
            Assert.Equal(7, Stale.Sila[1]);
            Assert.Equal(4, Stale.PozostaloUruchomien);
            Assert.Equal(Grafika.ColorFromHSV(300, 0.5, 0.8), Grafika.Podloze[1][0]);
            Assert.Equal(Grafika.ColorFromHSV(240, 0.25, 1.0), Grafika.KolorKuli);
        }
    }
}
