/*
 * Drives the main card window, FormKartyPojazdowClass, through its buttons, menu items and
 * properties on a seeded database. Covers first-start configuration, saving new and edited cards,
 * validation messages, navigation with the unsaved-change question, deletion, export history,
 * comma filtering and the help windows. Otworz shows the window before use, Wypelnij fills every
 * required field with valid values, and Status reads the status bar. Dialog answers go in order to
 * Pomocnik.Odpowiedz, and its returned list of captions and messages is compared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using KartyPojazdowDealer;
using Xunit;

namespace KartyPojazdowDealer.Tests
{
	public class FormKartyPojazdowTests
	{
		private static FormKartyPojazdowClass Otworz()
		{
			FormKartyPojazdowClass f = new FormKartyPojazdowClass();
			f.Show();
			return f;
		}

		private static void Wypelnij(FormKartyPojazdowClass f, string marka)
		{
			// nową markę i rodzaj wpisuje się w pole listy
			Pomocnik.Pole<ComboBox>(f, "cbxMarkaTypModel").Text = marka;
			Pomocnik.Pole<ComboBox>(f, "cbxRodzajPrzeznaczenie").Text = "ciężarowy";
			// Each property writes its text box; the values stay within the field lengths so that
			// a save passes validation.
			f.NrVIN = "VF1234";
			f.NrSilnika = "K9K";
			f.PojemnoscMoc = "1461/50";
			f.DopMasaPrzyczepy = "1000";
			f.LiczbaMiejsc = "5";
			f.SwiadHomologacji = "e2*2001";
			f.RokProdukcji = "2021";
			f.DopMasa = "1800";
			f.DopLadownosc = "450";
			f.Nacisk = "900";
			f.LiczbaOsi = "2";
		}

		private static string Status(FormKartyPojazdowClass f)
		{
			// Trimmed so that padding around the status text does not affect comparisons.
			return Pomocnik.Pole<StatusBar>(f, "statusBar").Text.Trim();
		}

		[Fact]
		public void PierwszyStartPytaODaneDealeraAzBedaZapisane()
		{
			Pomocnik.NowyKatalog();
			FormKartyPojazdowClass f = null;

			// The constructor itself opens the configuration dialog. The first one is cancelled,
			// so it opens again; the second is filled and confirmed before the card window is
			// built.
			List<string> okna = Pomocnik.Odpowiedz(() => f = new FormKartyPojazdowClass(),
				DialogResult.Cancel,
				(Action<Form>)(k => { FormKonfiguracjaTests.Wypelnij(k, "NOWY"); FormKonfiguracjaTests.KliknijOK(k); }));

			Assert.Equal(new[] { "Konfiguracja", "Konfiguracja" }, okna);
			Assert.Equal("0.6.5", DatabaseConnect.GetDatabaseConnect().GetDatabaseVersion());
			Assert.Equal("Karty pojazdów", f.Text);
			// With an empty database the window starts on a new card showing the dealer name just
			// entered.
			Assert.True(Pomocnik.Pole<bool>(f, "newRecord"));
			Assert.Equal("Nowy Dealer", f.WystawiajacyKarte);
			Assert.Equal("", f.NrVIN);
		}

		[Fact]
		public void NowaKartaZapisanaJestWBazieIWListach()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			FormKartyPojazdowClass f = Otworz();

			Pomocnik.Klik(f, "butNewRecord");
			Wypelnij(f, "Żuk A-06");
			// No answers are given and the list must stay empty, because a valid save raises no
			// dialog.
			List<string> okna = Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "butSaveRecord"));

			Assert.Empty(okna);
			// do_eksportu is stored as True on a new card, and the typed brand and kind join the
			// combo box sources.
			Assert.Equal(1, dc.RecordCount("SELECT * FROM tabPojazd WHERE marka_typ_model = 'Żuk A-06' " +
				"AND rodzaj_przeznaczenie = 'ciężarowy' AND nr_vin = 'VF1234' AND liczba_osi = '2' AND do_eksportu = 'True'"));
			Assert.Contains("Żuk A-06", ((ArrayList)Pomocnik.Pole<ComboBox>(f, "cbxMarkaTypModel").DataSource).ToArray());
			Assert.Contains("ciężarowy", ((ArrayList)Pomocnik.Pole<ComboBox>(f, "cbxRodzajPrzeznaczenie").DataSource).ToArray());
			Assert.Equal("Żuk A-06", f.MarkaTypModel);
			Assert.Equal("Aktualny rekord: 1      Wszystkich rekordów: 1", Status(f));
		}

		/// <summary>
		/// The second case has 22 characters, one over the 21-character limit named in its message.
		/// </summary>
		[Theory]
		[InlineData("NrVIN", "", "Musisz podać numer VIN.")]
		[InlineData("NrSilnika", "1234567890123456789012", "Pole jest za długie, maksymalnie może mieć 21 znaków.")]
		public void BlednePoleMaKomunikatINicNieZapisuje(string pole, string wartosc, string komunikat)
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			FormKartyPojazdowClass f = Otworz();
			Wypelnij(f, "Fiat 126p");
			// Sets the property named by the case through reflection, overriding the value
			// Wypelnij gave.
			typeof(FormKartyPojazdowClass).GetProperty(pole).SetValue(f, wartosc, null);

			List<string> okna = Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "butSaveRecord"), DialogResult.OK);

			Assert.Equal(new[] { komunikat }, okna);
			// Validation stops the save, so tabPojazd stays empty.
			Assert.Equal(0, dc.RecordCount("tabPojazd"));
		}

		[Fact]
		public void ZmienionaKartaJestZapisanaPonownie()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			Pomocnik.DodajPojazd(dc, "Opel", true);
			FormKartyPojazdowClass f = Otworz();

			f.NrVIN = "ZMIENIONY";
			f.DoEksportu = false;
			// The first card is shown at start, so the edit updates id_pojazd 1 instead of adding
			// a row.
			Pomocnik.Klik(f, "butSaveRecord");

			Assert.Equal(2, dc.RecordCount("tabPojazd"));
			Assert.Equal(1, dc.RecordCount("SELECT * FROM tabPojazd WHERE id_pojazd = 1 AND marka_typ_model = 'Fiat' " +
				"AND nr_vin = 'ZMIENIONY' AND do_eksportu = 'False'"));
		}

		[Fact]
		public void PrzyciskiPrzechodzaMiedzyKartamiIPytajaOZmiane()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			Pomocnik.DodajPojazd(dc, "Opel", true);
			Pomocnik.DodajPojazd(dc, "Skoda", true);
			FormKartyPojazdowClass f = Otworz();
			Assert.Equal("Fiat", f.MarkaTypModel);

			Pomocnik.Klik(f, "butNexRecord");
			Assert.Equal("Opel", f.MarkaTypModel);
			Assert.Equal("Aktualny rekord: 2      Wszystkich rekordów: 3", Status(f));
			Pomocnik.Klik(f, "butLastRecord");
			Assert.Equal("Skoda", f.MarkaTypModel);
			Pomocnik.Klik(f, "butPreviousRecord");
			Assert.Equal("Opel", f.MarkaTypModel);
			// z nowej karty o pustych listach na pierwszą, której wartości są pierwsze na listach
			Pomocnik.Klik(f, "butNewRecord");
			// A new card is numbered one past the last record, here 4 of 3.
			Assert.Equal("Aktualny rekord: 4      Wszystkich rekordów: 3", Status(f));
			Pomocnik.Klik(f, "butFirstRecord");
			Assert.Equal("Fiat", f.MarkaTypModel);
			Assert.Equal("osobowy", f.RodzajPrzeznaczenie);

			// zmieniona karta: Anuluj zostaje na niej, Nie porzuca zmianę, Tak ją zapisuje
			f.NrVIN = "INNY";
			List<string> okna = Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "butNexRecord"), DialogResult.Cancel);
			Assert.Equal(new[] { "Rekord został zmodyfikowany, chcesz go zapisać?" }, okna);
			Assert.Equal("Fiat", f.MarkaTypModel);
			Assert.Equal("INNY", f.NrVIN);

			Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "butNexRecord"), DialogResult.No);
			Assert.Equal("Opel", f.MarkaTypModel);
			Assert.Equal(0, dc.RecordCount("SELECT * FROM tabPojazd WHERE nr_vin = 'INNY'"));

			f.NrVIN = "INNY";
			Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "butNexRecord"), DialogResult.Yes);
			Assert.Equal("Skoda", f.MarkaTypModel);
			// Yes saved the change to the Opel card, id_pojazd 2, before the window moved on to
			// Skoda.
			Assert.Equal(1, dc.RecordCount("SELECT * FROM tabPojazd WHERE id_pojazd = 2 AND nr_vin = 'INNY'"));
		}

		[Fact]
		public void UsuniecieKartyUsuwaJejEksportyIPokazujePoprzednia()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			Pomocnik.DodajPojazd(dc, "Opel", true);
			Pomocnik.DodajPojazd(dc, "Skoda", true);
			// A tabEksport row for the Opel, id_pojazd 2, which deleting the card must remove as
			// well.
			dc.Execute("INSERT INTO tabEksport (id_pojazd, id_plik_eksportu, stan_eksportu, data_eksportu) VALUES (2, 1, 1, '2026-12-01')");
			FormKartyPojazdowClass f = Otworz();
			// Moves to the Opel, the second card, before deleting.
			Pomocnik.Klik(f, "butNexRecord");

			List<string> okna = Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "menuItemUsunRekord"), DialogResult.Yes);

			Assert.Equal(new[] { "Na pewno chcesz usunąć rekord?" }, okna);
			Assert.Equal(0, dc.RecordCount("SELECT * FROM tabPojazd WHERE id_pojazd = 2"));
			Assert.Equal(0, dc.RecordCount("tabEksport"));
			// After the deletion the previous card, Fiat, is shown as 1 of 2.
			Assert.Equal("Fiat", f.MarkaTypModel);
			Assert.Equal("Aktualny rekord: 1      Wszystkich rekordów: 2", Status(f));

			// po usunięciu ostatniej karty w bazie pokazuje się nowa, pusta karta
			Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "menuItemUsunRekord"), DialogResult.Yes);
			Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "menuItemUsunRekord"), DialogResult.Yes);
			// The two further deletions removed Fiat and Skoda, whichever card the window showed
			// each time.
			Assert.Equal(0, dc.RecordCount("tabPojazd"));
			Assert.True(Pomocnik.Pole<bool>(f, "newRecord"));
			Assert.Equal("", f.NrVIN);
			// An empty table still reports record 1 for the blank new card.
			Assert.Equal("Aktualny rekord: 1      Wszystkich rekordów: 0", Status(f));
		}

		[Fact]
		public void HistoriaEksportuKartyPokazujeJejEksporty()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Directory.CreateDirectory(dc.GetConfigurationValue("katalog_eksportu"));
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			// A real export gives the Fiat one history entry before the window opens.
			string plik = new ExportData().ExportToFile();

			FormKartyPojazdowClass f = Otworz();

			DataTable historia = Pomocnik.Pole<DataSet>(f, "informacjeEksportu").Tables["dane"];
			Assert.Single(historia.Rows);
			// Data holds the export day as yyyy-MM-dd text, and Nazwa pliku holds the full path
			// that ExportToFile returned.
			Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), historia.Rows[0]["Data"]);
			Assert.Equal(plik, historia.Rows[0]["Nazwa pliku"]);
			// The grid is bound to the whole DataSet, not only to its dane table.
			Assert.Same(Pomocnik.Pole<DataSet>(f, "informacjeEksportu"), Pomocnik.Pole<DataGrid>(f, "dataGridDaneEksportu").DataSource);
		}

		[Fact]
		public void KlawiszPrzyPustejHistoriiEksportuNieKonczyProgramu()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			FormKartyPojazdowClass f = Otworz();
			DataGrid historia = Pomocnik.Pole<DataGrid>(f, "dataGridDaneEksportu");

			// kliknięcie w pustą siatkę zapisanej i nowej karty, potem Tab z klawiatury
			// (DataGrid.ProcessGridKey pod Mono przesuwa komórkę w pustej liście)
			historia.Focus();
			Pomocnik.Klawisz(f, Keys.Tab);
			Pomocnik.Klik(f, "butNewRecord");
			historia.Focus();
			Pomocnik.Klawisz(f, Keys.Tab);

			// Tab must move focus out of the grid, and the blank new card stays intact.
			Assert.False(historia.Focused);
			Assert.Equal("", f.MarkaTypModel);
		}

		[Fact]
		public void PoleKartyNiePrzyjmujePrzecinka()
		{
			Pomocnik.NowaBaza();
			FormKartyPojazdowClass f = Otworz();
			TextBox vin = Pomocnik.Pole<TextBox>(f, "txtNrVIN");
			Assert.IsType<TextBoxWithoutComma>(vin);

			// znaki wpisane z klawiatury (WM_CHAR)
			foreach (char znak in "AB,C")
				Pomocnik.Wywolaj(vin, "WndProc", Message.Create(vin.Handle, 0x0102, (IntPtr)znak, IntPtr.Zero));

			Assert.Equal("ABC", vin.Text);
		}

		[Fact]
		public void OknaPomocyPokazujaSwojTekst()
		{
			Pomocnik.NowaBaza();
			FormKartyPojazdowClass f = Otworz();
			string zmiany = "", oProgramie = "";

			// The handler reads the text box filled from the embedded change log, then closes the
			// dialog.
			Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "menuItemChangeLog"),
				(Action<Form>)(d => { zmiany = d.Controls.Find("txtChangeLog", true)[0].Text; d.Close(); }));
			// Joins the texts of all top-level controls, covering both the name label and the
			// version label.
			Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "menuItemOProgramie"),
				(Action<Form>)(d => { foreach (Control c in d.Controls) oProgramie += c.Text + "\n"; d.Close(); }));

			Assert.Contains("0.6.5", zmiany);
			Assert.Contains("tabKonfiguracja", zmiany);
			Assert.Contains("Karty pojazdów", oProgramie);
			Assert.Contains("0.6.5", oProgramie);
		}

		[Fact]
		public void ZamkniecieIEksportZeZmienionaKartaPytajaIAnulujZostawiaKarte()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			FormKartyPojazdowClass f = Otworz();
			f.NrVIN = "INNY";

			List<string> okna = Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "menuItemZamknij"), DialogResult.Cancel);

			Assert.Equal(new[] { "Rekord został zmodyfikowany, chcesz go zapisać?" }, okna);
			// Cancel must stop the close, leaving the window visible and not disposed.
			Assert.True(f.Visible);
			Assert.False(f.IsDisposed);

			// Plik → Eksport… po Anuluj nie otwiera okna eksportu i zostawia zmianę na karcie
			okna = Pomocnik.Odpowiedz(() => Pomocnik.Klik(f, "menuItemEksport"), DialogResult.Cancel);
			Assert.Equal(new[] { "Rekord został zmodyfikowany, chcesz go zapisać?" }, okna);
			Assert.Equal("INNY", f.NrVIN);
		}
	}
}
