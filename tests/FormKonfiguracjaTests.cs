/*
 * Tests FormKonfiguracja, the dealer settings dialog. Covers loading saved values, saving seven
 * settings on OK, validation that switches to the tab holding the bad field, the save question on
 * close after a change, the default SMTP option, and reading settings from a 0.3-era tabDealer
 * database. Wypelnij and KliknijOK are also used by FormKartyPojazdowTests for the first-start
 * flow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KartyPojazdowDealer;
using Xunit;

namespace KartyPojazdowDealer.Tests
{
	public class FormKonfiguracjaTests
	{
		/// <summary>
		/// Casts to FormKonfiguracja, so it only works with that dialog; UzyjDomyslnego is cleared
		/// before SerwerSMTP is set, so the typed server is kept.
		/// </summary>
		internal static void Wypelnij(Form f, string przedrostek)
		{
			FormKonfiguracja k = (FormKonfiguracja)f;
			k.Nazwa = "Nowy Dealer";
			k.UlicaDom = "Polna 3";
			k.KodMiejscowosc = "30-001 Kraków";
			k.Przedrostek = przedrostek;
			k.KatalogEksportu = "/tmp/eksport";
			k.AdresEmail = "nowy@localhost";
			k.UzyjDomyslnego = false;
			k.SerwerSMTP = "poczta.lokalna";
		}

		/// <summary>
		/// Finds butOK anywhere in the control tree and clicks it as a user would, which runs the
		/// dialog's validation.
		/// </summary>
		internal static void KliknijOK(Form f)
		{
			((Button)f.Controls.Find("butOK", true)[0]).PerformClick();
		}

		[Fact]
		public void OknoPokazujeZapisanaKonfiguracje()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			dc.SetConfigurationValue("serwer_smtp", "poczta.lokalna");

			FormKonfiguracja f = new FormKonfiguracja();

			// Pomocnik.NowaBaza seeds these dealer values, and the stored serwer_smtp turns the
			// default-server box off.
			Assert.Equal("Auto, Handel", f.Nazwa);
			Assert.Equal("Długa 5", f.UlicaDom);
			Assert.Equal("00-950 Łódź", f.KodMiejscowosc);
			Assert.Equal("AKOW", f.Przedrostek);
			Assert.Equal(dc.GetConfigurationValue("katalog_eksportu"), f.KatalogEksportu);
			Assert.Equal("dealer@localhost", f.AdresEmail);
			Assert.Equal("poczta.lokalna", f.SerwerSMTP);
			Assert.False(f.UzyjDomyslnego);
		}

		[Fact]
		public void OKZapisujeSiedemUstawien()
		{
			Pomocnik.NowyKatalog();
			DatabaseConnect dc = DatabaseConnect.GetDatabaseConnect();

			List<string> okna = Pomocnik.Odpowiedz(() => new FormKonfiguracja().ShowDialog(),
				(Action<Form>)(f => { Wypelnij(f, "NOWY"); KliknijOK(f); }));

			// Only the dialog caption appears, so a valid OK closes it without further messages.
			Assert.Equal(new[] { "Konfiguracja" }, okna);
			Assert.Equal("Nowy Dealer", dc.GetConfigurationValue("nazwa"));
			Assert.Equal("Polna 3", dc.GetConfigurationValue("ulica_dom"));
			Assert.Equal("30-001 Kraków", dc.GetConfigurationValue("kod_miasto"));
			Assert.Equal("NOWY", dc.GetConfigurationValue("przedrostek"));
			Assert.Equal("/tmp/eksport", dc.GetConfigurationValue("katalog_eksportu"));
			Assert.Equal("nowy@localhost", dc.GetConfigurationValue("adres_email"));
			Assert.Equal("poczta.lokalna", dc.GetConfigurationValue("serwer_smtp"));
		}

		[Theory]
		[InlineData("", "Musisz podać przedrostek do pliku.")]
		[InlineData("ZADLUGI", "Pole jest za długie, maksymalnie może mieć 5 znaków.")]
		public void BlednePoleMaKomunikatIZakladkeINicNieZapisuje(string przedrostek, string komunikat)
		{
			Pomocnik.NowyKatalog();
			DatabaseConnect dc = DatabaseConnect.GetDatabaseConnect();
			string zakladka = "";

			// OK dismisses the error message, then No declines saving when the dialog is closed.
			List<string> okna = Pomocnik.Odpowiedz(() => new FormKonfiguracja().ShowDialog(),
				(Action<Form>)(f =>
				{
					Wypelnij(f, przedrostek);
					KliknijOK(f);
					// Read after the failed OK and before Close, to show the dialog switched to
					// the tab holding the prefix.
					zakladka = ((TabControl)f.Controls.Find("tabOpcje", true)[0]).SelectedTab.Name;
					f.Close();
				}),
				DialogResult.OK, DialogResult.No);

			// komunikat błędu, potem przy zamknięciu pytanie o zapis zmienionych danych
			Assert.Equal(new[] { "Konfiguracja", komunikat, "Zmieniono dane, zapisać zmiany?" }, okna);
			Assert.Equal("tabExportInfo", zakladka);
			// A failed save leaves the fresh database without a dealer name.
			Assert.Equal("", dc.GetConfigurationValue("nazwa"));
		}

		[Theory]
		[InlineData("Przedrostek", "przedrostek")]
		[InlineData("AdresEmail", "adres_email")]
		public void ZmianaJednegoPolaPytaPrzyZamknieciuIZapisuje(string pole, string klucz)
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();

			// Changing a single property through reflection is enough for Close to ask; Yes saves
			// it under the key named by the case.
			List<string> okna = Pomocnik.Odpowiedz(() => new FormKonfiguracja().ShowDialog(),
				(Action<Form>)(f => { typeof(FormKonfiguracja).GetProperty(pole).SetValue(f, "INNY", null); f.Close(); }),
				DialogResult.Yes);

			Assert.Equal(new[] { "Konfiguracja", "Zmieniono dane, zapisać zmiany?" }, okna);
			Assert.Equal("INNY", dc.GetConfigurationValue(klucz));
		}

		[Fact]
		public void UzyjDomyslnegoWpisujeDefaultServerSMTP()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			dc.SetConfigurationValue("serwer_smtp", "poczta.lokalna");
			FormKonfiguracja f = new FormKonfiguracja();

			Pomocnik.Pole<CheckBox>(f, "chbUzyjDomyslnego").Checked = true;

			// Checking the box replaces the stored server with the default localhost and disables
			// the text box.
			Assert.Equal("localhost", f.SerwerSMTP);
			Assert.False(Pomocnik.Pole<TextBox>(f, "txtSerwerSMTP").Enabled);
		}

		[Fact]
		public void SerwerSMTPZBazy03JestCzytanyPodNazwaOkna()
		{
			Pomocnik.NowyKatalog();
			// Adds the columns a 0.3 database had and records 0.3 as its version, so the upgrade
			// starts from there.
			Pomocnik.StaraBaza(Pomocnik.Uklad01, new string[] {
				"ALTER TABLE tabDealer ADD COLUMN database_version VARCHAR(15)",
				"ALTER TABLE tabDealer ADD COLUMN adres_email VARCHAR(200)",
				"ALTER TABLE tabDealer ADD COLUMN serwer_smtp VARCHAR(100)",
				"DROP VIEW viewGetDealerInfo",
				"CREATE VIEW viewGetDealerInfo AS SELECT * FROM tabDealer ORDER BY id_dealer DESC LIMIT 1",
				"UPDATE tabDealer SET database_version = '0.3', adres_email = 'stary@localhost', serwer_smtp = 'poczta.stara'" });

			FormKonfiguracja f = new FormKonfiguracja();

			Assert.Equal("0.6.5", DatabaseConnect.GetDatabaseConnect().GetDatabaseVersion());
			// Values in the old tabDealer columns must carry over to serwer_smtp and adres_email.
			Assert.Equal("poczta.stara", f.SerwerSMTP);
			Assert.Equal("stary@localhost", f.AdresEmail);
		}
	}
}
