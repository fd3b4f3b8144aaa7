/*
 * Lists each entry of Stale.Rules as a row showing a selection circle, the rule's name, and two
 * five-box meters filled to Trudnosc and DlugoscGry. The meters sit under "Difficulty" and
 * "Length" column headings. Przerysuj draws everything into Ekran and OnPaint only copies it out.
 * A press on a row stores that row in Stale.SelectedRules, redraws Ekran and the select button,
 * then invalidates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mancala
{
    public class Screen_Rules : Control
    {
        public Bitmap Ekran;
        private Button_SelectRules B_SelectRules;
        public Screen_Rules()
        {
            // Takes the whole window, so Program.Okno must already exist with its final size.
            Bounds = new Rectangle(0, 0, Program.Okno.Width, Program.Okno.Height);
            Przerysuj();

            // The button gets its bounds before it draws itself with Przerysuj.
            B_SelectRules = new Button_SelectRules();
            B_SelectRules.Bounds = new Rectangle((150 * Width) / 480, (580 * Height) / 640, (180 * Width) / 480, (40 * Height) / 640);
            Controls.Add(B_SelectRules);
            B_SelectRules.Przerysuj();
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Ekran.Dispose();
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(Ekran, 0, 0);
        }

        public void Przerysuj()
        {
            // The bitmap is created once and reused: later calls clear and redraw it, so it keeps
            // the size of the first call.
            if (Ekran == null) Ekran = new Bitmap(Width, Height);

            Graphics.FromImage(Ekran).Clear(Grafika.KolorTla);

            // Row i sits at reference y 70 + 40i, so row 0 is at 70 and row 3 at 190. Its name box
            // starts 10 higher, at 60 + 40i, and is 40 tall.
            for (int i = 0; i < Stale.Rules.Count; i++)
            {
                // The selected row gets a grey disc beneath its black circle.
                if (Stale.SelectedRules == i) Graphics.FromImage(Ekran).FillEllipse(new SolidBrush(Color.Gray), new Rectangle((20 * Width) / 480, ((70 + 40 * i) * Height) / 640, (20 * Width) / 480, (20 * Height) / 640));
                Graphics.FromImage(Ekran).DrawEllipse(new Pen(Color.Black), new Rectangle((20 * Width) / 480, ((70 + 40 * i) * Height) / 640, (20 * Width) / 480, (20 * Height) / 640));

                // Green boxes fill the first Trudnosc of the five outlines; boxes are 10 wide on a
                // 14 pitch from x 265, so a value of 2 fills the boxes at x 265 and 279.
                for (int j = 0; j < Stale.Rules[i].Trudnosc; j++)
                    Graphics.FromImage(Ekran).FillRectangle(new SolidBrush(Color.Green), new Rectangle((265 + 14 * j) * Width / 480, (70 + 40 * i) * Height / 640, (10 * Width) / 480, (20 * Height) / 640));
                for (int j = 0; j < 5; j++)
                    Graphics.FromImage(Ekran).DrawRectangle(new Pen(Color.Black), new Rectangle((265 + 14 * j) * Width / 480, (70 + 40 * i) * Height / 640, (10 * Width) / 480, (20 * Height) / 640));

                // The same meter, for DlugoscGry, starting at x 385.
                for (int j = 0; j < Stale.Rules[i].DlugoscGry; j++)
                    Graphics.FromImage(Ekran).FillRectangle(new SolidBrush(Color.Green), new Rectangle((385 + 14 * j) * Width / 480, (70 + 40 * i) * Height / 640, (10 * Width) / 480, (20 * Height) / 640));
                for (int j = 0; j < 5; j++)
                    Graphics.FromImage(Ekran).DrawRectangle(new Pen(Color.Black), new Rectangle((385 + 14 * j) * Width / 480, (70 + 40 * i) * Height / 640, (10 * Width) / 480, (20 * Height) / 640));

                Graphics.FromImage(Ekran).DrawString(Stale.Rules[i].Nazwa, new Font(FontFamily.GenericSerif, 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(50 * Width / 480, (60 + 40 * i) * Height / 640, 230 * Width / 480, (40 * Height) / 640), Grafika.SfLeft);
            }

            // Column rules at x 240 and 360 run down to 60 + 40 * count, which is y 220 for four
            // rules.
            Graphics.FromImage(Ekran).DrawLine(new Pen(Color.Black), (240 * Width) / 480,  (10 * Height) / 640,  (240 * Width) / 480, (60 + 40 * Stale.Rules.Count) * Height / 640);
            Graphics.FromImage(Ekran).DrawLine(new Pen(Color.Black), (360 * Width) / 480,  (10 * Height) / 640,  (360 * Width) / 480, (60 + 40 * Stale.Rules.Count) * Height / 640);
            Graphics.FromImage(Ekran).DrawLine(new Pen(Color.Black), ( 10 * Width) / 480,  (50 * Height) / 640,  (470 * Width) / 480,  (50 * Height) / 640);
            // Headings are centred in 120-wide boxes above the two meter columns.
            Graphics.FromImage(Ekran).DrawString("Difficulty", new Font(FontFamily.GenericSerif, 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((240 * Width) / 480, (10 * Height) / 640, (120 * Width) / 480, (40 * Height) / 640), Grafika.SfCenter);
            Graphics.FromImage(Ekran).DrawString("Length", new Font(FontFamily.GenericSerif, 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((360 * Width) / 480, (10 * Height) / 640, (120 * Width) / 480, (40 * Height) / 640), Grafika.SfCenter);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Row index from the click height, with rows starting at y 60: at 480x640 a click at y
            // 145 gives (145-60)/40 = 2. Clicks above y 60 are left out, since truncation toward
            // zero would give row 0 for y 30.
            int i = (e.Y - 60 * Height / 640) / (40 * Height / 640);
            // Row i accepts y from 60+40i up to 100+40i, the same band as its name box. A press
            // below the last row changes nothing.
            if (e.Y >= 60 * Height / 640 && i < Stale.Rules.Count)
            {
                // Only the selected index changes; the button is redrawn as well.
                Stale.SelectedRules = i;
                Przerysuj();
                B_SelectRules.Przerysuj();
                // Invalidate alone means the repaint waits for the message loop.
                Invalidate();
            }


        }


    }
}
