/*
 * Shared test helpers for a WinForms dealer application and a one-message SMTP server, with all
 * tests running one after another. Pomocnik resets the static DatabaseConnect singleton through
 * reflection and moves the process into a fresh temporary directory, so relative "dealer.db" paths
 * land there. It also builds old-layout databases, inserts vehicles, calls private handlers and
 * answers modal windows from a UI-thread timer. SerwerSmtp accepts one connection on a background
 * thread and records the sender, recipient and message body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using KartyPojazdowDealer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KartyPojazdowDealer.Tests
{
	/// <summary>
	/// Wspólne narzędzia testów: świeża baza, odpowiadanie na okna modalne, wołanie metod prywatnych
	/// </summary>
	public static class Pomocnik
	{
		/// <summary>
		/// Covers public and non-public, instance and static members, so private fields, private
		/// event handlers and the singleton's static fields can all be found by name.
		/// </summary>
		private const BindingFlags Wszystkie = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		/// <summary>
		/// Nowy pusty katalog roboczy bez dealer.db i nowe połączenie (singleton DatabaseConnect od zera)
		/// </summary>
		public static string NowyKatalog()
		{
			// Both static fields are cleared so the next GetDatabaseConnect call cannot hand back
			// the previous test's instance or its open client.
			FieldInfo polaczenie = typeof(DatabaseConnect).GetField("databaseConnect", Wszystkie);
			FieldInfo klient = typeof(DatabaseConnect).GetField("dbConn", Wszystkie);
			if (polaczenie.GetValue(null) != null)
				GC.SuppressFinalize(polaczenie.GetValue(null));
			if (klient.GetValue(null) != null)
				((SQLite.NET.SQLiteClient)klient.GetValue(null)).Close();
			polaczenie.SetValue(null, null);
			klient.SetValue(null, null);

			// The "N" format gives 32 hex digits without hyphens, so each call gets a separate
			// directory.
			string katalog = Path.Combine(Path.GetTempPath(), "kpd_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			// Changing the working directory makes the relative "dealer.db" used here and in
			// StaraBaza resolve inside the new directory.
			Environment.CurrentDirectory = katalog;
			return katalog;
		}

		/// <summary>
		/// Nowa baza 0.6.5 z pełnymi danymi dealera, tak jak po pierwszym uruchomieniu
		/// </summary>
		public static DatabaseConnect NowaBaza()
		{
			string katalog = NowyKatalog();
			DatabaseConnect dc = DatabaseConnect.GetDatabaseConnect();
			dc.SetConfigurationValue("nazwa", "Auto, Handel");
			dc.SetConfigurationValue("ulica_dom", "Długa 5");
			dc.SetConfigurationValue("kod_miasto", "00-950 Łódź");
			dc.SetConfigurationValue("przedrostek", "AKOW");
			// Only the path is stored; the "eksport" directory is not created here.
			dc.SetConfigurationValue("katalog_eksportu", Path.Combine(katalog, "eksport"));
			dc.SetConfigurationValue("adres_email", "dealer@localhost");
			return dc;
		}

		/// <summary>
		/// Schemat bazy w wersji 0.1 (polecenia kroku 0.0 → 0.1) z jednym wypełnionym dealerem
		/// </summary>
		public static readonly string[] Uklad01 = {
			"CREATE TABLE tabDealer (id_dealer INTEGER PRIMARY KEY, nazwa VARCHAR(37), ulica_dom VARCHAR(31), kod_miasto VARCHAR(35), przedrostek VARCHAR(5), katalog_eksportu VARCHAR(255))",
			"CREATE TABLE tabPojazd (id_pojazd INTEGER PRIMARY KEY, marka_typ_model VARCHAR(34), rodzaj_przeznaczenie VARCHAR(34), nr_vin VARCHAR(34), nr_silnika VARCHAR(21), pojemnosc_moc VARCHAR(17), dop_masa_przyczepy VARCHAR(18), liczba_miejsc VARCHAR(15), swiad_homologacji VARCHAR(24), rok_produkcji VARCHAR(16), dop_masa VARCHAR(16), dop_ladownosc VARCHAR(16), nacisk VARCHAR(16), liczba_osi VARCHAR(16), do_eksportu integer)",
			"CREATE TABLE tabEksport (id_eksport INTEGER PRIMARY KEY, id_pojazd INTEGER, id_plik_eksportu INTEGER, stan_eksportu INTEGER, data_eksportu DATE)",
			"CREATE TABLE tabPlikEksportu (id_plik_eksportu INTEGER PRIMARY KEY, nazwa_pliku VARCHAR(255), data DATE)",
			"CREATE VIEW viewGetDealerInfo AS SELECT id_dealer, nazwa, ulica_dom, kod_miasto, przedrostek, katalog_eksportu FROM tabDealer ORDER BY id_dealer DESC LIMIT 1",
			"CREATE VIEW viewEksportDanych AS SELECT tabPojazd.* FROM tabPojazd WHERE do_eksportu = 'True'",
			"CREATE VIEW viewMarkaTypModel AS SELECT DISTINCT marka_typ_model FROM tabPojazd ORDER BY marka_typ_model",
			"CREATE VIEW viewRodzajPrzeznaczenie AS SELECT DISTINCT rodzaj_przeznaczenie FROM tabPojazd ORDER BY rodzaj_przeznaczenie",
			"INSERT INTO tabDealer (nazwa, ulica_dom, kod_miasto, przedrostek, katalog_eksportu) VALUES ('Stary Dealer', 'Krótka 1', '00-001 Warszawa', 'STD', '/tmp/eks')"
		};

		/// <summary>
		/// Zapisuje w katalogu roboczym dealer.db w starym układzie, z podanych poleceń
		/// </summary>
		public static void StaraBaza(params string[][] polecenia)
		{
			// The relative path means NowyKatalog must run first. Groups and the statements within
			// them run in the order given, so tables must come before views and inserts that use
			// them.
			SQLite.NET.SQLiteClient klient = new SQLite.NET.SQLiteClient("dealer.db");
			foreach (string[] grupa in polecenia)
				foreach (string sql in grupa)
					klient.Execute(sql);
			klient.Close();
		}

		/// <summary>
		/// The VIN is built from the make's length, so "Fiat" gives 'VIN4', and two makes of equal
		/// length share a VIN.
		/// </summary>
		public static void DodajPojazd(DatabaseConnect dc, string marka, bool doEksportu)
		{
			dc.Execute("INSERT INTO tabPojazd (marka_typ_model, rodzaj_przeznaczenie, nr_vin, nr_silnika, pojemnosc_moc, " +
				"dop_masa_przyczepy, liczba_miejsc, swiad_homologacji, rok_produkcji, dop_masa, dop_ladownosc, nacisk, liczba_osi, do_eksportu) " +
				"VALUES (" + DatabaseConnect.Quote(marka) + ", 'osobowy', 'VIN" + marka.Length + "', 'S1', '1600, 74kW', '750', '5', 'H1', '2020', '1500', '500', '8', '2', " +
				DatabaseConnect.Quote(doEksportu) + ")");
		}

		/// <summary>
		/// Looks the method up on the object's runtime type, so an instance is required. An
		/// overloaded name makes GetMethod throw, and a missing name leads to a
		/// NullReferenceException.
		/// </summary>
		public static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
		{
			return obiekt.GetType().GetMethod(metoda, Wszystkie).Invoke(obiekt, argumenty);
		}

		public static T Pole<T>(object obiekt, string nazwa)
		{
			return (T)obiekt.GetType().GetField(nazwa, Wszystkie).GetValue(obiekt);
		}

		/// <summary>
		/// Calls the handler named like "przycisk_Click" directly, with a null sender, so it only
		/// works for handlers that follow that naming.
		/// </summary>
		public static void Klik(object forma, string przycisk)
		{
			Wywolaj(forma, przycisk + "_Click", null, EventArgs.Empty);
		}

		/// <summary>
		/// Naciśnięcie klawisza tak, jak podaje je pętla komunikatów: WM_KEYDOWN do kontrolki z fokusem
		/// </summary>
		public static void Klawisz(Form forma, Keys klawisz)
		{
			// A form with no focused child receives the key itself.
			Control kontrolka = forma.ActiveControl ?? forma;
			Message komunikat = Message.Create(kontrolka.Handle, 0x0100, (IntPtr)klawisz, IntPtr.Zero);
			// 0x0100 is WM_KEYDOWN. PreProcessMessage handles command and dialog keys before any
			// KeyDown event would be raised.
			kontrolka.PreProcessMessage(ref komunikat);
		}

		/// <summary>
		/// Wykonuje akcję i odpowiada kolejno na każde nowe okno modalne: DialogResult zamyka je z tą
		/// odpowiedzią, Action&lt;Form&gt; działa na nim. Zwraca teksty tych okien; na okno ponad
		/// listę odpowiedzi odpowiada Cancel.
		/// </summary>
		public static List<string> Odpowiedz(Action akcja, params object[] odpowiedzi)
		{
			List<string> teksty = new List<string>();
			List<Form> obsluzone = new List<Form>();
			// Forms already open are marked handled, so only windows opened by the action are
			// answered.
			foreach (Form f in Application.OpenForms)
				obsluzone.Add(f);
			int nr = 0;
			// A WinForms timer ticks on the UI thread whenever messages are pumped, including
			// inside the modal loop that the action starts, which is how the action can block and
			// still be answered.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// Iterates over a copy because closing forms changes OpenForms.
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (!f.Modal || !f.Visible || obsluzone.Contains(f))
						continue;
					obsluzone.Add(f);
					// Windows with a msgbox_text field report that text; any other window reports
					// its title.
					FieldInfo tekst = f.GetType().GetField("msgbox_text", Wszystkie);
					teksty.Add(tekst != null ? (string)tekst.GetValue(f) : f.Text);
					// With two answers given, the first two new modal windows use them and a third
					// gets Cancel.
					object odpowiedz = nr < odpowiedzi.Length ? odpowiedzi[nr++] : DialogResult.Cancel;
					// poza zdarzeniem timera, aby kolejne okno modalne też dostało odpowiedź
					f.BeginInvoke((MethodInvoker)delegate
					{
						if (odpowiedz is DialogResult)
							f.DialogResult = (DialogResult)odpowiedz;
						else
							((Action<Form>)odpowiedz)(f);
					});
					// Handles at most one window per tick; the next window waits for a later tick.
					return;
				}
			};
			timer.Start();
			try
			{
				akcja();
			}
			finally
			{
				// Stopped in finally so a throwing action does not leave the timer answering
				// windows in later tests.
				timer.Stop();
				timer.Dispose();
			}
			return teksty;
		}
	}

	/// <summary>
	/// Mały serwer SMTP testów na 127.0.0.x:25: przyjmuje jedną wiadomość i zapamiętuje rozmowę
	/// </summary>
	public class SerwerSmtp : IDisposable
	{
		private TcpListener listener;
		private Thread watek;
		/// <summary>
		/// Stay empty until the matching command arrives; they are written on the server thread.
		/// </summary>
		public string Nadawca = "", Odbiorca = "", Dane = "";

		public SerwerSmtp(string adres)
		{
			listener = new TcpListener(IPAddress.Parse(adres), 25);
			listener.Start();
			// A background thread does not keep the test process alive if Dispose is never called.
			watek = new Thread(Obsluz);
			watek.IsBackground = true;
			watek.Start();
		}

		private void Obsluz()
		{
			try
			{
				Rozmowa();
			}
			catch (Exception)
			{
				// serwer zatrzymany, zanim ktoś się połączył
			}
		}

		/// <summary>
		/// Accepts exactly one client, then the thread ends.
		/// </summary>
		private void Rozmowa()
		{
			using (TcpClient klient = listener.AcceptTcpClient())
			using (StreamReader czytnik = new StreamReader(klient.GetStream(), Encoding.ASCII))
			using (StreamWriter pisarz = new StreamWriter(klient.GetStream(), Encoding.ASCII))
			{
				pisarz.NewLine = "\r\n";
				pisarz.AutoFlush = true;
				pisarz.WriteLine("220 localhost");
				string linia;
				while ((linia = czytnik.ReadLine()) != null)
				{
					// Uppercase is used only for matching. The addresses are cut from the original
					// line, and 10 and 8 are the lengths of "MAIL FROM:" and "RCPT TO:".
					string komenda = linia.ToUpperInvariant();
					if (komenda.StartsWith("MAIL FROM:"))
						Nadawca = linia.Substring(10).Trim();
					else if (komenda.StartsWith("RCPT TO:"))
						Odbiorca = linia.Substring(8).Trim();
					// Not an else branch. After the body ends at "." the loop falls through to
					// "250 OK", the reply expected once data is accepted.
					if (komenda == "DATA")
					{
						pisarz.WriteLine("354 dalej");
						StringBuilder dane = new StringBuilder();
						// Body lines are stored as read, joined with "\n", without the terminating
						// dot.
						while ((linia = czytnik.ReadLine()) != null && linia != ".")
							dane.Append(linia).Append("\n");
						Dane = dane.ToString();
					}
					// QUIT gets 221 and leaves the loop before any 250 is sent.
					if (komenda == "QUIT")
					{
						pisarz.WriteLine("221 koniec");
						break;
					}
					// Every other command, HELO or EHLO included, is accepted with 250.
					pisarz.WriteLine("250 OK");
				}
			}
		}

		public void Dispose()
		{
			listener.Stop();
			// Stopping the listener makes a pending accept throw, which Obsluz swallows. The join
			// waits at most five seconds.
			watek.Join(5000);
		}
	}
}
