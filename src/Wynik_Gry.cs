/*
 * Shows the end-of-game result over the game screen and returns to the main menu on a click. Its
 * bounds are scaled from a 480 by 640 window layout. Przerysuj reads the store counts of its
 * parent Screen_Game and draws into the off-screen Ekran, which OnPaint copies. The parent must
 * therefore be a Screen_Game before Przerysuj runs or a click arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Mancala
{
    public class Wynik_Gry : Control
    {
        public Bitmap Ekran;

        public Wynik_Gry()
        {
            Bounds = new Rectangle((50 * Program.Okno.Width) / 480, (225 * Program.Okno.Height) / 640, (380 * Program.Okno.Width) / 480, (115 * Program.Okno.Height) / 640);
            Ekran = new Bitmap(Width, Height);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Ekran.Dispose();
        }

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
            Screen_Game Game = (Screen_Game)Parent;
            // The background is the average of both players' Podloze[i][0] colours, moved halfway
            // to white.
            G.Clear(Color.FromArgb(255 - (255 - (Grafika.Podloze[0][0].R + Grafika.Podloze[1][0].R) / 2) / 2, 255 - (255 - (Grafika.Podloze[0][0].G + Grafika.Podloze[1][0].G) / 2) / 2, 255 - (255 - (Grafika.Podloze[0][0].B + Grafika.Podloze[1][0].B) / 2) / 2));
            // Store 0 holding more stones is announced as "Player 2 Wins", store 1 holding more as
            // "Player 1 Wins", and equal counts as "Draw".
            if (Game.PojemnikiZPunktami[0].Kule.Count > Game.PojemnikiZPunktami[1].Kule.Count)
                G.DrawString("Player 2 Wins", new Font(FontFamily.GenericSerif, 12, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(0, 0, Width, (50 * Height) / 115), Grafika.SfCenter);
            else if (Game.PojemnikiZPunktami[0].Kule.Count < Game.PojemnikiZPunktami[1].Kule.Count)
                G.DrawString("Player 1 Wins", new Font(FontFamily.GenericSerif, 12, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(0, 0, Width, (50 * Height) / 115), Grafika.SfCenter);
            else
                G.DrawString("Draw", new Font(FontFamily.GenericSerif, 12, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(0, 0, Width, (50 * Height) / 115), Grafika.SfCenter);
            // The bar spans design x 60..320: store 0 fills from the left and store 1 from the
            // right, each 260 units times its share of LiczbaWszystkichKul. With 48 stones, a
            // store of 24 fills 130 units and meets the midline at 190.
            G.FillRectangle(new SolidBrush(Grafika.Podloze[0][0]), new Rectangle((60 * Width) / 380, (50 * Height) / 115, (int)Math.Round(260.0 * Game.PojemnikiZPunktami[0].Kule.Count / Game.LiczbaWszystkichKul * Width / 380.0), (45 * Height) / 115));
            G.FillRectangle(new SolidBrush(Grafika.Podloze[1][0]), new Rectangle((int)Math.Round((320.0 - 260.0 * Game.PojemnikiZPunktami[1].Kule.Count / Game.LiczbaWszystkichKul) * Width / 380.0), (50 * Height) / 115, (int)Math.Round(260.0 * Game.PojemnikiZPunktami[1].Kule.Count / Game.LiczbaWszystkichKul * Width / 380.0), (45 * Height) / 115));
            G.DrawRectangle(new Pen(Color.Black), new Rectangle((60 * Width) / 380, (50 * Height) / 115, (260 * Width) / 380, (45 * Height) / 115));
            // The midline marks half of all stones, and it reaches slightly above the bar.
            G.DrawLine(new Pen(Color.Black), (190 * Width) / 380, (45 * Height) / 115, (190 * Width) / 380, ((50 * Height) / 115) + (50 * Height) / 115);
            // Dividing lines mark where each store's fill ends.
            G.DrawLine(new Pen(Color.Black), (int)Math.Round((60.0 + 260.0 * Game.PojemnikiZPunktami[0].Kule.Count / Game.LiczbaWszystkichKul) * Width / 380.0), (50 * Height) / 115, (int)Math.Round((60.0 + 260.0 * Game.PojemnikiZPunktami[0].Kule.Count / Game.LiczbaWszystkichKul) * Width / 380.0), ((50 * Height) / 115) + (45 * Height) / 115);
            G.DrawLine(new Pen(Color.Black), (int)Math.Round((320.0 - 260.0 * Game.PojemnikiZPunktami[1].Kule.Count / Game.LiczbaWszystkichKul) * Width / 380.0), (50 * Height) / 115, (int)Math.Round((320.0 - 260.0 * Game.PojemnikiZPunktami[1].Kule.Count / Game.LiczbaWszystkichKul) * Width / 380.0), ((50 * Height) / 115) + (45 * Height) / 115);
            // Each count is drawn beside its bar end in its player's colour at half brightness.
            G.DrawString(Game.PojemnikiZPunktami[0].Kule.Count.ToString(), new Font(FontFamily.GenericSerif, 12, FontStyle.Regular), new SolidBrush(Color.FromArgb(Grafika.Podloze[0][0].R / 2, Grafika.Podloze[0][0].G / 2, Grafika.Podloze[0][0].B / 2)), new RectangleF(0, (50 * Height) / 115, (60 * Width) / 380, (45 * Height) / 115), Grafika.SfCenter);
            G.DrawString(Game.PojemnikiZPunktami[1].Kule.Count.ToString(), new Font(FontFamily.GenericSerif, 12, FontStyle.Regular), new SolidBrush(Color.FromArgb(Grafika.Podloze[1][0].R / 2, Grafika.Podloze[1][0].G / 2, Grafika.Podloze[1][0].B / 2)), new RectangleF((320 * Width) / 380, (50 * Height) / 115, (60 * Width) / 380, (45 * Height) / 115), Grafika.SfCenter);
            G.DrawRectangle(new Pen(Color.Black), new Rectangle(0, 0, Width - 1, Height - 1));
        }

        /// <summary>
        /// Removes the finished game screen from the window, disposes it, and repaints the main
        /// menu and its three buttons.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Program.Okno.Controls.Remove(Parent);
            ((Screen_Game)Parent).Dispose();
            Program.Okno.S_MainMenu.Przerysuj();
            Program.Okno.S_MainMenu.B_NewGame.Przerysuj();
            Program.Okno.S_MainMenu.B_Graphics.Przerysuj();
            Program.Okno.S_MainMenu.B_Quit.Przerysuj();
        }
    }
}
