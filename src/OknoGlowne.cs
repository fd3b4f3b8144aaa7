/*
 * Runs the main window: it first shows a logo screen, then a timer swaps it for a greeting screen
 * and then for the main menu. Settings live in a fixed-length byte file; OnLoad reads it into the
 * shared Stale and Grafika state, or sets defaults when the file is absent, and OnClosing writes
 * the same layout back. Demo mode uses a separate file with one extra byte for the remaining
 * launch count. The form paints nothing itself, since each screen is sized to cover it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Mancala
{
	/// <summary>
	/// Klasa główna programu.
	/// </summary>
	public partial class  OknoGlowne : Form
	{

		/// <summary>
		/// Ekran logo.
		/// </summary>
		public Screen_Logo S_Logo;
		/// <summary>
		/// Ekran powitania.
		/// </summary>
		public Screen_Greeting S_Greeting;
		/// <summary>
		/// Menu główne.
		/// </summary>
		public Screen_MainMenu S_MainMenu;
		/// <summary>
		/// Dostosujta grę.
		/// </summary>
		public Screen_Customize S_CustomizeGame;
		/// <summary>
		/// Plansza do gry.
		/// </summary>
		public Screen_Game S_Game;
		/// <summary>
		/// Zasady.
		/// </summary>
		public Screen_Rules S_Rules;
		/// <summary>
		/// Opóźnienie wyłaczenia ekranu powitania.
		/// </summary>
		public Timer OpoznienieWylaczeniaPowitania = new Timer();
		/// <summary>
		/// Etap wyłaczania ekranu powitania.
		/// </summary>
		public int EtapWylaczeniaPowitania;


		//*** Konstruktor ***

		/// <summary>
		/// Konstruktor klasy głównej programu.
		/// </summary>
		public OknoGlowne() {
			InitializeComponent();

			S_Logo = new Screen_Logo();

			// The logo covers the whole form, using the form's size at the moment the constructor
			// runs.
			S_Logo.Bounds = new Rectangle(0, 0,
				this.Width, this.Height);

			this.Controls.Add(S_Logo);
			S_Logo.BringToFront();

			// Each tick advances one stage, so the logo shows for 3000 ms and the greeting for
			// another 3000 ms.
			OpoznienieWylaczeniaPowitania.Interval = 3000;
			OpoznienieWylaczeniaPowitania.Tick +=
				new EventHandler(OpoznienieWylaczeniaPowitania_Tick);
			OpoznienieWylaczeniaPowitania.Enabled = true;
		}


		/// <summary>
		/// Zachodzi przy załadowaniu okna głównego programu.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			FileInfo F;
			FileStream fs;
			byte[] b;

			// Wczytanie ustawień
			if(!Stale.Demo) {
				F = new FileInfo(Stale.katalogAplikacji + "/Settings");
				// Layout: byte 0 rules, bytes 1-4 ball colour, bytes 5-8 and 9-12 the two
				// background colours, bytes 13-16 computer flag and strength for each player.
				b = new byte[17];
			} else {
				F = new FileInfo(Stale.katalogAplikacji + "/Settings_Demo");
				// The demo file adds byte 17, the count of remaining launches.
				b = new byte[18];
			}
			if(F.Exists) {
				fs = F.OpenRead();
				// A file shorter than the array leaves its trailing bytes at zero.
				fs.Read(b, 0, b.Length);
				fs.Close();

				Stale.SelectedRules = b[0];

				// Hue is two bytes, high byte first, and saturation and value are percentages; for
				// example bytes 1, 44, 80, 100 give hue 300, S 0.80 and V 1.00.
				Grafika.KolorKuli_H = 256 * b[1] + b[2];
				Grafika.KolorKuli_S = b[3] / 100.0;
				Grafika.KolorKuli_V = b[4] / 100.0;
				Grafika.KolorKuli = Grafika.ColorFromHSV(
					Grafika.KolorKuli_H, Grafika.KolorKuli_S, Grafika.KolorKuli_V);
				// Each colour is converted from HSV before its drawing routine is called.
				Grafika.TworzKule();

				Grafika.KolorPodloza1_H = 256 * b[5] + b[6];
				Grafika.KolorPodloza1_S = b[7] / 100.0;
				Grafika.KolorPodloza1_V = b[8] / 100.0;
				Grafika.KolorPodloza1 = Grafika.ColorFromHSV(
					Grafika.KolorPodloza1_H, Grafika.KolorPodloza1_S, Grafika.KolorPodloza1_V);
				Grafika.TworzPodloze(0);

				Grafika.KolorPodloza2_H = 256 * b[9] + b[10];
				Grafika.KolorPodloza2_S = b[11] / 100.0;
				Grafika.KolorPodloza2_V = b[12] / 100.0;
				Grafika.KolorPodloza2 = Grafika.ColorFromHSV(
					Grafika.KolorPodloza2_H, Grafika.KolorPodloza2_S, Grafika.KolorPodloza2_V);
				Grafika.TworzPodloze(1);

				// Only a stored 1 marks a player as computer-controlled; any other value means
				// human.
				Stale.Komputer[0] = b[13] == 1;
				Stale.Sila[0] = b[14];
				Stale.Komputer[1] = b[15] == 1;
				Stale.Sila[1] = b[16];

				if(Stale.Demo) {
					Stale.PozostaloUruchomien = b[17];
				}
			} else {
				// Defaults when no settings file exists: blue tones, 10 remaining launches, player
				// 0 computer and player 1 human, both at strength 1.
				Stale.SelectedRules = 0;

				Grafika.KolorKuli_H = 240.0;
				Grafika.KolorKuli_S = 0.80;
				Grafika.KolorKuli_V = 1.00;
				Grafika.KolorKuli = Grafika.ColorFromHSV(
					Grafika.KolorKuli_H, Grafika.KolorKuli_S, Grafika.KolorKuli_V);
				Grafika.TworzKule();

				Grafika.KolorPodloza1_H = 240.0;
				Grafika.KolorPodloza1_S = 0.5;
				Grafika.KolorPodloza1_V = 0.6;
				Grafika.KolorPodloza1 = Grafika.ColorFromHSV(
					Grafika.KolorPodloza1_H, Grafika.KolorPodloza1_S, Grafika.KolorPodloza1_V);
				Grafika.TworzPodloze(0);

				Grafika.KolorPodloza2_H = 240.0;
				Grafika.KolorPodloza2_S = 0.5;
				Grafika.KolorPodloza2_V = 0.8;
				Grafika.KolorPodloza2 = Grafika.ColorFromHSV(
					Grafika.KolorPodloza2_H, Grafika.KolorPodloza2_S, Grafika.KolorPodloza2_V);
				Grafika.TworzPodloze(1);

				Stale.PozostaloUruchomien = 10;

				Stale.Komputer[0] = true;
				Stale.Komputer[1] = false;
				Stale.Sila[0] = 1;
				Stale.Sila[1] = 1;
			}

		}


		/// <summary>
		/// Zachodzi przy zamknięciu okna głównego programu.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);

			FileInfo F;
			FileStream fs;
			byte[] b;

			// Zapisanie ustawień
			if(!Stale.Demo) {
				F = new FileInfo(Stale.katalogAplikacji + "/Settings");
				fs = F.Create();
				b = new byte[17];
			} else {
				F = new FileInfo(Stale.katalogAplikacji + "/Settings_Demo");
				fs = F.Create();
				b = new byte[18];
			}

			// Writes the same byte layout OnLoad reads, so index changes must be made in both
			// methods.
			b[0] = (byte)(Stale.SelectedRules % 256);

			// Hue is truncated to an integer and split into two bytes; 300.7 becomes 300, stored
			// as 1 and 44.
			b[1] = (byte)((int)(Grafika.KolorKuli_H) / 256 % 256);
			b[2] = (byte)((int)(Grafika.KolorKuli_H) % 256);
			// Saturation and value are stored as whole percentages, so 0.80 is written as 80.
			b[3] = (byte)(Grafika.KolorKuli_S * 100.0);
			b[4] = (byte)(Grafika.KolorKuli_V * 100.0);

			b[5] = (byte)((int)(Grafika.KolorPodloza1_H) / 256 % 256);
			b[6] = (byte)((int)(Grafika.KolorPodloza1_H) % 256);
			b[7] = (byte)(Grafika.KolorPodloza1_S * 100.0);
			b[8] = (byte)(Grafika.KolorPodloza1_V * 100.0);

			b[9] = (byte)((int)(Grafika.KolorPodloza2_H) / 256 % 256);
			b[10] = (byte)((int)(Grafika.KolorPodloza2_H) % 256);
			b[11] = (byte)(Grafika.KolorPodloza2_S * 100.0);
			b[12] = (byte)(Grafika.KolorPodloza2_V * 100.0);

			if(Stale.Komputer[0])
				b[13] = 1;
			else
				b[13] = 0;
			b[14] = (byte)Stale.Sila[0];
			if(Stale.Komputer[1])
				b[15] = 1;
			else
				b[15] = 0;
			b[16] = (byte)Stale.Sila[1];

			if(Stale.Demo) {
				b[17] = (byte)Stale.PozostaloUruchomien;
			}

			fs.Write(b, 0, b.Length);
			fs.Close();
		}


		/// <summary>
		/// Background drawing is skipped because the active screen fills the form.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
			// Nie rysuj tła okna głównego.
		}


		protected override void OnPaint(PaintEventArgs e) {
			// Nie wykonuj żadnych czynności w przypadku odrysowywania okna głównego.
		}


		/// <summary>
		/// The first tick replaces the logo with the greeting, and any later tick replaces the
		/// greeting with the main menu.
		/// </summary>
		private void OpoznienieWylaczeniaPowitania_Tick(object sender, EventArgs e) {
			EtapWylaczeniaPowitania++;
			if(EtapWylaczeniaPowitania == 1) {
				// The logo is removed from the form before it is disposed.
				this.Controls.Remove(S_Logo);
				S_Logo.Dispose();

				S_Greeting = new Screen_Greeting();

				S_Greeting.Bounds = new Rectangle(0, 0,
					this.Width, this.Height);

				this.Controls.Add(S_Greeting);
				S_Greeting.BringToFront();
			}
			else {
				// Stopping the timer keeps the greeting teardown from running a second time.
				OpoznienieWylaczeniaPowitania.Enabled = false;
				this.Controls.Remove(S_Greeting);
				S_Greeting.Dispose();

				// The main menu receives the form's current size through its constructor.
				S_MainMenu = new Screen_MainMenu(this.Width, this.Height);
				this.Controls.Add(S_MainMenu);
			}
		}

	}
}
