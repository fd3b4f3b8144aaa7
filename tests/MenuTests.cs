using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Mancala.Tests
{
    public class MenuTests
    {
        [Fact]
        public void NewGameOpensTheRulesAndCountsARunDownUntilNoneAreLeft()
        {
            OknoGlowne O = Pomoc.Start();
            Pomoc.Klik(O.S_MainMenu.B_NewGame, 1, 1);
            Assert.Same(O.S_Rules, O.Controls[0]);
            Assert.Contains(O.S_MainMenu, O.Controls.Cast<Control>());
            Assert.Equal(9, Stale.PozostaloUruchomien);
            O.S_Rules.Dispose();
            Stale.PozostaloUruchomien = 0;
            Pomoc.Klik(O.S_MainMenu.B_NewGame, 1, 1);
            Assert.Same(O.S_MainMenu, O.Controls[0]);
            Assert.Equal(0, Stale.PozostaloUruchomien);
        }

        [Fact]
        public void RulesRowSelectsARuleSetBelowTheRowsNothingAndSelectOpensSetup()
        {
            OknoGlowne O = Pomoc.Start();
            Pomoc.Klik(O.S_MainMenu.B_NewGame, 1, 1);
            Screen_Rules R = O.S_Rules;
            Pomoc.Klik(R, 30 * R.Width / 480, 200 * R.Height / 640);
            Assert.Equal(3, Stale.SelectedRules);
            Assert.Equal(3, Stale.TypGry());
            Pomoc.Klik(R, 30 * R.Width / 480, 240 * R.Height / 640);
            Assert.Equal(3, Stale.SelectedRules);
            Pomoc.Klik(R.Controls.OfType<Button_SelectRules>().Single(), 1, 1);
            Assert.True(R.IsDisposed);
            Assert.Same(O.S_CustomizeGame, O.Controls[0]);
        }

        [Fact]
        public void SetupTogglesPlayerSetsLevelAndOkOpensTheBoard()
        {
            OknoGlowne O = Pomoc.Start();
            Stale.SelectedRules = 1;
            Pomoc.Klik(O.S_MainMenu.B_NewGame, 1, 1);
            Pomoc.Klik(O.S_Rules.Controls.OfType<Button_SelectRules>().Single(), 1, 1);
            Screen_Customize S = O.S_CustomizeGame;
            Wybor_Gracza W = S.Gracze[1];
            Pomoc.Klik(W, W.MiejsceZdjecia.X + 1, W.MiejsceZdjecia.Y + 1);
            Assert.True(Stale.Komputer[1]);
            Pomoc.Klik(W, 10 * W.Width / 200 + 1, 107 * W.Height / 125);
            Assert.Equal(1, Stale.Sila[1]);
            Pomoc.Klik(W, 190 * W.Width / 200 - 1, 107 * W.Height / 125);
            Assert.Equal(7, Stale.Sila[1]);
            Pomoc.Klik(W, W.MiejsceZdjecia.X + 1, W.MiejsceZdjecia.Y + 1);
            Assert.False(Stale.Komputer[1]);
            Pomoc.Klik(S.B_FinishedCustomizing, 1, 1);
            Assert.True(S.IsDisposed);
            Assert.Same(O.S_Game, O.Controls[0]);
            Assert.Equal(Enumerable.Repeat(4, 12).Concat(new[] { 0, 0 }), Pomoc.Stan(O.S_Game));
        }

        [Fact]
        public void ExitLeavesAComputerGameForTheMenu()
        {
            Screen_Game G = Pomoc.Gra(1, true, true);
            Pomoc.Pompuj(() => G.History.Count > 1);
            Pomoc.Klik(G, 5, G.Height - 5);
            Assert.True(G.IsDisposed);
            Assert.Same(Program.Okno.S_MainMenu, Program.Okno.Controls[0]);
            // The computer's next move, already due, must not play on the closed board.
            Pomoc.Pompuj(() => false, 1);
        }

        [Fact]
        public void GraphicsSwatchesHueAndSquareSetTheColoursThatAreSaved()
        {
            OknoGlowne O = Pomoc.Start();
            Pomoc.Klik(O.S_MainMenu.B_Graphics, 1, 1);
            Screen_Graphics G = (Screen_Graphics)O.Controls[0];
            Rectangle H = G.Obszar_Panel_H, SV = G.Obszar_Panel_SV;
            int Y = 180 * G.Height / 640;

            Pomoc.Klik(G, 140 * G.Width / 480, Y);
            Assert.Equal(0, G.Wybrany);
            Pomoc.Klik(G, H.Left + H.Width / 3, H.Top + 1);
            Pomoc.Przesun(G, SV.Left + SV.Width / 4, SV.Top + SV.Height / 2);
            Assert.Equal(((H.Width / 3) * 360) / H.Width, Grafika.KolorPodloza1_H);
            Assert.Equal(0.75, Grafika.KolorPodloza1_S, 1);
            Assert.Equal(Grafika.ColorFromHSV(Grafika.KolorPodloza1_H, Grafika.KolorPodloza1_S, Grafika.KolorPodloza1_V), Grafika.Podloze[0][0]);

            Pomoc.Klik(G, 240 * G.Width / 480, Y);
            Assert.Equal(1, G.Wybrany);
            Pomoc.Klik(G, H.Left, H.Top + 1);
            int r = (int)(Stale_Graficzne.SrednicaKuli / 2);
            Color Srodek = Grafika.Kula.GetPixel(r, r);
            Assert.True(Srodek.R > Srodek.B, Srodek.ToString());

            Pomoc.Klik(G, 340 * G.Width / 480, Y);
            Assert.Equal(2, G.Wybrany);
            Pomoc.Klik(G, H.Left + H.Width / 2, H.Top + 1);
            int Odcien2 = ((H.Width / 2) * 360) / H.Width;
            Assert.Equal(Grafika.ColorFromHSV(Odcien2, 0.5, 0.8), Grafika.Podloze[1][0]);

            Pomoc.Klik(G.B_DoneGraphics, 1, 1);
            Assert.True(G.IsDisposed);
            Assert.Same(O.S_MainMenu, O.Controls[0]);
            O.Close();
            byte[] b = File.ReadAllBytes(Pomoc.PlikUstawien);
            Assert.Equal(new byte[] { 0, 0 }, b.Skip(1).Take(2));
            Assert.Equal((int)Grafika.KolorPodloza1_H, b[6]);
            Assert.Equal(new byte[] { 0, (byte)Odcien2 }, b.Skip(9).Take(2));
        }

        [Fact]
        public void QuitClosesTheWindowAndSavesTheSettings()
        {
            OknoGlowne O = Pomoc.Start();
            Stale.SelectedRules = 2;
            Pomoc.Klik(O.S_MainMenu.B_Quit, 1, 1);
            Assert.True(O.IsDisposed);
            Assert.Equal(2, File.ReadAllBytes(Pomoc.PlikUstawien)[0]);
        }
    }
}
