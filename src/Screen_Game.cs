/*
 * Runs one game of a pit-and-ball sowing game as a control that fills the window. The constructor
 * builds the pits and two stores for the variant that Stale.TypGry() returns, paints the board
 * into a background bitmap, and arms a timer if the computer moves first. Every move, whether from
 * a mouse click on the mover's own non-empty pit or from a timer tick that asks StanGry for the
 * computer's choice, goes through WykonajAnimacjeRuchu. That method saves the position to History
 * and hands off to the variant's rules method. Each rules method moves balls one at a time through
 * PrzesunKule, which animates them on the UI thread, then settles captures, the end of the game
 * and whose turn comes next. Gracz, Koniec, History and OstatnioOproznionoWszystkie are the game
 * state these methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
namespace Mancala {
    public class Screen_Game:Control {
        /// <summary>
        /// Tlo holds the board as the Przerysuj methods last drew it; Ekran is a buffer of the same
        /// size, where OnPaint puts Tlo plus the moving ball before showing both in one draw.
        /// </summary>
        public Bitmap Tlo,Ekran;
        /// <summary>
        /// Centre of the ball that PrzesunKule is animating; -1 marks that no ball is in flight,
        /// and OnPaint draws a ball only when both values are above zero.
        /// </summary>
        public double RuchomaKulaX=-1,RuchomaKulaY=-1;
        /// <summary>
        /// RozpocznijRuchemKomputera starts the computer's move when the computer opens the game;
        /// RuchKomputera is enabled after any move that hands the turn to a computer side.
        /// </summary>
        public System.Windows.Forms.Timer RozpocznijRuchemKomputera,RuchKomputera;
        /// <summary>
        /// Gracz is the side to move, 0 or 1, and starts at 1; LiczbaWszystkichKul is the ball
        /// total, and a store holding more than half of it ends the game.
        /// </summary>
        public int LiczbaPojemnikow,LiczbaWszystkichKul,Gracz=1;
        /// <summary>
        /// The first LiczbaPojemnikow/2 pits belong to side 0 and the rest to side 1, so the rules
        /// methods get a pit's side as index/(LiczbaPojemnikow/2); PojemnikiZPunktami[k] is side
        /// k's store.
        /// </summary>
        public Pojemnik[] Pojemniki,PojemnikiZPunktami;
        /// <summary>
        /// Positions recorded before each move; the captures in the Warri, UneeTugaluulax, Voleur
        /// and Obridjie rules methods clear it, so JuzBylo only finds repeats since the last such
        /// capture.
        /// </summary>
        public List<Pozycja> History;
        /// <summary>
        /// OstatnioOproznionoWszystkie is read only under game type 1: set when a move left the
        /// mover's row empty, so the next player has to feed it. Koniec stops play once set.
        /// </summary>
        public bool OstatnioOproznionoWszystkie, Koniec;
        public Screen_Game () {
            // All layout below uses a 480 by 640 design grid scaled to the real size, e.g. at
            // Width 960 a width of 150 units becomes 150*960/480 = 300 pixels.
            Bounds=new Rectangle(0,0,Program.Okno.Width,Program.Okno.Height);
            Ekran=new Bitmap(Width,Height);Tlo=new Bitmap(Width,Height);
            OstatnioOproznionoWszystkie=false; Koniec=false;
            History=new List<Pozycja>();
            // Types 1, 2, 4 and 5 build the same twelve-pit board; only their rules methods
            // differ.
            if (Stale.TypGry()==1) {
                LiczbaPojemnikow=6*2;
                Pojemniki=new Pojemnik[LiczbaPojemnikow];
                int i;
                for (i=0;i<6;i++) {
                    // Pits 0 to 5 fill the left column top to bottom, in rows 100 design units
                    // apart with 90-unit-high pits.
                    Pojemniki[i]=new Pojemnik(0,new Rectangle(5*Width/480,(5+100*i)*Height/640,150*Width/480,90*Height/640));
                }
                for (i=6;i<12;i++) {
                    // Pits 6 to 11 fill the right column bottom to top (pit 6 shares the row of
                    // pit 5, pit 11 that of pit 0), so rising indices run round the board and pit
                    // k faces pit 11-k.
                    Pojemniki[i]=new Pojemnik(1,new Rectangle(325*Width/480,(5+100*(LiczbaPojemnikow-1-i))*Height/640,150*Width/480,90*Height/640));
                }
                PojemnikiZPunktami=new Pojemnik[2];
                // Side 1's store takes the upper half of the middle column and side 0's the lower
                // half.
                PojemnikiZPunktami[1]=new Pojemnik(1,new Rectangle(165*Width/480,5*Height/640,150*Width/480,290*Height/640));
                PojemnikiZPunktami[0]=new Pojemnik(0,new Rectangle(165*Width/480,305*Height/640,150*Width/480,290*Height/640));
                // Four balls per pit; WyznaczMiejsce picks a spot inside the pit before each ball
                // is added.
                for (i=0;i<LiczbaPojemnikow;i++) { for (int j=0;j<4;j++) { Pojemniki[i].DodajKule(Pojemniki[i].WyznaczMiejsce()); } }
                // 12 pits times 4 balls.
                LiczbaWszystkichKul=48;
            }
            else if (Stale.TypGry()==2) {
                // Same board as type 1.
                LiczbaPojemnikow=6*2;
                Pojemniki=new Pojemnik[LiczbaPojemnikow];
                int i;
                for (i=0;i<6;i++) {
                    Pojemniki[i]=new Pojemnik(0,new Rectangle(5*Width/480,(5+100*i)*Height/640,150*Width/480,90*Height/640));
                }
                for (i=6;i<12;i++) {
                    Pojemniki[i]=new Pojemnik(1,new Rectangle(325*Width/480,(5+100*(LiczbaPojemnikow-1-i))*Height/640,150*Width/480,90*Height/640));
                }
                PojemnikiZPunktami=new Pojemnik[2];
                PojemnikiZPunktami[1]=new Pojemnik(1,new Rectangle(165*Width/480,5*Height/640,150*Width/480,290*Height/640));
                PojemnikiZPunktami[0]=new Pojemnik(0,new Rectangle(165*Width/480,305*Height/640,150*Width/480,290*Height/640));
                for (i=0;i<LiczbaPojemnikow;i++) { for (int j=0;j<4;j++) { Pojemniki[i].DodajKule(Pojemniki[i].WyznaczMiejsce()); } }
                LiczbaWszystkichKul=48;
            }
            else if (Stale.TypGry()==3) {
                // Six pits, three per side, each twice the height of the twelve-pit layout.
                LiczbaPojemnikow=6;
                Pojemniki=new Pojemnik[LiczbaPojemnikow];
                int i;
                for (i=0;i<LiczbaPojemnikow/2;i++) {
                    // Pits 0 to 2 fill the left column bottom to top: pit 0 is in row 2 at y = 405
                    // design units, pit 2 in row 0, so play runs the other way round from the
                    // twelve-pit board.
                    Pojemniki[i]=new Pojemnik(0,new Rectangle(5*Width/480,(5+200*(LiczbaPojemnikow/2-i-1))*Height/640,150*Width/480,190*Height/640));
                }
                for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) {
                    // Pits 3 to 5 fill the right column top to bottom, so pit k again faces pit
                    // 5-k.
                    Pojemniki[i]=new Pojemnik(1,new Rectangle(325*Width/480,(5+200*(i-LiczbaPojemnikow/2))*Height/640,150*Width/480,190*Height/640));
                }
                PojemnikiZPunktami=new Pojemnik[2];
                // The stores swap places compared with the other variants: side 0's store is on
                // top.
                PojemnikiZPunktami[0]=new Pojemnik(0,new Rectangle(165*Width/480,5*Height/640,150*Width/480,290*Height/640));
                PojemnikiZPunktami[1]=new Pojemnik(1,new Rectangle(165*Width/480,305*Height/640,150*Width/480,290*Height/640));
                // Six balls per pit, 6 times 6 = 36 in all.
                for (i=0;i<LiczbaPojemnikow;i++) { for (int j=0;j<6;j++) { Pojemniki[i].DodajKule(Pojemniki[i].WyznaczMiejsce()); } }
                LiczbaWszystkichKul=36;
            }
            else if (Stale.TypGry()==4) {
                // Same board as type 1.
                LiczbaPojemnikow=6*2;
                Pojemniki=new Pojemnik[LiczbaPojemnikow];
                int i;
                for (i=0;i<6;i++) {
                    Pojemniki[i]=new Pojemnik(0,new Rectangle(5*Width/480,(5+100*i)*Height/640,150*Width/480,90*Height/640));
                }
                for (i=6;i<12;i++) {
                    Pojemniki[i]=new Pojemnik(1,new Rectangle(325*Width/480,(5+100*(LiczbaPojemnikow-1-i))*Height/640,150*Width/480,90*Height/640));
                }
                PojemnikiZPunktami=new Pojemnik[2];
                PojemnikiZPunktami[1]=new Pojemnik(1,new Rectangle(165*Width/480,5*Height/640,150*Width/480,290*Height/640));
                PojemnikiZPunktami[0]=new Pojemnik(0,new Rectangle(165*Width/480,305*Height/640,150*Width/480,290*Height/640));
                for (i=0;i<LiczbaPojemnikow;i++) { for (int j=0;j<4;j++) { Pojemniki[i].DodajKule(Pojemniki[i].WyznaczMiejsce()); } }
                LiczbaWszystkichKul=48;
            }
            else if (Stale.TypGry()==5) {
                // Same board as type 1.
                LiczbaPojemnikow=6*2;
                Pojemniki=new Pojemnik[LiczbaPojemnikow];
                int i;
                for (i=0;i<6;i++) {
                    Pojemniki[i]=new Pojemnik(0,new Rectangle(5*Width/480,(5+100*i)*Height/640,150*Width/480,90*Height/640));
                }
                for (i=6;i<12;i++) {
                    Pojemniki[i]=new Pojemnik(1,new Rectangle(325*Width/480,(5+100*(LiczbaPojemnikow-1-i))*Height/640,150*Width/480,90*Height/640));
                }
                PojemnikiZPunktami=new Pojemnik[2];
                PojemnikiZPunktami[1]=new Pojemnik(1,new Rectangle(165*Width/480,5*Height/640,150*Width/480,290*Height/640));
                PojemnikiZPunktami[0]=new Pojemnik(0,new Rectangle(165*Width/480,305*Height/640,150*Width/480,290*Height/640));
                for (i=0;i<LiczbaPojemnikow;i++) { for (int j=0;j<4;j++) { Pojemniki[i].DodajKule(Pojemniki[i].WyznaczMiejsce()); } }
                LiczbaWszystkichKul=48;
            }
            // Paints the whole board into Tlo before the control is first shown.
            Przerysuj();
            // Gracz is still 1 here, so this timer exists only when side 1 is the computer;
            // otherwise the field stays null, which Dispose checks for.
            if (Stale.Komputer[Gracz]) {
                RozpocznijRuchemKomputera=new System.Windows.Forms.Timer(); RozpocznijRuchemKomputera.Interval=100; RozpocznijRuchemKomputera.Tick+=RozpocznijRuchemKomputera_Tick; RozpocznijRuchemKomputera.Enabled=true;
            }
            // Created disabled; the rules methods enable it after a move that passes the turn to a
            // computer side.
            RuchKomputera=new System.Windows.Forms.Timer(); RuchKomputera.Interval=100; RuchKomputera.Tick+=RuchKomputera_Tick; RuchKomputera.Enabled=false;
        }
        private void RuchKomputera_Tick(object sender,EventArgs e) {
            // The timer turns itself off first, so each enable gives exactly one computer move;
            // NajlepszyRuch gets the strength set for the side to move, and its result is used as
            // a pit index.
            RuchKomputera.Enabled=false;WykonajAnimacjeRuchu(new StanGry(this).NajlepszyRuch(Stale.Sila[Gracz]));
        }
        protected override void Dispose(bool disposing) {
            // Frees the two bitmaps, both timers and the image every pit and store keeps, after
            // the base control is disposed.
            base.Dispose(disposing); Tlo.Dispose(); Ekran.Dispose();
            RuchKomputera.Dispose(); if (RozpocznijRuchemKomputera!=null) { RozpocznijRuchemKomputera.Dispose(); }
            foreach (Pojemnik n in Pojemniki) { n.Ekran.Dispose(); }
            foreach (Pojemnik n in PojemnikiZPunktami) { n.Ekran.Dispose(); }
         }
        private void RozpocznijRuchemKomputera_Tick(object sender,EventArgs e) {
            // Runs once, for the computer's opening move.
            RozpocznijRuchemKomputera.Enabled=false;
            WykonajAnimacjeRuchu(new StanGry(this).NajlepszyRuch(Stale.Sila[Gracz]));
        }
        /// <summary>
        /// Left empty, because OnPaint always draws the full Ekran over the control, so erasing the
        /// background first would only add flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {}
        public void Przerysuj() {
            // Left half in side 0's colour, right half in side 1's colour.
            Graphics.FromImage(Tlo).FillRectangle(new SolidBrush(Grafika.Podloze[0][0]),new Rectangle(0,0,240*Width/480,(640-0)*Height/640));
            Graphics.FromImage(Tlo).FillRectangle(new SolidBrush(Grafika.Podloze[1][0]),new Rectangle(240*Width/480,0,240*Width/480,(640-0)*Height/640));
            // Ellipses behind the stores; for the twelve-pit board each takes the colour of the
            // half it stands out from, and the six-pit board swaps them to match its swapped
            // stores.
            if (Stale.TypGry()==1 || Stale.TypGry()==2 || Stale.TypGry()==4) {
                Graphics.FromImage(Tlo).FillEllipse(new SolidBrush(Grafika.Podloze[1][0]),new Rectangle(160*Width/480,0,160*Width/480,300*Height/640));
                Graphics.FromImage(Tlo).FillEllipse(new SolidBrush(Grafika.Podloze[0][0]),new Rectangle(160*Width/480,300*Height/640,160*Width/480,(640-300-40)*Height/640));
            }
            else if (Stale.TypGry()==3) {
                Graphics.FromImage(Tlo).FillEllipse(new SolidBrush(Grafika.Podloze[0][0]),new Rectangle(160*Width/480,0,160*Width/480,300*Height/640));
                Graphics.FromImage(Tlo).FillEllipse(new SolidBrush(Grafika.Podloze[1][0]),new Rectangle(160*Width/480,300*Height/640,160*Width/480,(640-300-40)*Height/640));
            }
            // Bottom bar colour is halfway between white and the average of the two side colours:
            // with red channels 100 and 200 the average is 150, so 255-(255-150)/2 = 255-52 = 203.
            Graphics.FromImage(Tlo).FillRectangle(new SolidBrush(Color.FromArgb(255-(255-(Grafika.Podloze[0][0].R+Grafika.Podloze[1][0].R)/2)/2,255-(255-(Grafika.Podloze[0][0].G+Grafika.Podloze[1][0].G)/2)/2,255-(255-(Grafika.Podloze[0][0].B+Grafika.Podloze[1][0].B)/2)/2)),new Rectangle(0,(640-40)*Height/640,480*Width/480,40*Height/640));
            Graphics.FromImage(Tlo).DrawLine(new Pen(Color.Black),0,(640-40)*Height/640,480*Width/480,(640-40)*Height/640);
            int i;
            for (i=0;i<LiczbaPojemnikow;i++) { 
                // Each pit first renders its own image, then that image is drawn into Tlo.
                Pojemniki[i].Przerysuj();Pojemniki[i].Rysuj(Graphics.FromImage(Tlo)); }
            for (i=0;i<2;i++) { 
                PojemnikiZPunktami[i].Przerysuj();PojemnikiZPunktami[i].Rysuj(Graphics.FromImage(Tlo)); }
            // Turn indicator in the side's colour, at the same rectangle that PrzerysujGracza
            // repaints.
            Rectangle R=new Rectangle(220*Width/480,(640-40)*Height/640,40*Width/480,40*Height/640);
            if (Gracz==0) { Graphics.FromImage(Tlo).FillRectangle(new SolidBrush(Grafika.Podloze[0][0]),R); }
            else { Graphics.FromImage(Tlo).FillRectangle(new SolidBrush(Grafika.Podloze[1][0]),R); }
            Graphics.FromImage(Tlo).DrawRectangle(new Pen(Color.Black),R);
            // The Exit label fills the left 80 units of the bar, the same rectangle that
            // OnMouseDown tests.
            Graphics.FromImage(Tlo).DrawString("Exit",new Font(System.Drawing.FontFamily.GenericSerif,10,System.Drawing.FontStyle.Regular),new SolidBrush(Color.Black),new RectangleF(0,(640-40)*Height/640,80*Width/480,40*Height/640),Grafika.SfCenter);
        }
        public void Przerysuj(Pojemnik P) {
            // Repaints a single pit into Tlo and invalidates only its area, so animation frames do
            // not redraw the whole board.
            Graphics G=Graphics.FromImage(Tlo); P.Przerysuj();P.Rysuj(G);G.Dispose();Invalidate(P.Obszar);
        }
        public void PrzerysujGracza() {
            // Repaints the turn indicator after Gracz changes and invalidates just that square.
            Rectangle R=new Rectangle(220*Width/480,(640-40)*Height/640,40*Width/480,40*Height/640);
            if (Gracz==0) { Graphics.FromImage(Tlo).FillRectangle(new SolidBrush(Grafika.Podloze[0][0]),R); }
            else { Graphics.FromImage(Tlo).FillRectangle(new SolidBrush(Grafika.Podloze[1][0]),R); }
            Graphics.FromImage(Tlo).DrawRectangle(new Pen(Color.Black),R);
            Invalidate(R);
        }
        protected override void OnPaint(PaintEventArgs e) {
            // Builds the frame in Ekran: the static board first, then the ball in flight, and
            // shows it in one DrawImage.
            Graphics G=Graphics.FromImage(Ekran); G.DrawImage(Tlo,0,0);
            // The ball image is centred on RuchomaKulaX/Y with a square one pixel larger than
            // SrednicaKuli, drawn with the Grafika.TransparentGreen image attributes.
            if (RuchomaKulaX>0 && RuchomaKulaY>0) { G.DrawImage(Grafika.Kula,new Rectangle((int)(RuchomaKulaX-Stale_Graficzne.SrednicaKuli/2),(int)(RuchomaKulaY-Stale_Graficzne.SrednicaKuli/2),(int)(Stale_Graficzne.SrednicaKuli)+1,(int)(Stale_Graficzne.SrednicaKuli)+1),0,0,(int)(Stale_Graficzne.SrednicaKuli)+1,(int)(Stale_Graficzne.SrednicaKuli)+1,GraphicsUnit.Pixel,Grafika.TransparentGreen); }
            e.Graphics.DrawImage(Ekran,0,0); G.Dispose();
        }
        protected override void OnMouseDown(MouseEventArgs e) {
            // Exit: removes this control from the main window, disposes it and repaints the main
            // menu and its three buttons.
            if (new Rectangle(0,(640-40)*Height/640,80*Width/480,40*Height/640).Contains(e.X,e.Y)) {
                Program.Okno.Controls.Remove(this); Dispose();
                Program.Okno.S_MainMenu.Przerysuj();
                Program.Okno.S_MainMenu.B_NewGame.Przerysuj();
                Program.Okno.S_MainMenu.B_Graphics.Przerysuj();
                Program.Okno.S_MainMenu.B_Quit.Przerysuj();
            }
            // Clicks start a move only while the game runs and the side to move is human; the pit
            // must belong to that side and hold at least one ball.
            if (!Koniec && !Stale.Komputer[Gracz]) {
                int i;
                for (i=0;i<LiczbaPojemnikow;i++) {
                    if (Pojemniki[i].Obszar.Contains(e.X,e.Y) && Pojemniki[i].Gracz==Gracz && Pojemniki[i].Kule.Count>0) {
                        // In Warri, when the last move emptied the mover's own row, the next
                        // player may only pick a pit that MoznaRuszyc_Warri accepts, i.e. one that
                        // sows into that empty row.
                        if (Stale.TypGry()==1) { if (!OstatnioOproznionoWszystkie || MoznaRuszyc_Warri(i)) { WykonajAnimacjeRuchu(i); } }
                        else { WykonajAnimacjeRuchu(i); }
                    }
                }
            }
        }
        /// <summary>
        /// Blocks the calling thread for the whole flight, redrawing by hand with Update and Sleep,
        /// so the board state changes only after the ball lands.
        /// </summary>
        public void PrzesunKule(Pojemnik From,Pojemnik To) {//Przesun kule z pojemnika From do pojemnika To
            Kula K1=From.UsunKule();Przerysuj(From);
            Kula K2=To.WyznaczMiejsce();
            // Frame count is the distance over PredkoscRuchu plus one, e.g. 100 pixels at speed 10
            // gives 11 frames, placing the ball at 0/11 to 10/11 of the way before it lands.
            for (int N=(int)(Math.Sqrt(Math.Pow(K1.X-K2.X,2)+Math.Pow(K1.Y-K2.Y,2))/(Stale_Graficzne.PredkoscRuchu))+1,i=0;i<N;i++) {
                // From the second frame on, the area where the ball was drawn last is invalidated
                // so the board shows through again.
                if (i!=0) { Invalidate(new Rectangle((int)(RuchomaKulaX-Stale_Graficzne.SrednicaKuli/2),(int)(RuchomaKulaY-Stale_Graficzne.SrednicaKuli/2),(int)(Stale_Graficzne.SrednicaKuli)+1,(int)(Stale_Graficzne.SrednicaKuli)+1)); }
                RuchomaKulaX=K1.X+(K2.X-K1.X)*i/N;RuchomaKulaY=K1.Y+(K2.Y-K1.Y)*i/N;
                Invalidate(new Rectangle((int)(RuchomaKulaX-Stale_Graficzne.SrednicaKuli/2),(int)(RuchomaKulaY-Stale_Graficzne.SrednicaKuli/2),(int)(Stale_Graficzne.SrednicaKuli)+1,(int)(Stale_Graficzne.SrednicaKuli)+1));
                // Update paints the invalidated areas at once, since no paint messages are handled
                // while this loop runs.
                Update();
                System.Threading.Thread.Sleep(Stale.Pauza);
            }
            // Only now does the ball join the target pit, at the spot chosen before the flight.
            To.DodajKule(K2);Przerysuj(To);
            Invalidate(new Rectangle((int)(RuchomaKulaX-Stale_Graficzne.SrednicaKuli/2),(int)(RuchomaKulaY-Stale_Graficzne.SrednicaKuli/2),(int)(Stale_Graficzne.SrednicaKuli)+1,(int)(Stale_Graficzne.SrednicaKuli)+1));
            // Resetting to -1 stops OnPaint drawing the ball in flight after the last repaint.
            RuchomaKulaX=-1;RuchomaKulaY=-1;
            Update();
        }
        /// <summary>
        /// True when the pit's seeds reach the other side's row: position in its own row plus ball
        /// count must be at least half the pits, e.g. pit 2 with 4 balls gives 2+4 = 6, true; with
        /// 3 balls gives 5, false.
        /// </summary>
        public bool MoznaRuszyc_Warri(int n) { if (n%(LiczbaPojemnikow/2)+Pojemniki[n].Kule.Count>=LiczbaPojemnikow/2) { return true; } else return false; }
        /// <summary>
        /// The UneeTugaluulax, Voleur and Obridjie rules methods use this to test whether the next
        /// player has any legal move, here any non-empty pit.
        /// </summary>
        public bool MoznaRuszyc_UneeTugaluulax(int n) { if (Pojemniki[n].Kule.Count>0) { return true; } else return false; }
        /// <summary>
        /// Takes a fresh StanGry snapshot and compares it with every saved Pozycja; the position
        /// saved just before this move is included.
        /// </summary>
        public bool JuzBylo() {
            bool Bylo=false;
            StanGry S=new StanGry(this);
            foreach (Pozycja P in History) { if (Pozycja.Rowne(S.Position,P)) { Bylo=true; } }
            return Bylo;
        }
        /// <summary>
        /// Warri rules: sow counterclockwise, capture backwards from the last pit while the
        /// opponent's pits hold 2 or 3, unless that would clear the opponent's whole row; then
        /// check repetition, an empty row and a majority.
        /// </summary>
        public void WykonajAnimacjeRuchu_Warri(int n) {
            Pojemnik Start=Pojemniki[n],S=Pojemniki[n];Pojemnik Goal=null;
            int i=n,N=Start.Kule.Count,j;
            for (j=0;j<N;j++) {
                // The start pit is skipped when sowing wraps around, e.g. 12 balls from pit 0 fill
                // pits 1 to 11 and then pit 1 again.
                i=(i+1)%(LiczbaPojemnikow); if (i==n) { i=(i+1)%(LiczbaPojemnikow); }
                Goal=Pojemniki[i]; if (Goal!=Start) { PrzesunKule(Start,Goal); }
            }
            // Works on a copy of the counts so the capture can be tried without moving any balls.
            int[] L=new int[LiczbaPojemnikow];
            for (int k=0;k<LiczbaPojemnikow;k++) { L[k]=Pojemniki[k].Kule.Count; }
            // Walks back from the last pit while it is on the opponent's side and holds 2 or 3,
            // zeroing it, e.g. mover on pits 0 to 5 ending on pit 8 with 3, pit 7 with 2, pit 6
            // with 1: pits 8 and 7 become 0 and the walk stops at pit 6.
            for (int h=i;n/(LiczbaPojemnikow/2)!=h/(LiczbaPojemnikow/2) && (L[h]==2 || L[h]==3);h=(h+LiczbaPojemnikow-1)%LiczbaPojemnikow) { L[h]=0; }
            // Xn is what the opponent would keep after that capture; when it is 0, no balls are
            // taken and the empty-row and repetition checks below are skipped too.
            int Xn=0;
            // LiczbaPojemnikow/2*(1-side) selects the opponent's row: pits 6 to 11 when the mover
            // plays from pits 0 to 5, pits 0 to 5 otherwise.
            for (j=0;j<(LiczbaPojemnikow/2);j++) { Xn+=L[LiczbaPojemnikow/2*(1-n/(LiczbaPojemnikow/2))+j]; }
            if (Xn>0) {//Jeżeli bicie nie opróżni wszystkich pojemników przeciwnika
                if (Pojemniki[i].Gracz!=Gracz) {//Jeżeli kula spadła do pojemnika przeciwnika i zostanie opróżniony zostaje zebrana przez ruchomego gracza
                    if (Pojemniki[i].Kule.Count==2 || Pojemniki[i].Kule.Count==3) {
                        // A capture starts a new repetition window.
                        History.Clear();
                        int jot=i;
                        // Goal still holds the last sown pit here, so it becomes the source of the
                        // capture.
                        S=Goal;
                        Goal=PojemnikiZPunktami[Gracz];
                        N=Pojemniki[jot].Kule.Count;
                        for (int p=0;p<N;p++) {
                            PrzesunKule(S,Goal);
                        }
                        // Continues backwards through the opponent's pits holding 2 or 3, the same
                        // walk the simulation above made.
                        jot=(jot+LiczbaPojemnikow-1)%LiczbaPojemnikow;
                        while (Pojemniki[jot].Gracz!=Gracz && (Pojemniki[jot].Kule.Count==2 || Pojemniki[jot].Kule.Count==3)) {
                            S=Pojemniki[jot];N=Pojemniki[jot].Kule.Count;
                            for (int p=0;p<N;p++) { PrzesunKule(S,Goal); }
                            jot=(jot+LiczbaPojemnikow-1)%LiczbaPojemnikow;
                        }
                    }
                }
                // Xn0 sums the mover's own row after sowing and captures.
                int Xn0=0;
                for (j=0;j<(LiczbaPojemnikow/2);j++) {
                    Xn0+=Pojemniki[LiczbaPojemnikow/2*(n/(LiczbaPojemnikow/2))+j].Kule.Count;
                }
                if (Xn0==0) {//Jeżeli pojemniki ruszającego gracza są puste
                    OstatnioOproznionoWszystkie=true;
                    bool MozeRuszyc=false;
                    for (int p=0;p<(LiczbaPojemnikow/2);p++) {
                        // Asks whether any of the next player's pits can sow into the mover's now
                        // empty row.
                        if (MoznaRuszyc_Warri(LiczbaPojemnikow/2*(1-n/(LiczbaPojemnikow/2))+p)) { MozeRuszyc=true; }
                    }
                    if (!MozeRuszyc) {//Jeżeli żaden z pojemników nie może zostać ruszony
                        int GXn=0;
                        for (j=0;j<(LiczbaPojemnikow/2);j++) { GXn+=Pojemniki[j].Kule.Count; }
                        int CXn=0;
                        for (j=(LiczbaPojemnikow/2);j<LiczbaPojemnikow;j++) { CXn+=Pojemniki[j].Kule.Count; }
                        // If nobody can feed the empty row, each side's remaining balls go to its
                        // own store and the game ends.
                        if (GXn!=0 && CXn==0) {//Odebranie kul pozostałych graczowi
                            Goal=PojemnikiZPunktami[0];
                            for (j=0;j<(LiczbaPojemnikow/2);j++) {
                                if (Pojemniki[j].Kule.Count>0) {
                                    S=Pojemniki[j];N=Pojemniki[j].Kule.Count;
                                    for (int p=0;p<N;p++) { PrzesunKule(S,Goal); }
                                }
                            }
                            Koniec=true;
                        }
                        else if (GXn==0 && CXn!=0) {//Odebranie kul pozostałych komputerowi
                            Goal=PojemnikiZPunktami[1];
                            for (j=LiczbaPojemnikow/2;j<LiczbaPojemnikow;j++) {
                                if (Pojemniki[j].Kule.Count>0) {
                                    S=Pojemniki[j];N=Pojemniki[j].Kule.Count;
                                    for (int p=0;p<N;p++) { PrzesunKule(S,Goal); }
                                }
                            }
                            Koniec=true;
                        }
                    }
                }
                else {
                    OstatnioOproznionoWszystkie=false;
                }
                // A repeated position ends the game: each side's remaining balls go to its own
                // store.
                if (JuzBylo()) { Goal=PojemnikiZPunktami[0];
                    for (int p=0;p<(LiczbaPojemnikow/2);p++) {
                        if (Pojemniki[p].Kule.Count>0) {
                            S=Pojemniki[p];N=Pojemniki[p].Kule.Count;
                            for (int q=0;q<N;q++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Goal=PojemnikiZPunktami[1];
                    for (int p=LiczbaPojemnikow/2;p<LiczbaPojemnikow;p++) {
                        if (Pojemniki[p].Kule.Count>0) {
                            S=Pojemniki[p];N=Pojemniki[p].Kule.Count;
                            for (int q=0;q<N;q++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
            }
            //Sprawdzenie czy nie wygra jeden z graczy
            if (PojemnikiZPunktami[0].Kule.Count>LiczbaWszystkichKul/2 || PojemnikiZPunktami[1].Kule.Count>LiczbaWszystkichKul/2) { Koniec=true; }
            if (!Koniec) {//Zmienia gracza,tylko jeżeli nie pojawił się koniec gry
                // Passes the turn, repaints the indicator and, for a computer side, enables the
                // one-shot move timer.
                Gracz=(Gracz+1)%2;
                PrzerysujGracza();Update();
                if (Stale.Komputer[Gracz]) { RuchKomputera.Enabled=true; }
            }
        }
        /// <summary>
        /// Mancala rules: sowing drops one ball into the mover's own store each time it passes the
        /// end of the mover's row; a last ball in the store gives another turn, and a last ball in
        /// an empty own pit captures that pit and the one opposite.
        /// </summary>
        public void WykonajAnimacjeRuchu_Mancala(int n) {
            bool OstatniaWPunktach=false;
            Pojemnik Start=Pojemniki[n],S=Pojemniki[n];Pojemnik Goal=null;
            int i=n,N=Start.Kule.Count;
            for (int j=0;j<N;j++) {
                // Reaching the last pit of the mover's row sends the next ball to the store; e.g.
                // side 0, pit 3 with 3 balls puts balls in pits 4 and 5 and the third in store 0.
                if (n/(LiczbaPojemnikow/2)==0 && i==LiczbaPojemnikow/2-1) {
                    Goal=PojemnikiZPunktami[0];
                    // j++ counts the store ball as one of the N sown; if none are left, the move
                    // ended in the store.
                    PrzesunKule(Start,Goal);j++;
                    // Moves on to the next pit, skipping the start pit when the sowing wraps
                    // around.
                    if (j<N) { do { i=(i+1)%(LiczbaPojemnikow); } while (i==n); }
                    else { OstatniaWPunktach=true; }
                }
                else if (n/(LiczbaPojemnikow/2)==1 && i==LiczbaPojemnikow-1) {
                    Goal=PojemnikiZPunktami[1];
                    PrzesunKule(Start,Goal);j++;
                    if (j<N) { do { i=(i+1)%(LiczbaPojemnikow); } while (i==n); }
                    else { OstatniaWPunktach=true; }
                }
                else {
                    do { i=(i+1)%(LiczbaPojemnikow); } while (i==n);
                }
                Goal=Pojemniki[i];
                // Guards against sowing an extra ball after the store took the last one.
                if (j<N)
                    if (Goal!=Start) { PrzesunKule(Start,Goal); }
            }
            if (!OstatniaWPunktach) {//Jeżeli nie zepchnięto kuli do pojemnika z punktami (nic z pojemnika niezebrano)
                // Capture when the last ball landed in an empty own pit (now holding 1) and the
                // opposite pit 11-i is not empty, e.g. pit 2 faces pit 9; both go to the mover's
                // store.
                if (Pojemniki[i].Gracz==Gracz && Pojemniki[i].Kule.Count==1 && Pojemniki[LiczbaPojemnikow-1-i].Kule.Count!=0) {//Jeżeli kula spadła do pustego pojemnika po czym oba te pojemniki zostanują ograbione
                    Goal=PojemnikiZPunktami[Gracz];
                    int x=i;S=Pojemniki[x];N=Pojemniki[x].Kule.Count;
                    for (int h=0;h<N;h++) { PrzesunKule(S,Goal); }
                    x=LiczbaPojemnikow-1-i;S=Pojemniki[x];N=Pojemniki[x].Kule.Count;
                    for (int h=0;h<N;h++) { PrzesunKule(S,Goal); }
                }
                // GXn and CXn sum the balls left on side 0 and side 1.
                int GXn=0;
                for (i=0;i<LiczbaPojemnikow/2;i++) { GXn+=Pojemniki[i].Kule.Count; }
                int CXn=0;
                for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) { CXn+=Pojemniki[i].Kule.Count; }
                // If one row is empty, the balls left in the other row go to that row's own store
                // and the game ends.
                if (GXn!=0 && CXn==0) {//Odebranie kul pozostałych graczowi
                    Goal=PojemnikiZPunktami[0];
                    for (i=0;i<LiczbaPojemnikow/2;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn!=0) {//Odebranie kul pozostałych komputerowi
                    Goal=PojemnikiZPunktami[1];
                    for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn==0) { Koniec=true; }
                //Sprawdzenie czy nie wygra jeden z graczy
                if (PojemnikiZPunktami[0].Kule.Count>LiczbaWszystkichKul/2 || PojemnikiZPunktami[1].Kule.Count>LiczbaWszystkichKul/2) { Koniec=true; }
                if (!Koniec) {//Zmienia gracza,tylko jeżeli nie pojawił się koniec gry
                    Gracz=(Gracz+1)%2;
                    PrzerysujGracza();Update();
                    if (Stale.Komputer[Gracz]) { RuchKomputera.Enabled=true; }
                }
            }
            else {//Jeżeli zepchnięto kulę zagrać jeszcze raz
                //Sprawdzenie czy gra skończyła się ruchem nic z pojemnika
                int GXn=0;
                // Same end-of-game check as after a normal move, since the extra turn could
                // otherwise begin with no balls to move.
                for (i=0;i<LiczbaPojemnikow/2;i++) { GXn+=Pojemniki[i].Kule.Count; }
                int CXn=0;
                for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) { CXn+=Pojemniki[i].Kule.Count; }
                if (GXn!=0 && CXn==0) {//Odebranie kul pozostałych graczowi,gdy komputer przegrywa
                    Goal=PojemnikiZPunktami[0];
                    for (i=0;i<LiczbaPojemnikow/2;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn!=0) {//Odebranie kul pozostałych komputerowi,gdy gracz przegrywa
                    Goal=PojemnikiZPunktami[1];
                    for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn==0) { Koniec=true; }
                //Sprawdzenie czy nie wygra jeden z graczy
                if (PojemnikiZPunktami[0].Kule.Count>LiczbaWszystkichKul/2 || PojemnikiZPunktami[1].Kule.Count>LiczbaWszystkichKul/2) { Koniec=true; }
                // Extra turn: Gracz is left unchanged, so the same side, human or computer, moves
                // again.
                if (!Koniec) {
                    PrzerysujGracza();Update();
                    if (Stale.Komputer[Gracz]) { RuchKomputera.Enabled=true; }
                }
            }
        }
        /// <summary>
        /// UneeTugaluulax rules: sowing runs through every pit including the start one, and a last
        /// ball that makes an own pit hold exactly 4 sends that pit to the mover's store.
        /// </summary>
        public void WykonajAnimacjeRuchu_UneeTugaluulax(int n) {
            Pojemnik Start=Pojemniki[n],S=Pojemniki[n];Pojemnik Goal=null;
            int i=n,N=Start.Kule.Count;
            for (int j=0;j<N;j++) {
                // The start pit is not skipped; a step landing on it moves no ball but still uses
                // up a step, e.g. pit 0 with 7 balls on six pits moves 6 balls and keeps one.
                i=(i+1)%(LiczbaPojemnikow);
                Goal=Pojemniki[i];if (Goal!=Start) { PrzesunKule(Start,Goal); }
            }
            // Capture only in the mover's own pit and only at exactly 4 balls after sowing.
            if (Pojemniki[i].Gracz==Gracz && Pojemniki[i].Kule.Count==4) {
                History.Clear();
                int x=i;
                S=Goal;
                Goal=PojemnikiZPunktami[Gracz];
                N=Pojemniki[x].Kule.Count;
                for (int h=0;h<N;h++) { PrzesunKule(S,Goal); }
            }
            bool MozeRuszyc=false;
            // The next player can move if any of their pits is non-empty; if not, remaining balls
            // go to their owners' stores.
            for (int j=0;j<LiczbaPojemnikow/2;j++) {
                if (MoznaRuszyc_UneeTugaluulax(LiczbaPojemnikow/2*(1-n/(LiczbaPojemnikow/2))+j)) { MozeRuszyc=true; }
            }
            if (!MozeRuszyc) {//Jeżeli gra się zakończyła
                int GXn=0;
                for (i=0;i<LiczbaPojemnikow/2;i++) { GXn+=Pojemniki[i].Kule.Count; }
                int CXn=0;
                for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) { CXn+=Pojemniki[i].Kule.Count; }
                if (GXn!=0 && CXn==0) {//Odebranie kul pozostałych graczowi,gdy komputer przegrywa
                    Goal=PojemnikiZPunktami[0];
                    for (i=0;i<LiczbaPojemnikow/2;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn!=0) {//Odebranie kul pozostałych komputerowi,gdy gracz przegrywa
                    Goal=PojemnikiZPunktami[1];
                    for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn==0) { Koniec=true; }
            }
            //Sprawdzenie czy nie wygra jeden z graczy
            if (PojemnikiZPunktami[0].Kule.Count>LiczbaWszystkichKul/2 || PojemnikiZPunktami[1].Kule.Count>LiczbaWszystkichKul/2) { Koniec=true; }
            if (!Koniec) {//Zmienia gracza,tylko jeżeli nie pojawił się koniec gry
                Gracz=(Gracz+1)%2;
                PrzerysujGracza();Update();
                if (Stale.Komputer[Gracz]) { RuchKomputera.Enabled=true; }
            }
        }
        /// <summary>
        /// Voleur rules: the last sown pit, on either side and with any count, is always emptied
        /// into the mover's store, which also clears History every move.
        /// </summary>
        public void WykonajAnimacjeRuchu_Voleur(int n) {
            Pojemnik Start=Pojemniki[n],S=Pojemniki[n];Pojemnik Goal=null;
            int i=n,N=Start.Kule.Count;
            for (int j=0;j<N;j++) {
                i=(i+1)%(LiczbaPojemnikow);
                Goal=Pojemniki[i];if (Goal!=Start) { PrzesunKule(Start,Goal); }
            }
            History.Clear();
            int x=i;
            S=Goal;
            Goal=PojemnikiZPunktami[Gracz];
            N=Pojemniki[x].Kule.Count;
            // N was reread from the last pit, so every ball in it, old and new, goes to the store.
            for (int h=0;h<N;h++) { PrzesunKule(S,Goal); }
            bool MozeRuszyc=false;
            // If the next player has no non-empty pit, the game ends and remaining balls go to
            // their owners.
            for (int j=0;j<LiczbaPojemnikow/2;j++) {
                if (MoznaRuszyc_UneeTugaluulax(LiczbaPojemnikow/2*(1-n/(LiczbaPojemnikow/2))+j)) { MozeRuszyc=true; }
            }
            if (!MozeRuszyc) {//Jeżeli gra się zakończyła
                int GXn=0;
                for (i=0;i<LiczbaPojemnikow/2;i++) { GXn+=Pojemniki[i].Kule.Count; }
                int CXn=0;
                for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) { CXn+=Pojemniki[i].Kule.Count; }
                if (GXn!=0 && CXn==0) {//Odebranie kul pozostałych graczowi,gdy komputer przegrywa
                    Goal=PojemnikiZPunktami[0];
                    for (i=0;i<LiczbaPojemnikow/2;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn!=0) {//Odebranie kul pozostałych komputerowi,gdy gracz przegrywa
                    Goal=PojemnikiZPunktami[1];
                    for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn==0) { Koniec=true; }
            }
            //Sprawdzenie czy nie wygra jeden z graczy
            if (PojemnikiZPunktami[0].Kule.Count>LiczbaWszystkichKul/2 || PojemnikiZPunktami[1].Kule.Count>LiczbaWszystkichKul/2) { Koniec=true; }
            if (!Koniec) {//Zmienia gracza,tylko jeżeli nie pojawił się koniec gry
                Gracz=(Gracz+1)%2;
                PrzerysujGracza();Update();
                if (Stale.Komputer[Gracz]) { RuchKomputera.Enabled=true; }
            }
        }
        /// <summary>
        /// Obridjie rules: the same steps as Voleur, with the last sown pit always emptied into the
        /// mover's store.
        /// </summary>
        public void WykonajAnimacjeRuchu_Obridjie(int n) {
            Pojemnik Start=Pojemniki[n],S=Pojemniki[n];Pojemnik Goal=null;
            int i=n,N=Start.Kule.Count;
            for (int j=0;j<N;j++) {
                i=(i+1)%(LiczbaPojemnikow);
                Goal=Pojemniki[i];if (Goal!=Start) { PrzesunKule(Start,Goal); }
            }
            History.Clear();
            int x=i;
            S=Goal;
            Goal=PojemnikiZPunktami[Gracz];
            N=Pojemniki[x].Kule.Count;
            for (int h=0;h<N;h++) { PrzesunKule(S,Goal); }
            bool MozeRuszyc=false;
            // If the next player has no non-empty pit, the game ends and remaining balls go to
            // their owners.
            for (int j=0;j<LiczbaPojemnikow/2;j++) {
                if (MoznaRuszyc_UneeTugaluulax(LiczbaPojemnikow/2*(1-n/(LiczbaPojemnikow/2))+j)) { MozeRuszyc=true; }
            }
            if (!MozeRuszyc) {//Jeżeli gra się zakończyła
                int GXn=0;
                for (i=0;i<LiczbaPojemnikow/2;i++) { GXn+=Pojemniki[i].Kule.Count; }
                int CXn=0;
                for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) { CXn+=Pojemniki[i].Kule.Count; }
                if (GXn!=0 && CXn==0) {//Odebranie kul pozostałych graczowi,gdy komputer przegrywa
                    Goal=PojemnikiZPunktami[0];
                    for (i=0;i<LiczbaPojemnikow/2;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn!=0) {//Odebranie kul pozostałych komputerowi,gdy gracz przegrywa
                    Goal=PojemnikiZPunktami[1];
                    for (i=LiczbaPojemnikow/2;i<LiczbaPojemnikow;i++) {
                        if (Pojemniki[i].Kule.Count>0) {
                            S=Pojemniki[i];N=Pojemniki[i].Kule.Count;
                            for (int j=0;j<N;j++) { PrzesunKule(S,Goal); }
                        }
                    }
                    Koniec=true;
                }
                else if (GXn==0 && CXn==0) { Koniec=true; }
            }
            //Sprawdzenie czy nie wygra jeden z graczy
            if (PojemnikiZPunktami[0].Kule.Count>LiczbaWszystkichKul/2 || PojemnikiZPunktami[1].Kule.Count>LiczbaWszystkichKul/2) { Koniec=true; }
            if (!Koniec) {//Zmienia gracza,tylko jeżeli nie pojawił się koniec gry
                Gracz=(Gracz+1)%2;
                PrzerysujGracza();Update();
                if (Stale.Komputer[Gracz]) { RuchKomputera.Enabled=true; }
            }
        }
        public void WykonajAnimacjeRuchu(int n) {
            // Records the position before the move so a later JuzBylo can match it.
            History.Add(new Pozycja(new StanGry(this).Position));
            if (Stale.TypGry()==1) { WykonajAnimacjeRuchu_Warri(n); }
            else if (Stale.TypGry()==2) { WykonajAnimacjeRuchu_Mancala(n); }
            else if (Stale.TypGry()==3) { WykonajAnimacjeRuchu_UneeTugaluulax(n); }
            else if (Stale.TypGry()==4) { WykonajAnimacjeRuchu_Voleur(n); }
            else if (Stale.TypGry()==5) { WykonajAnimacjeRuchu_Obridjie(n); }
            // Once a rules method set Koniec, a Wynik_Gry control is added on top to show the
            // result.
            if (Koniec) { //Pojawienie się okienka z wynikiem
                Wynik_Gry W=new Wynik_Gry(); Controls.Add(W); W.Przerysuj();
            }
        }
    }
}
