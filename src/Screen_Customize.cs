/*
 * Builds the game-settings screen: a board-like backdrop is painted once into the Ekran bitmap,
 * and two player-choice controls and a finish button are placed over it. Przerysuj composes that
 * backdrop from two coloured halves, stores and pits drawn by RysujPojemnik, and a status bar,
 * while OnPaint only copies Ekran. Anything drawn onto Ekran therefore appears only after the area
 * is invalidated. The layout depends on Stale.TypGry(): in EvP the top and bottom stores swap
 * colours and each side gets three tall pits instead of six. The empty OnMouseDown doesn't call
 * the base handler, so the screen's own MouseDown event is not raised.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mancala
{
	/// <summary>
	/// Ekran, w którym gracz ustawia ustawienia gry.
	/// </summary>
	public class Screen_Customize : Control
	{
		/// <summary>
		/// Górna warstwa ekranu.
		/// </summary>
		public Bitmap Ekran;
		/// <summary>
		/// Wybór graczy dla obu stron.
		/// </summary>
		public Wybor_Gracza[]		Gracze	;
		/// <summary>
		/// Przycisk kończący ustawianie ustawiń.
		/// </summary>
		public Button_FinishedCustomizing B_FinishedCustomizing;
		/// <summary>
		/// Tworzy nową stronę do ustawień.
		/// </summary>
		public Screen_Customize()
		{
			// Bounds must be set before Przerysuj, because the bitmap size and every scaled
			// coordinate come from Width and Height.
			Bounds=new Rectangle(0,0,Program.Okno.Width,Program.Okno.Height);
			Przerysuj();
			Gracze=new Wybor_Gracza[2];
			for(int i=0;i<2;i++)
			{
				// Each chooser is 5/12 of the width and 25/128 of the height; at 480x640 that is
				// 200x125.
				Gracze[i]=new Wybor_Gracza(i,Width*5/12,Height*25/128);
				// In these modes player 0 sits bottom-left and player 1 top-right. The else branch
				// swaps them and covers every other mode, not just EvP.
				if(Stale.TypGry()==(int)Stale.Mod.PvP||Stale.TypGry()==(int)Stale.Mod.PvE||Stale.TypGry()==(int)Stale.Mod.EvE)
				{
					// The chooser is centred in the left two-thirds and in the lower band from
					// 15/32 to 30/32 of the height. At 480x640 that gives x=(320-200)/2=60 and
					// y=300+(300-125)/2=387.
					if(i==0)	Gracze[i].Location=new Point((Width*2/3-Gracze[i].Width)/2,Height*15/32+(Height*15/32-Gracze[i].Height)/2);
					else		Gracze[i].Location=new Point(Width/3+(Width*2/3-Gracze[i].Width)/2,	 (Height*15/32-Gracze[i].Height)/2);
				}
				else
				{
					// The same centring as above but mirrored: at 480x640, x=160+60=220 for the
					// right side, and the top position is y=(300-125)/2=87.
					if(i==1)	Gracze[i].Location=new Point(Width/3+(Width*2/3-Gracze[i].Width)/2,Height*15/32+(Height*15/32-Gracze[i].Height)/2);
					else		Gracze[i].Location=new Point((Width*2/3-Gracze[i].Width)/2,	 (Height*15/32-Gracze[i].Height)/2);
				}
				Gracze[i].Show();
				Controls.Add(Gracze[i]);
				Gracze[i].Przerysuj();
			}
			B_FinishedCustomizing=new Button_FinishedCustomizing();
			// This is a 50x50 square in the 480x640 reference layout, centred at (240,300), which
			// is the gap between the two stores drawn by Przerysuj.
			B_FinishedCustomizing.Bounds=new Rectangle(215*Width/480,275*Height/640,50*Width/480,50*Height/640);
			B_FinishedCustomizing.Show();
			Controls.Add(B_FinishedCustomizing);
			B_FinishedCustomizing.Przerysuj();
		}
		/// <summary>
		/// Dispose.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// Ekran is never null here, because the constructor calls Przerysuj before anything
			// else can dispose the control.
			Ekran.Dispose();
		}
		/// <summary>
		/// Left empty so the background is not erased; OnPaint covers the whole control with Ekran
		/// anyway.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		/// <summary>
		/// Rysuje pojemnik.
		/// </summary>
		public static void RysujPojemnik(Graphics G,int Gracz,Rectangle R)
		{
			// Cien holds the shaded pit. It gets the outer colour, then the shadow colour, then a
			// blend, then the outer colour again, each ellipse shifted further down-right, so the
			// shadow fades toward the top-left rim.
			Bitmap Cien=new Bitmap(R.Width,R.Height);
			Graphics GCien=Graphics.FromImage(Cien);
			GCien.Clear(Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne]);
			Bitmap Transparent=new Bitmap(R.Width,R.Height);
			Graphics GTransparent=Graphics.FromImage(Transparent);
			GTransparent.Clear(Color.FromArgb(0,255,0));
			using(SolidBrush Pedzel=new SolidBrush(Color.FromArgb(0,0,255))) GTransparent.FillEllipse(Pedzel,new Rectangle(0,0,R.Width-1,R.Height-1));
				using(SolidBrush Pedzel=new SolidBrush(Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Cien])) GCien.FillEllipse(Pedzel,new Rectangle(0,0,R.Width,R.Height));
				// The blend is the per-channel integer average of the shadow and outer colours;
				// for example, red values 100 and 200 give 150.
				using(SolidBrush Pedzel=new SolidBrush(Color.FromArgb((Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Cien].R+Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne].R)/2,(Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Cien].G+Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne].G)/2,(Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Cien].B+Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne].B)/2))) GCien.FillEllipse(Pedzel,new Rectangle((int)(Stale_Graficzne.OdlegloscCienia/2),(int)(Stale_Graficzne.OdlegloscCienia/2),R.Width,R.Height));
				using(SolidBrush Pedzel=new SolidBrush(Grafika.Podloze[Gracz][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne])) GCien.FillEllipse(Pedzel,new Rectangle((int)Stale_Graficzne.OdlegloscCienia,(int)Stale_Graficzne.OdlegloscCienia,R.Width,R.Height));
			// Inside the pit the blue ellipse should be removed by Grafika.TransparentBlue,
			// leaving the shaded pit. The green corners stay on Cien so that the last DrawImage
			// keys them out with Grafika.TransparentGreen. Swapping the two key colours would show
			// the square corners.
			GCien.DrawImage(Transparent,new Rectangle(0,0,R.Width,R.Height),0,0,R.Width,R.Height,GraphicsUnit.Pixel,Grafika.TransparentBlue);
			// The outline is drawn after the masking, so it stays on top of the shading.
			GCien.DrawEllipse(Pens.Black,new Rectangle(0,0,R.Width-1,R.Height-1));
			// Only Cien reaches the target Graphics; the helper bitmaps and Graphics are released
			// right after it.
			G.DrawImage(Cien,new Rectangle(R.Left,R.Top,R.Width,R.Height),0,0,R.Width,R.Height,GraphicsUnit.Pixel,Grafika.TransparentGreen);
			GTransparent.Dispose();
			GCien.Dispose();
			Transparent.Dispose();
			Cien.Dispose();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(Ekran,0,0);
		}
		/// <summary>
		/// Przerysuj ekran.
		/// </summary>
		public void Przerysuj()
		{
			// A fresh bitmap is made on each call, so any earlier text such as the TworzenieGry
			// message is gone.
			Ekran=new Bitmap(Width,Height);
			// Each half of the screen gets its side's outer colour, player 0 on the left and
			// player 1 on the right.
			Graphics.FromImage(Ekran).FillRectangle(new SolidBrush(Grafika.Podloze[0][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne]),new Rectangle(  0,0,240*Width/480,640*Height/640));
			Graphics.FromImage(Ekran).FillRectangle(new SolidBrush(Grafika.Podloze[1][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne]),new Rectangle(240*Width/480,0,240*Width/480,640*Height/640));
			// Store ellipses are filled first in the outer colour, so the pit drawn inside them
			// sits on a matching rim.
			if(Stale.TypGry()==(int)Stale.Mod.PvP||Stale.TypGry()==(int)Stale.Mod.PvE||Stale.TypGry()==(int)Stale.Mod.EvE)
			{
				Graphics.FromImage(Ekran).FillEllipse(new SolidBrush(Grafika.Podloze[1][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne]),new Rectangle(160*Width/480,  0*Height/640,160*Width/480,300*Height/640));
				Graphics.FromImage(Ekran).FillEllipse(new SolidBrush(Grafika.Podloze[0][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne]),new Rectangle(160*Width/480,300*Height/640,160*Width/480,300*Height/640));
				RysujPojemnik(Graphics.FromImage(Ekran),1,new Rectangle(165*Width/480,  5*Height/640,150*Width/480,290*Height/640));
				RysujPojemnik(Graphics.FromImage(Ekran),0,new Rectangle(165*Width/480,305*Height/640,150*Width/480,290*Height/640));
			}
			else if(Stale.TypGry()==(int)Stale.Mod.EvP)
			{
				Graphics.FromImage(Ekran).FillEllipse(new SolidBrush(Grafika.Podloze[0][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne]),new Rectangle(160*Width/480,  0*Height/640,160*Width/480,300*Height/640));
				Graphics.FromImage(Ekran).FillEllipse(new SolidBrush(Grafika.Podloze[1][(int)Stale_Graficzne.Rodzaj_Podloza.Zewnetrzne]),new Rectangle(160*Width/480,300*Height/640,160*Width/480,300*Height/640));
				RysujPojemnik(Graphics.FromImage(Ekran),0,new Rectangle(165*Width/480,  5*Height/640,150*Width/480,290*Height/640));
				RysujPojemnik(Graphics.FromImage(Ekran),1,new Rectangle(165*Width/480,305*Height/640,150*Width/480,290*Height/640));
			}
			if(Stale.TypGry()==(int)Stale.Mod.PvP||Stale.TypGry()==(int)Stale.Mod.PvE||Stale.TypGry()==(int)Stale.Mod.EvE)
			{
				// Player 0's pits are drawn from the bottom up (i=0 at y=505, i=5 at y=5) and
				// player 1's from the top down, so the board runs around in one direction.
				for(int i=0;i<6				;i++)	RysujPojemnik(Graphics.FromImage(Ekran),0,new Rectangle(  5*Width/480,(  5+100*(5-i))*Height/640,150*Width/480,90*Height/640));
				for(int i=6;i<12			;i++)	RysujPojemnik(Graphics.FromImage(Ekran),1,new Rectangle(325*Width/480,(  5+100*(i-6))*Height/640,150*Width/480,90*Height/640));
			}
			else if(Stale.TypGry()==(int)Stale.Mod.EvP)
			{
				// Three pits per side, each 190 tall on a 200 pitch instead of 90 on 100.
				for(int i=0;i<3				;i++)	RysujPojemnik(Graphics.FromImage(Ekran),0,new Rectangle(  5*Width/480,(  5+200*(2-i))*Height/640,150*Width/480,190*Height/640));
				for(int i=3;i<6				;i++)	RysujPojemnik(Graphics.FromImage(Ekran),1,new Rectangle(325*Width/480,(  5+200*(i-3))*Height/640,150*Width/480,190*Height/640));
			}
			// The bar colour lies halfway between white and the average of both sides' index-0
			// colours; for example, red 100 and 200 average to 150, giving 255-105/2=203. The bar
			// fills the bottom sixteenth of the height.
			Graphics.FromImage(Ekran).FillRectangle(new SolidBrush(Color.FromArgb(255-(255-(Grafika.Podloze[0][0].R+Grafika.Podloze[1][0].R)/2)/2,255-(255-(Grafika.Podloze[0][0].G+Grafika.Podloze[1][0].G)/2)/2,255-(255-(Grafika.Podloze[0][0].B+Grafika.Podloze[1][0].B)/2)/2)),new Rectangle(  0,640*15/16*Height/640,480*Width/480,40*Height/640));
			Graphics.FromImage(Ekran).DrawLine(new Pen(Color.Black),0,Height*15/16,Width,Height*15/16);
		}
		/// <summary>
		/// Komunikat, że aktualnie tworzona jest gra.
		/// </summary>
		public void TworzenieGry()
		{
			// This is the same strip as the status bar at the bottom of Ekran.
			Rectangle Rectangle=new Rectangle(0,Height*15/16,Width,Height/16);
			Graphics.FromImage(Ekran).DrawString("Creating game...",new Font(FontFamily.GenericSerif,8F,FontStyle.Regular),new SolidBrush(Color.Black),Rectangle,Grafika.SfCenter);
			Invalidate(Rectangle);
			// Update paints the invalidated strip at once instead of waiting for the message loop
			// to get to it.
			Update();
		}
		/// <summary>
		/// Zabanowanie działania.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
		}
	}
}
