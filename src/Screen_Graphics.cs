/*
 * A colour settings screen covering the whole window. Three swatches choose which colour is
 * edited: Wybrany 0 is the first Podloze colour, 1 the ball colour and 2 the second Podloze
 * colour. A hue strip and a saturation/value square set that colour's HSV values in Grafika, and
 * two Pojemniki with five balls each preview the result. Przerysuj draws everything into the Ekran
 * bitmap and OnPaint only copies it out. Presses and moves go to Dotknieto, which changes Wybrany
 * or the Grafika values, rebuilds the affected bitmaps, then calls Przerysuj, Invalidate and
 * Update; positions come from a 480x640 layout scaled by Width/480 and Height/640.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
    public class Screen_Graphics : Control
    {
        public Button_DoneGraphics B_DoneGraphics;
        public Bitmap Ekran;
        public Bitmap Panel_H;
        public Bitmap Panel_SV;
        /// <summary>
        /// Areas the two panel bitmaps are stretched into and that Dotknieto hit-tests; they are
        /// set once in the constructor.
        /// </summary>
        public Rectangle Obszar_Panel_H;
        public Rectangle Obszar_Panel_SV;
        /// <summary>
        /// Two preview containers: index 0 on the left half, index 1 on the right.
        /// </summary>
        public Pojemnik[] Pojemniki;
        /// <summary>
        /// Which colour is edited: 0 the first Podloze colour, 1 the ball colour, 2 the second. For
        /// any other value the branches below draw no marker and change no colour.
        /// </summary>
        public int Wybrany;
		public Screen_Graphics()
        {
            // Takes the whole window, so every scaled rectangle below follows the window size.
            Bounds = new Rectangle(0, 0, Program.Okno.Width, Program.Okno.Height);

			Pojemniki = new Pojemnik[2];
			// Container areas at reference size are x 50..235 and 245..430, y 25..135. At 240x320
			// the first becomes (25, 12, 92, 55), since integer division truncates 12.5 and 92.5.
			Pojemniki[0] = new Pojemnik(0, new Rectangle((50 * Width) / 480, (25 * Height) / 640, (185 * Width) / 480, (110 * Height) / 640));
			Pojemniki[1] = new Pojemnik(1, new Rectangle((245 * Width) / 480, (25 * Height) / 640, (185 * Width) / 480, (110 * Height) / 640));

			// Each place comes from WyznaczMiejsce before DodajKule receives it, and Przerysuj
			// runs once after all five balls.
			for (int i = 0; i < 5; i++)
			{
				Kula k = Pojemniki[0].WyznaczMiejsce();
				Pojemniki[0].DodajKule(k);
			}
			Pojemniki[0].Przerysuj();

			for (int i = 0; i < 5; i++)
			{
				Kula k = Pojemniki[1].WyznaczMiejsce();
				Pojemniki[1].DodajKule(k);
			}
			Pojemniki[1].Przerysuj();

			// Starts on the ball colour, and is set before the panels are drawn because both
			// Przerysuj_Panel_* methods branch on it.
			Wybrany = 1;

			Obszar_Panel_H = new Rectangle((90 * Width) / 480, (520 * Height) / 640, (300 * Width) / 480, (40 * Height) / 640);
			// A strip one pixel high holding 100 hues, stretched over Obszar_Panel_H when drawn.
			Panel_H = new Bitmap(100, 1);
			Przerysuj_Panel_H();

			Obszar_Panel_SV = new Rectangle((90 * Width) / 480, (220 * Height) / 640, (300 * Width) / 480, (300 * Height) / 640);
			// Only the top-left 20x20 pixels are written and drawn.
			Panel_SV = new Bitmap(100, 100);
			Przerysuj_Panel_SV();

			// Created after the containers and both panels, because Przerysuj draws all of them
			// into it.
			Ekran = new Bitmap(Width, Height);
			Przerysuj();
			
			B_DoneGraphics = new Button_DoneGraphics();
            B_DoneGraphics.Bounds = new Rectangle( ( 180 * Width) / 480, ( 580 * Height) / 640, (120 * Width) / 480, (  40 * Height) / 640);
			Controls.Add(B_DoneGraphics);
			B_DoneGraphics.Przerysuj();
		}
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The bitmaps held here, including each container's Ekran, are released after the base
            // disposal.
            Ekran.Dispose();
			Panel_H.Dispose();
			Panel_SV.Dispose();
			Pojemniki[0].Ekran.Dispose();
			Pojemniki[1].Ekran.Dispose();
        }
        /// <summary>
        /// Left empty so no background erase happens before OnPaint covers the control with Ekran,
        /// which is Width x Height.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
		protected override void OnPaint(PaintEventArgs e)
        {
			e.Graphics.DrawImage(Ekran, 0, 0);
        }

		public void Przerysuj_Panel_H()
		{
			if (Wybrany == 0)
			{
				// Pixel i gets the integer hue (i*360)/100 at full saturation and value, so i = 50
				// gives 180. The strip comes out the same whichever colour is selected.
				for (int i = 0; i < 100; i++)
					Panel_H.SetPixel(i, 0, Grafika.ColorFromHSV((i * 360) / 100, 1.0, 1.0));
			}
			else if (Wybrany == 1)
			{
				for (int i = 0; i < 100; i++)
					Panel_H.SetPixel(i, 0, Grafika.ColorFromHSV((i * 360) / 100, 1.0, 1.0));
			}
			else if (Wybrany == 2)
			{
				for (int i = 0; i < 100; i++)
					Panel_H.SetPixel(i, 0, Grafika.ColorFromHSV((i * 360) / 100, 1.0, 1.0));
			}
		}
		public void Przerysuj_Panel_SV()
		{
			if (Wybrany == 0)
			{
				// Pixel (19-x, 19-y) gets S = x/20 and V = y/20 at the selected hue, so both fall
				// toward the right and bottom. The top-left pixel is 0.95/0.95 and the
				// bottom-right 0/0.
				for (int x = 0; x < 20; x++)
				for (int y = 0; y < 20; y++)
					Panel_SV.SetPixel((19 - x), (19 - y), Grafika.ColorFromHSV(Grafika.KolorPodloza1_H, x / 20.0, y / 20.0));
			}
			else if (Wybrany == 1)
			{
				for (int x = 0; x < 20; x++)
				for (int y = 0; y < 20; y++)
					Panel_SV.SetPixel((19 - x), (19 - y), Grafika.ColorFromHSV(Grafika.KolorKuli_H, x / 20.0, y / 20.0));
			}
			else if (Wybrany == 2)
			{
				for (int x = 0; x < 20; x++)
				for (int y = 0; y < 20; y++)
					Panel_SV.SetPixel((19 - x), (19 - y), Grafika.ColorFromHSV(Grafika.KolorPodloza2_H, x / 20.0, y / 20.0));
			}
		}

		public void Przerysuj()
        {
            // Layers are painted back to front: background, container backdrops, containers, both
            // panels, markers, then swatches and outlines.
            Graphics G = Graphics.FromImage(Ekran);
            SolidBrush Pedzel0 = new SolidBrush(Grafika.Podloze[0][0]), Pedzel1 = new SolidBrush(Grafika.Podloze[1][0]), PedzelKuli = new SolidBrush(Grafika.KolorKuli);
            Pen PioroGrube = new Pen(Color.Black, 3), Znacznik = new Pen(Color.Black, 3);
            G.Clear(Grafika.KolorTla);

			// Each backdrop extends 5 reference pixels beyond its container area on every side.
			G.FillRectangle(Pedzel0, new Rectangle(( 45 * Width) / 480, ( 20 * Height) / 640, (195 * Width) / 480, (120 * Height) / 640));
			G.FillRectangle(Pedzel1, new Rectangle((240 * Width) / 480, ( 20 * Height) / 640, (195 * Width) / 480, (120 * Height) / 640));

			Pojemniki[0].Rysuj(G);
			Pojemniki[1].Rysuj(G);

			// The source rectangles pick just the used pixels, so the 100x1 strip and the 20x20
			// corner of Panel_SV fill their areas.
			G.DrawImage(Panel_H, Obszar_Panel_H, new Rectangle(0, 0, 100, 1), GraphicsUnit.Pixel);
			G.DrawImage(Panel_SV, Obszar_Panel_SV, new Rectangle(0, 0, 20, 20), GraphicsUnit.Pixel);

			if (Wybrany == 0)
			{
				// The marker pen takes the opposite hue at full strength so it stands out on the
				// strip; hue 300 gives 120.
				Color kolor = Grafika.ColorFromHSV((Grafika.KolorPodloza1_H + 180) % 360, 1.0, 1.0);
				Znacznik.Color = kolor;
				// Hue maps linearly across the strip. At reference size (left 90, width 300), hue
				// 120 puts the line at x 190.
				int Pozycja = Obszar_Panel_H.Left + (int)((Grafika.KolorPodloza1_H * Obszar_Panel_H.Width) / 360.0);
				G.DrawLine(Znacznik, Pozycja, Obszar_Panel_H.Top, Pozycja, Obszar_Panel_H.Bottom);

				// Crosshair on the square: S 1 lies at the left edge and V 1 at the top, matching
				// the pixel layout of Przerysuj_Panel_SV. S 0.75 gives x 90 + 75 = 165.
				int Pozycja2 = Obszar_Panel_SV.Left + (int)((1 - Grafika.KolorPodloza1_S) * Obszar_Panel_SV.Width);
				int Pozycja3 = Obszar_Panel_SV.Top + (int)((1 - Grafika.KolorPodloza1_V) * Obszar_Panel_SV.Height);
				G.DrawLine(Znacznik, Pozycja2, Obszar_Panel_SV.Top, Pozycja2, Obszar_Panel_SV.Bottom);
				G.DrawLine(Znacznik, Obszar_Panel_SV.Left, Pozycja3, Obszar_Panel_SV.Right, Pozycja3);
			}
			else if (Wybrany == 1)
			{
				Color kolor = Grafika.ColorFromHSV((Grafika.KolorKuli_H + 180) % 360, 1.0, 1.0);
				Znacznik.Color = kolor;
				int Pozycja = Obszar_Panel_H.Left + (int)((Grafika.KolorKuli_H * Obszar_Panel_H.Width) / 360.0);
				G.DrawLine(Znacznik, Pozycja, Obszar_Panel_H.Top, Pozycja, Obszar_Panel_H.Bottom);

				int Pozycja2 = Obszar_Panel_SV.Left + (int)((1 - Grafika.KolorKuli_S) * Obszar_Panel_SV.Width);
				int Pozycja3 = Obszar_Panel_SV.Top + (int)((1 - Grafika.KolorKuli_V) * Obszar_Panel_SV.Height);
				G.DrawLine(Znacznik, Pozycja2, Obszar_Panel_SV.Top, Pozycja2, Obszar_Panel_SV.Bottom);
				G.DrawLine(Znacznik, Obszar_Panel_SV.Left, Pozycja3, Obszar_Panel_SV.Right, Pozycja3);
			}
			else if (Wybrany == 2)
			{
				Color kolor = Grafika.ColorFromHSV((Grafika.KolorPodloza2_H + 180) % 360, 1.0, 1.0);
				Znacznik.Color = kolor;
				int Pozycja = Obszar_Panel_H.Left + (int)((Grafika.KolorPodloza2_H * Obszar_Panel_H.Width) / 360.0);
				G.DrawLine(Znacznik, Pozycja, Obszar_Panel_H.Top, Pozycja, Obszar_Panel_H.Bottom);

				int Pozycja2 = Obszar_Panel_SV.Left + (int)((1 - Grafika.KolorPodloza2_S) * Obszar_Panel_SV.Width);
				int Pozycja3 = Obszar_Panel_SV.Top + (int)((1 - Grafika.KolorPodloza2_V) * Obszar_Panel_SV.Height);
				G.DrawLine(Znacznik, Pozycja2, Obszar_Panel_SV.Top, Pozycja2, Obszar_Panel_SV.Bottom);
				G.DrawLine(Znacznik, Obszar_Panel_SV.Left, Pozycja3, Obszar_Panel_SV.Right, Pozycja3);
			}

			// Three adjacent swatches, 100 reference pixels wide starting at x 90, 190 and 290,
			// show the two Podloze base colours and the ball colour.
			G.FillRectangle(Pedzel0, new Rectangle( (90 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));
			G.FillRectangle(PedzelKuli, new Rectangle( (190 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));
			G.FillRectangle(Pedzel1, new Rectangle( (290 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));

			// The selected swatch gets a 3-pixel black outline and the others a thin one.
			if (Wybrany == 0)
				G.DrawRectangle(PioroGrube, new Rectangle( (90 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));
			else
				G.DrawRectangle(Pens.Black, new Rectangle( (90 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));
			if (Wybrany == 1)
				G.DrawRectangle(PioroGrube, new Rectangle((190 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));
			else
				G.DrawRectangle(Pens.Black, new Rectangle((190 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));
			if (Wybrany == 2)
				G.DrawRectangle(PioroGrube, new Rectangle((290 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));
			else
				G.DrawRectangle(Pens.Black, new Rectangle((290 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640));
			// The Graphics, brushes and pens are created on every call and released here.
			G.Dispose(); Pedzel0.Dispose(); Pedzel1.Dispose(); PedzelKuli.Dispose(); PioroGrube.Dispose(); Znacznik.Dispose();
		}

		/// <summary>
		/// Hit-tests run in order: swatches, then hue strip, then SV square. The first match wins,
		/// and a point outside all of them changes nothing. Rectangle.Contains excludes the right
		/// edge, so x 190 at reference size selects the middle swatch.
		/// </summary>
		public void Dotknieto(int x, int y)
		{
			if (new Rectangle((90 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640).Contains(x, y))
			{
				// Picking a swatch rebuilds the SV square at that colour's hue; the hue strip
				// itself does not depend on Wybrany.
				Wybrany = 0;
				Przerysuj_Panel_SV();
				Przerysuj_Panel_H();

				Przerysuj();
				// Update right after Invalidate paints at once rather than waiting for the message
				// loop.
				Invalidate();
				Update();
			}
			else if (new Rectangle((190 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640).Contains(x, y))
			{
				Wybrany = 1;
				Przerysuj_Panel_SV();
				Przerysuj_Panel_H();

				Przerysuj();
				Invalidate();
				Update();
			}
			else if (new Rectangle((290 * Width) / 480, (160 * Height) / 640, (100 * Width) / 480, ( 40 * Height) / 640).Contains(x, y))
			{
				Wybrany = 2;
				Przerysuj_Panel_SV();
				Przerysuj_Panel_H();

				Przerysuj();
				Invalidate();
				Update();
			}
			else if (Obszar_Panel_H.Contains(x, y))
			{
				if (Wybrany == 0)
				{
					// Hue is taken from the x offset in integer degrees: (190-90)*360/300 = 120.
					// Contains keeps x below Right, so the result stays within 0..359.
					Grafika.KolorPodloza1_H = ((x - Obszar_Panel_H.Left) * 360) / Obszar_Panel_H.Width;
					// The stored Color is rebuilt from H, S and V before the Grafika rebuild call.
					Grafika.KolorPodloza1 = Grafika.ColorFromHSV(Grafika.KolorPodloza1_H, Grafika.KolorPodloza1_S, Grafika.KolorPodloza1_V);
					Grafika.TworzPodloze(0);
				}
				else if (Wybrany == 1)
				{
					Grafika.KolorKuli_H = ((x - Obszar_Panel_H.Left) * 360) / Obszar_Panel_H.Width;
					Grafika.KolorKuli = Grafika.ColorFromHSV(Grafika.KolorKuli_H, Grafika.KolorKuli_S, Grafika.KolorKuli_V);
					Grafika.TworzKule();
				}
				else if (Wybrany == 2)
				{
					Grafika.KolorPodloza2_H = ((x - Obszar_Panel_H.Left) * 360) / Obszar_Panel_H.Width;
					Grafika.KolorPodloza2 = Grafika.ColorFromHSV(Grafika.KolorPodloza2_H, Grafika.KolorPodloza2_S, Grafika.KolorPodloza2_V);
					Grafika.TworzPodloze(1);
				}

				// Containers are redrawn after the Grafika call, and the SV square is redrawn too
				// because it is drawn at the new hue.
				Pojemniki[0].Przerysuj();
				Pojemniki[1].Przerysuj();
				Przerysuj_Panel_SV();

				Przerysuj();
				Invalidate();
				Update();
			}
			else if (Obszar_Panel_SV.Contains(x, y))
			{
				if (Wybrany == 0)
				{
					// S and V are 1 minus the fraction across and down. At reference size the
					// point (165, 295) gives 1 - 75/300 = 0.75 for both, and Contains keeps both
					// in (0, 1].
					Grafika.KolorPodloza1_S = 1.0 - (double)(x - Obszar_Panel_SV.Left) / (double)Obszar_Panel_SV.Width;
					Grafika.KolorPodloza1_V = 1.0 - (double)(y - Obszar_Panel_SV.Top) / (double)Obszar_Panel_SV.Height;
					Grafika.KolorPodloza1 = Grafika.ColorFromHSV(Grafika.KolorPodloza1_H, Grafika.KolorPodloza1_S, Grafika.KolorPodloza1_V);
					Grafika.TworzPodloze(0);
				}
				else if (Wybrany == 1)
				{
					Grafika.KolorKuli_S = 1.0 - (double)(x - Obszar_Panel_SV.Left) / (double)Obszar_Panel_SV.Width;
					Grafika.KolorKuli_V = 1.0 - (double)(y - Obszar_Panel_SV.Top) / (double)Obszar_Panel_SV.Height;
					Grafika.KolorKuli = Grafika.ColorFromHSV(Grafika.KolorKuli_H, Grafika.KolorKuli_S, Grafika.KolorKuli_V);
					Grafika.TworzKule();
				}
				else if (Wybrany == 2)
				{
					Grafika.KolorPodloza2_S = 1.0 - (double)(x - Obszar_Panel_SV.Left) / (double)Obszar_Panel_SV.Width;
					Grafika.KolorPodloza2_V = 1.0 - (double)(y - Obszar_Panel_SV.Top) / (double)Obszar_Panel_SV.Height;
					Grafika.KolorPodloza2 = Grafika.ColorFromHSV(Grafika.KolorPodloza2_H, Grafika.KolorPodloza2_S, Grafika.KolorPodloza2_V);
					Grafika.TworzPodloze(1);
				}

				// Only the containers are redrawn here, since neither panel bitmap depends on S or
				// V.
				Pojemniki[0].Przerysuj();
				Pojemniki[1].Przerysuj();

				Przerysuj();
				Invalidate();
				Update();
			}
		}
		protected override void OnMouseDown(MouseEventArgs e)
        {
			Dotknieto(e.X, e.Y);
        }
		/// <summary>
		/// Moves are handled exactly like presses, so a drag sweeps the value across the strip or
		/// square.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			Dotknieto(e.X, e.Y);
		}
    }
}
