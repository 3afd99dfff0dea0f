/*
 * Checks that DatabaseConnect.GetDatabaseConnect creates or upgrades dealer.db to schema 0.6.5,
 * and keeps a copy only when an older file is upgraded. Also checks the behaviour of configuration
 * values and RecordCount; each test first prepares its own directory or database through Pomocnik.
 */
using System;
using System.Collections.Generic;
using System.IO;
using KartyPojazdowDealer;
using SQLite.NET;
using Xunit;

namespace KartyPojazdowDealer.Tests
{
	public class DatabaseConnectTests
	{
		[Fact]
		public void NowyPlikBazyDochodziDoWersji065()
		{
			string katalog = Pomocnik.NowyKatalog();
			DatabaseConnect dc = DatabaseConnect.GetDatabaseConnect();

			Assert.True(File.Exists(Path.Combine(katalog, "dealer.db")));
			Assert.Equal("0.6.5", dc.GetDatabaseVersion());
			List<string> obiekty = new List<string>();
			SQLiteResultSet rs = dc.Execute("SELECT name FROM sqlite_master WHERE type IN ('table', 'view')");
			while (rs.IsMoreData)
				obiekty.Add((string)rs.GetRowHash()["name"]);
			foreach (string nazwa in new string[] { "tabKonfiguracja", "tabPojazd", "tabEksport", "tabPlikEksportu",
				"viewEksportDanych", "viewMarkaTypModel", "viewRodzajPrzeznaczenie" })
				Assert.Contains(nazwa, obiekty);
			// The older tabDealer table must not appear in a newly created file.
			Assert.DoesNotContain("tabDealer", obiekty);
			// nowego pliku się nie kopiuje
			Assert.Empty(Directory.GetFiles(katalog, "dealer_*.db"));
		}

		[Fact]
		public void BazaWUkladzie01PrzechodziDo065ZKopiaIDanymiDealera()
		{
			string katalog = Pomocnik.NowyKatalog();
			Pomocnik.StaraBaza(Pomocnik.Uklad01);

			DatabaseConnect dc = DatabaseConnect.GetDatabaseConnect();

			Assert.Equal("0.6.5", dc.GetDatabaseVersion());
			// Dealer values from the 0.1 layout must come through as the configuration keys nazwa,
			// przedrostek and katalog_eksportu.
			Assert.Equal("Stary Dealer", dc.GetConfigurationValue("nazwa"));
			Assert.Equal("STD", dc.GetConfigurationValue("przedrostek"));
			Assert.Equal("/tmp/eks", dc.GetConfigurationValue("katalog_eksportu"));
			string[] kopie = Directory.GetFiles(katalog, "dealer_*.db");
			Assert.Single(kopie);
			// The single copy is named dealer_ plus 14 digits and still lacks tabKonfiguracja, so
			// it is taken before the upgrade.
			Assert.Matches(@"dealer_\d{14}\.db$", kopie[0]);
			Assert.Empty(new SQLiteClient(kopie[0]).Execute("SELECT name FROM sqlite_master WHERE name = 'tabKonfiguracja'").Rows);
		}

		[Fact]
		public void UstawienieKonfiguracjiMaJedenWierszZOstatniaWartoscia()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();

			// An unknown key yields an empty string, and a second set replaces the value instead
			// of adding a row.
			Assert.Equal("", dc.GetConfigurationValue("nie_ma_takiego"));
			dc.SetConfigurationValue("serwer_smtp", "pierwszy");
			dc.SetConfigurationValue("serwer_smtp", "drugi");

			Assert.Equal("drugi", dc.GetConfigurationValue("serwer_smtp"));
			Assert.Equal(1, dc.RecordCount("SELECT * FROM tabKonfiguracja WHERE nazwa = 'serwer_smtp'"));
		}

		[Fact]
		public void RecordCountLiczyTabeleIZapytanie()
		{
			DatabaseConnect dc = Pomocnik.NowaBaza();
			Pomocnik.DodajPojazd(dc, "Fiat", true);
			Pomocnik.DodajPojazd(dc, "Opel", false);

			// RecordCount accepts a table name or a full SELECT; only the marked Fiat appears in
			// viewEksportDanych.
			Assert.Equal(2, dc.RecordCount("tabPojazd"));
			Assert.Equal(1, dc.RecordCount("SELECT * FROM viewEksportDanych"));
		}
	}
}
