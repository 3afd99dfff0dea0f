/*
 * Exercises ExportData and FormEksportData on a seeded database. Covers the code page 1250 export
 * file of vehicles marked for export, its rows in tabPlikEksportu and tabEksport, the error codes,
 * and mailing the file to a SerwerSmtp. Dialog answers go in order to Pomocnik.Odpowiedz, and its
 * returned list of captions and messages is compared. Katalog and NazwaPliku rebuild the export
 * directory and the expected file name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using KartyPojazdowDealer;
using SQLite.NET;
using Xunit;

namespace KartyPojazdowDealer.Tests
{
	public class ExportDataTests
	{
		/// <summary>
		/// Reads katalog_eksportu from the configuration and creates that directory, so the export
		/// finds it and asks no question.
		/// </summary>
		private static string Katalog(DatabaseConnect dc)
		{
			string katalog = dc.GetConfigurationValue("katalog_eksportu");
			Directory.CreateDirectory(katalog);
			return katalog;
		}

		/// <summary>
		/// Expected name: directory, a backslash, the AKOW prefix seeded by Pomocnik.NowaBaza, the
		/// current day as yyMMdd, then .kpi; it only matches when export and assertion run on the
		/// same day.
		/// </summary>
		private static string NazwaPliku(string katalog)
		{
			return katalog + "\\AKOW" + DateTime.Now.ToString("yyMMdd") + ".kpi";
		}

		[Fact]
		public void EksportZapisujePlikOznaczonychPojazdowIZdejmujeOznaczenie()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			string katalog = Katalog(dc);
			Pomocnik.DodajPojazd(dc, "Żuk", true);
			Pomocnik.DodajPojazd(dc, "Opel", false);
			Pomocnik.DodajPojazd(dc, "Fiat", true);

			// Only Żuk and Fiat are marked, so two lines are expected, in insertion order.
			string plik = new ExportData().ExportToFile();

			Assert.Equal(NazwaPliku(katalog), plik);
			byte[] bajty = File.ReadAllBytes(plik);
			// Each line holds the dealer name, street, and postcode with town, then the vehicle
			// fields and six empty trailing fields. The final empty item shows that the file ends
			// with a newline.
			Assert.Equal(new[] {
				"Auto\u201a Handel,Długa 5,00-950 Łódź,Żuk,osobowy,VIN3,S1,1600\u201a 74kW,750,5,H1,2020,1500,500,8,2,,,,,,",
				"Auto\u201a Handel,Długa 5,00-950 Łódź,Fiat,osobowy,VIN4,S1,1600\u201a 74kW,750,5,H1,2020,1500,500,8,2,,,,,,",
				"" }, Encoding.GetEncoding(1250).GetString(bajty).Split('\n'));
			// "Auto" i przecinek zastępczy 0x82, dalej "Ż" jako bajt 0xAF strony kodowej 1250
			Assert.Equal(new byte[] { 0x41, 0x75, 0x74, 0x6F, 0x82 }, new List<byte>(bajty).GetRange(0, 5).ToArray());
			Assert.Contains((byte)0xAF, bajty);
			SQLiteResultSet pliki = dc.Execute("SELECT * FROM tabPlikEksportu");
			// One file record, one tabEksport row per exported vehicle, and cleared export flags,
			// so viewEksportDanych ends up empty.
			Assert.Single(pliki.Rows);
			Assert.Equal(plik, pliki.GetRowHash(0)["nazwa_pliku"]);
			Assert.Equal(2, dc.RecordCount("SELECT * FROM tabEksport WHERE id_plik_eksportu = " + pliki.GetRowHash(0)["id_plik_eksportu"]));
			Assert.Equal(0, dc.RecordCount("viewEksportDanych"));
		}

		[Fact]
		public void BrakKataloguDrugiEksportIBrakPojazdowKonczaSieBledem()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			ExportDataException blad = null;

			// brak katalogu: program pyta, czy go utworzyć; odpowiedź Nie kończy eksport
			List<string> okna = Pomocnik.Odpowiedz(() => blad = Assert.Throws<ExportDataException>(() => new ExportData().ExportToFile()),
				DialogResult.No);
			// The list holds only the question, so answering No shows no further message before
			// ExportToFile throws.
			Assert.Equal(new[] { "Brak katalogu dla danych eksportu, utworzyć?" }, okna);
			Assert.Equal(ExportData.ResultCode.ERROR_NO_DIRECTORY, blad.ErrorCode);

			// odpowiedź Tak tworzy katalog i eksport się udaje
			Pomocnik.Odpowiedz(() => new ExportData().ExportToFile(), DialogResult.Yes);
			Assert.True(Directory.Exists(dc.GetConfigurationValue("katalog_eksportu")));

			Pomocnik.DodajPojazd(dc, "Opel", true);
			// A second export on the same day meets the existing file name and fails with
			// ERROR_FILE_EXIST.
			blad = Assert.Throws<ExportDataException>(() => new ExportData().ExportToFile());
			Assert.Equal(ExportData.ResultCode.ERROR_FILE_EXIST, blad.ErrorCode);

			File.Delete(NazwaPliku(dc.GetConfigurationValue("katalog_eksportu")));
			dc.Execute("UPDATE tabPojazd SET do_eksportu = 'False'");
			blad = Assert.Throws<ExportDataException>(() => new ExportData().ExportToFile());
			Assert.Equal(ExportData.ResultCode.EMPTY_RECORD_SET, blad.ErrorCode);

			// pliku nie da się utworzyć (w jego miejscu jest katalog): błąd, nic nie jest zapisane w bazie
			dc.Execute("UPDATE tabPojazd SET do_eksportu = 'True'");
			Directory.CreateDirectory(NazwaPliku(dc.GetConfigurationValue("katalog_eksportu")));
			okna = Pomocnik.Odpowiedz(() => blad = Assert.Throws<ExportDataException>(() => new ExportData().ExportToFile()));
			Assert.Empty(okna);
			Assert.Equal(ExportData.ResultCode.ERROR_FILE_OPEN, blad.ErrorCode);
			// The single row is the file from the earlier successful export, and both vehicles
			// stay in viewEksportDanych.
			Assert.Equal(1, dc.RecordCount("tabPlikEksportu"));
			Assert.Equal(2, dc.RecordCount("viewEksportDanych"));
		}

		[Fact]
		public void SendFileWysylaPlikJakoZalacznikBase64()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			// The bytes mix code page 1250 characters, a comma and a newline; the assertions need
			// their exact Base64 form, so any text conversion would fail them.
			string plik = Path.Combine(Environment.CurrentDirectory, "AKOW.kpi");
			byte[] bajty = { 0x41, 0xAF, 0x82, 0x2C, 0x0A };
			File.WriteAllBytes(plik, bajty);

			// bez zapisanego serwera: defaultServerSMTP (localhost)
			SerwerSmtp domyslny = new SerwerSmtp("127.0.0.1");
			// Each SerwerSmtp is created with the address the mail is expected to reach; Nadawca,
			// Odbiorca and Dane are read after its block.
			using (domyslny)
				new ExportData().SendFile(plik);

			Assert.Contains("dealer@localhost", domyslny.Nadawca);
			Assert.Contains("eksport@localhost", domyslny.Odbiorca);
			Assert.Contains("Subject: Eksport danych: Auto, Handel", domyslny.Dane);
			Assert.Contains(Convert.ToBase64String(bajty), domyslny.Dane);

			// zapisany serwer_smtp ma pierwszeństwo przed defaultServerSMTP
			dc.SetConfigurationValue("serwer_smtp", "127.0.0.2");
			SerwerSmtp zapisany = new SerwerSmtp("127.0.0.2");
			using (zapisany)
				new ExportData().SendFile(plik);

			Assert.Contains(Convert.ToBase64String(bajty), zapisany.Dane);
		}

		[Fact]
		public void OknoEksportuBezOznaczonychPojazdowZaczynaOdEksportuIPodajeKomunikat()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Katalog(dc);
			Pomocnik.DodajPojazd(dc, "Fiat", false);
			FormEksportData okno = new FormEksportData();
			okno.Show();

			// pusta siatka nie bierze fokusu przy pokazaniu okna, więc Tab z klawiatury nie trafia
			// do DataGrid.ProcessGridKey
			Assert.Same(Pomocnik.Pole<Button>(okno, "butEksport"), okno.ActiveControl);
			Pomocnik.Klawisz(okno, Keys.Tab);
			List<string> okna = Pomocnik.Odpowiedz(() => Pomocnik.Klik(okno, "butEksport"), DialogResult.OK);
			okno.Close();

			Assert.Equal(new[] { "Brak rekordów do eksportu" }, okna);
		}

		[Fact]
		public void PonownieZaznaczonyPojazdJestZapisanyIEksportowany()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			Pomocnik.DodajPojazd(dc, "Opel", true);
			FormEksportData okno = new FormEksportData();
			DataGrid siatka = Pomocnik.Pole<DataGrid>(okno, "gridEksportDanych");

			// Opel wyłączony i zapisany, eksport przerwany (bez katalogu), potem Opel zaznaczony ponownie
			SerwerSmtp serwer = new SerwerSmtp("127.0.0.1");
			// The answers are used in order for the dialogs raised by the two export attempts;
			// only the last message, the success text, is checked.
			List<string> okna;
			using (serwer)
				okna = Pomocnik.Odpowiedz(() => okno.ShowDialog(),
					(Action<Form>)(f =>
					{
						PrzelaczOpla(okno, siatka);
						Pomocnik.Klik(okno, "butEksport");
						PrzelaczOpla(okno, siatka);
						Pomocnik.Klik(okno, "butEksport");
					}),
					DialogResult.Yes, DialogResult.No, DialogResult.OK, DialogResult.Yes, DialogResult.OK);

			Assert.Equal("Eksport danych przeprowadzono poprawnie.", okna[okna.Count - 1]);
			// Fiat and the re-marked Opel both got a tabEksport row and the file lists Opel, so
			// the switch back to marked was saved before the export.
			Assert.Equal(2, dc.RecordCount("SELECT * FROM tabEksport WHERE id_pojazd IN (1, 2)"));
			string tekst = Encoding.GetEncoding(1250).GetString(File.ReadAllBytes(NazwaPliku(dc.GetConfigurationValue("katalog_eksportu"))));
			Assert.Contains(",Opel,", tekst);
		}

		/// <summary>
		/// Kliknięcie w komórkę "Do eksportu" drugiego wiersza (Opel)
		/// </summary>
		private static void PrzelaczOpla(FormEksportData okno, DataGrid siatka)
		{
			// Row 1, column 1 is the Opel's export cell; the handlers are called directly with a
			// left click at 100,60, which the test relies on landing in that cell.
			siatka.CurrentCell = new DataGridCell(1, 1);
			Pomocnik.Wywolaj(okno, "gridEksportDanych_MouseDown", siatka, new MouseEventArgs(MouseButtons.Left, 1, 100, 60, 0));
			Pomocnik.Wywolaj(okno, "gridEksportDanych_Click", siatka, EventArgs.Empty);
		}

		[Fact]
		public void OknoEksportuPokazujeOznaczoneZapisujePrzelaczenieEksportujeIWysyla()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			string katalog = Katalog(dc);
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			Pomocnik.DodajPojazd(dc, "Opel", true);
			Pomocnik.DodajPojazd(dc, "Skoda", false);
			FormEksportData okno = new FormEksportData();
			DataGrid siatka = Pomocnik.Pole<DataGrid>(okno, "gridEksportDanych");
			DataTable tabela = (DataTable)siatka.DataSource;
			// The grid holds only the two marked vehicles, in insertion order.
			Assert.Equal(2, tabela.Rows.Count);
			Assert.Equal("Fiat", tabela.Rows[0]["marka_typ_model"]);
			Assert.Equal("Opel", tabela.Rows[1]["marka_typ_model"]);

			SerwerSmtp serwer = new SerwerSmtp("127.0.0.1");
			List<string> okna;
			using (serwer)
				okna = Pomocnik.Odpowiedz(() => okno.ShowDialog(),
					(Action<Form>)(f =>
					{
						PrzelaczOpla(okno, siatka);
						Pomocnik.Klik(okno, "butEksport");
					}),
					DialogResult.Yes, DialogResult.OK);

			// First comes the export window's own caption, then the save question for the unmarked
			// Opel, then the success message.
			Assert.Equal(new[] { "Eksportuj dane", "Niektóre rekordy nie zostaną eksportowane, zapisać zmiany?",
				"Eksport danych przeprowadzono poprawnie." }, okna);
			Assert.False(okno.Visible);
			Assert.Equal(0, dc.RecordCount("viewEksportDanych"));
			// The Opel, unmarked and saved, gets no tabEksport row.
			Assert.Equal(0, dc.RecordCount("SELECT * FROM tabEksport WHERE id_pojazd = 2"));
			byte[] bajty = File.ReadAllBytes(NazwaPliku(katalog));
			Assert.StartsWith("Auto\u201a Handel,Długa 5,00-950 Łódź,Fiat,", Encoding.GetEncoding(1250).GetString(bajty));
			Assert.Single(Encoding.GetEncoding(1250).GetString(bajty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
			// Line breaks are removed because Base64 text in mail data may be wrapped.
			Assert.Contains(Convert.ToBase64String(bajty), serwer.Dane.Replace("\n", ""));
		}
	}
}
