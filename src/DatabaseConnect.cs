/*
 * Opens a single shared SQLite connection for the application and, when the version recorded in
 * the database file differs from the configured application version, backs up the file and
 * upgrades its schema step by step. GetDatabaseConnect creates the one DatabaseConnect instance,
 * whose constructor reads the file path and runs initDatabase; that detects the version, calls
 * MakeDatabaseCopy and then UpgradeDatabaseSchema, which chains the per-version upgrade methods.
 * The rest of the program works through Execute, Quote, RecordCount and the configuration getter
 * and setter, which all share the static connection. Failures surface as DatabaseConnectException
 * carrying a ResultCode and a message that includes the SQL text.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using SQLite.NET;
using System.IO;
using System.Collections;

namespace KartyPojazdowDealer
{
	/// <summary>
	/// Singleton: the constructors are private and the one instance lives in a static field, so
	/// every caller shares one connection and one detected schema version.
	/// </summary>
	public class DatabaseConnect 
	{
		/// <summary>
		/// Carried by DatabaseConnectException.ErrorCode; GetMessageForError turns each value into
		/// user-facing text.
		/// </summary>
		public enum ResultCode
		{
			OK = 0,
			ERROR = 1,
			ERROR_SQL = 2,
			ERROR_TABLE_CREATE = 3,
			ERROR_VIEW_CREATE = 4,
			ERROR_SELECT = 5,
			ERROR_CONFIG = 6,
			ERROR_DATABASE_CONNECT = 7,
			ERROR_UPDATE_SCHEMA = 8,
			ERROR_MAKE_DATABASE_COPY = 9
		}
		
		/// <summary>
		/// Set by the first GetDatabaseConnect call and never replaced, so later calls return the
		/// same object whatever path they pass.
		/// </summary>
		private static DatabaseConnect databaseConnect = null;

		private string databasePath;
		/// <summary>
		/// Static, so the connection outlives any single instance; MakeDatabaseCopy sets it to null
		/// to force the next access to reopen the file.
		/// </summary>
		private static SQLiteClient dbConn;
		/// <summary>
		/// Opens the connection lazily on first use and after MakeDatabaseCopy has cleared it; an
		/// open failure becomes a DatabaseConnectException with ERROR_DATABASE_CONNECT.
		/// </summary>
		private SQLiteClient db 
		{
			get
			{
				try
				{
					if(dbConn == null)
						dbConn = new SQLiteClient(databasePath);
					return dbConn;
				}
				catch(SQLiteException err)
				{
					throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_DATABASE_CONNECT, err.Message),
						ResultCode.ERROR_DATABASE_CONNECT);
				}
			}
		}
		/// <summary>
		/// Version the file currently holds; each upgrade step overwrites it as it succeeds, so
		/// after a failure it shows the last step that completed.
		/// </summary>
		private string databaseVersion;
		/// <summary>
		/// Target version read from the appVersion setting; initDatabase upgrades the schema
		/// whenever the file's version differs from it.
		/// </summary>
		private string appVersion;
	
		#region Obsługa połączenia z bazą
		
		/// <summary>
		/// Path comes from the databaseFile application setting; initDatabase then runs, so a new
		/// instance always has a checked and upgraded schema.
		/// </summary>
		private DatabaseConnect()
		{
			try
			{
				AppSettingsReader appSettingsReader = new AppSettingsReader();
				
				string defaultValue = "";
				defaultValue = Convert.ToString(appSettingsReader.GetValue("databaseFile", defaultValue.GetType()));
				databasePath = defaultValue;
			}
			catch(InvalidOperationException )
			{
				Console.WriteLine("Nie znaleziono pliku z konfiguracją lub nie ma podanego klucza!");
				
				databasePath = "dealer.db";
			}
			
			initDatabase();

		}
		
		/// <summary>
		/// Used when the caller supplies the path directly, skipping the databaseFile setting; the
		/// appVersion setting is still required by initDatabase.
		/// </summary>
		private DatabaseConnect(string databasePath)
		{
			this.databasePath = databasePath;
			initDatabase();
		}
		
		~DatabaseConnect()
		{
			// zamyka wspólne połączenie tylko obiekt, który je udostępnia (nie ten, którego konstruktor
			// się nie powiódł), i nie otwiera nowego tylko po to, by je zamknąć
			if(databaseConnect == this && dbConn != null)
				dbConn.Close();
		}

		/// <summary>
		/// Pobranie instancji połączenia z bazą
		/// </summary>
		/// <exception cref="DatabaseConnectException"></exception>
		public static DatabaseConnect GetDatabaseConnect()
		{
			// Not guarded by a lock, so two threads calling at once could each construct an
			// instance.
			if (databaseConnect == null)
				databaseConnect = new DatabaseConnect();
			
			return databaseConnect;
		}
		/// <summary>
		/// The path only matters on the first call; once an instance exists it is returned
		/// unchanged and the argument is ignored.
		/// </summary>
		public static DatabaseConnect GetDatabaseConnect(string databasePath)
		{
			if (databaseConnect == null)
				databaseConnect = new DatabaseConnect(databasePath);
			
			return databaseConnect;
		}
		#endregion
		
		#region Obsługa wersji bazy

		/// <summary>
		/// Reads appVersion, detects the file's version and upgrades when they differ; a missing
		/// appVersion setting throws ERROR_CONFIG before the database is touched.
		/// </summary>
		private void initDatabase()
		{
			try
			{
				AppSettingsReader appSettingsReader = new AppSettingsReader();
				
				string defaultValue = "";
				defaultValue = Convert.ToString(appSettingsReader.GetValue("appVersion", defaultValue.GetType()));
				appVersion = defaultValue;
			}
			catch(InvalidOperationException err)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_CONFIG, err.Message),
					ResultCode.ERROR_CONFIG);
			}

			// Existence is tested before GetDatabaseVersion opens the connection, so a new file is
			// never backed up; the "0.0" assigned here is overwritten by the next call anyway.
			bool databaseExists = true;
			if(File.Exists(databasePath))
				databaseExists = true;
			else
			{
				databaseExists = false;
				databaseVersion = "0.0";
			}
			
			databaseVersion = GetDatabaseVersion();
			// Any mismatch triggers an upgrade, whether the file is older or newer; a version that
			// has no case in UpgradeDatabaseSchema leaves the schema unchanged.
			if(databaseVersion != appVersion)
			{
				if(databaseExists)
				{
					try
					{
						// The copy is taken before any schema change, so the backup holds the file
						// as it was before the upgrade; if the copy fails the upgrade does not
						// run.
						MakeDatabaseCopy();
					}
					catch(DatabaseConnectException ex)
					{
						throw ex;
					}
				}
				UpgradeDatabaseSchema();
			}
		}

		/// <summary>
		/// Row id of the most recent INSERT on the shared connection, so it has to be read right
		/// after that insert.
		/// </summary>
		public int GetLastInsertID()
		{
			return db.LastInsertID();
		}

		
		/// <summary>
		/// Infers the version from the schema itself: a tabKonfiguracja table means 0.4 or later
		/// and the value is read from there; with no table and no viewGetDealerInfo the file is
		/// empty ("0.0"); a view without a database_version column means "0.1"; otherwise the
		/// view's database_version column holds it (0.3).
		/// </summary>
		public string GetDatabaseVersion()
		{
			string sql = "";
			SQLiteResultSet RS = new SQLiteResultSet();

			string res = "";
			try
			{
				sql = @"SELECT name FROM sqlite_master 
						WHERE type='table' AND name='tabKonfiguracja';";

				RS = Execute(sql);
				if( RS.Rows.Count == 0 )
				{
					sql = @"SELECT name FROM sqlite_master
							WHERE type='view' AND name='viewGetDealerInfo';";

					RS = Execute(sql);
					if( RS.Rows.Count == 0)
						res = "0.0";
					else
					{
						sql = @"SELECT * FROM viewGetDealerInfo;";
						RS = Execute(sql);
						// Only the 0.1-to-0.3 step redefines the view as SELECT *, which exposes
						// the database_version column; the view created at 0.1 lists six named
						// columns without it.
						if(!RS.ColumnNames.Contains("database_version"))
							res = "0.1";
						else
						{
							// Rewinds the result set so GetRowHash reads the first row, the single
							// dealer row that the view's LIMIT 1 returns.
							RS.Reset();
							Hashtable Result = RS.GetRowHash();
							res = Convert.ToString(Result["database_version"]);
						}
					}
				}
				else
					res = GetConfigurationValue("database_version");
			}
			catch(DatabaseConnectException ex)
			{
				throw ex;
			}		
			return res;
		}

		/// <summary>
		/// Tworzy schemat bazy na podstawie wersji tej, na której działa program
		/// </summary>
		private void UpgradeDatabaseSchema()
		{
				// The switch is evaluated once on the starting version, and each case jumps into
				// the next with goto, so every later step also runs. Example: starting at "0.4"
				// runs 0.4→0.5, 0.5→0.6, 0.6→0.6.1, 0.6.1→0.6.4 and 0.6.4→0.6.5. There is no case
				// for "0.2", so no such file is upgraded.
				switch ( databaseVersion )
				{
					case "0.0":
						UpgradeDatabaseSchemaFrom0_0To0_1();
				/* fall */	goto case "0.1"; case "0.1":
						UpgradeDatabaseSchemaFrom0_1To0_3();
				/* fall */	goto case "0.3"; case "0.3":
						UpgradeDatabaseSchemaFrom0_3To0_4();
				/* fall */	goto case "0.4"; case "0.4":
						UpgradeDatabaseSchemaFrom0_4To0_5();
				/* fall */	goto case "0.5"; case "0.5":
						UpgradeDatabaseSchemaFrom0_5To0_6();
				/* fall */	goto case "0.6"; case "0.6":
						UpgradeDatabaseSchemaFrom0_6To0_6_1();
				/* fall */	goto case "0.6.1"; case "0.6.1":
						UpgradeDatabaseSchemaFrom0_6_1To0_6_4();
				/* fall */	goto case "0.6.4"; case "0.6.4":
						UpgradeDatabaseSchemaFrom0_6_4To0_6_5();
						// The chain ends at 0.6.5, the newest version this code can produce.
						break;
				} // switch
		}

		/// <summary>
		/// Changes nothing except the recorded version, inside a transaction that is rolled back if
		/// the write fails.
		/// </summary>
		private void UpgradeDatabaseSchemaFrom0_6_4To0_6_5()
		{

			try 
			{
				BeginTransaction();
				SetConfigurationValue("database_version", "0.6.5");
				databaseVersion = "0.6.5";
				CommitTransaction();
			}
			catch (DatabaseConnectException ex)
			{
				RollbackTransaction();
				throw ex;
			}

		}

		private void UpgradeDatabaseSchemaFrom0_6_1To0_6_4()
		{

			try 
			{
				BeginTransaction();
				SetConfigurationValue("database_version", "0.6.4");
				databaseVersion = "0.6.4";
				CommitTransaction();
			}
			catch (DatabaseConnectException ex)
			{
				RollbackTransaction();
				throw ex;
			}

		}
	
	
		/// <summary>
		/// Like the 0.4→0.5 and 0.5→0.6 steps, this only records the new version and runs without
		/// an explicit transaction.
		/// </summary>
		private void UpgradeDatabaseSchemaFrom0_6To0_6_1()
		{
			try 
			{
				SetConfigurationValue("database_version","0.6.1");
				databaseVersion = "0.6.1";
			}
			catch (DatabaseConnectException ex)
			{
				throw ex;
			}
		}
		private void UpgradeDatabaseSchemaFrom0_5To0_6()
		{
			try 
			{
				SetConfigurationValue("database_version","0.6");
				databaseVersion = "0.6";
			}
			catch (DatabaseConnectException ex)
			{
				throw ex;
			}
		}
		private void UpgradeDatabaseSchemaFrom0_4To0_5()
		{
			try 
			{
				SetConfigurationValue("database_version","0.5");
				databaseVersion = "0.5";
			}
			catch (DatabaseConnectException ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Replaces the single-row tabDealer table and its view with the key/value table
		/// tabKonfiguracja, copies the dealer settings into it, adds indexes on tabPojazd and
		/// records "0.4", all within one transaction.
		/// </summary>
		private void UpgradeDatabaseSchemaFrom0_3To0_4()
		{
			string sql = "";
			string value = "";

			System.Collections.Hashtable Result = new System.Collections.Hashtable();

			BeginTransaction();

			try
			{
				// From this step on GetDatabaseVersion finds this table and reads the version from
				// it, so it must exist before the copying below calls SetConfigurationValue.
				sql = @"CREATE TABLE tabKonfiguracja (
	nazwa VARCHAR(30) NULL,
	wartosc VARCHAR(200) NULL
);";
				db.Execute(sql);
				
				// ON CONFLICT REPLACE makes a second row with the same nazwa replace the first, so
				// each setting name holds one value.
				sql = @"CREATE UNIQUE INDEX tabKonfiguracja_nazwa 
	ON tabKonfiguracja (nazwa)
	ON CONFLICT REPLACE";
				db.Execute(sql);
			}
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_UPDATE_SCHEMA, 
					"\nZapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_UPDATE_SCHEMA);
			}
			
			try
			{
				sql = "SELECT * FROM viewGetDealerInfo";
				// Reads the single dealer row (the view is limited to one row); keys missing from
				// it give Convert.ToString(null), an empty string, so SetConfigurationValue stores
				// nothing for them.
				Result = Execute(sql).GetRowHash();
				
				
				string param_name="przedrostek";
				value = Convert.ToString(Result[param_name]);
				SetConfigurationValue(param_name, value);
				
				param_name="katalog_eksportu";
				value = Convert.ToString(Result[param_name]);
				SetConfigurationValue(param_name, value);

				// Copies the "0.3" stored in tabDealer; the value is overwritten with "0.4" at the
				// end of this step.
				param_name="database_version";
				value = Convert.ToString(Result[param_name]);
				SetConfigurationValue(param_name, value);
				
				param_name="adres_email";
				value = Convert.ToString(Result[param_name]);
				SetConfigurationValue(param_name, value);
				
				param_name="serwer_smtp";
				value = Convert.ToString(Result[param_name]);
				SetConfigurationValue(param_name, value);

				param_name="nazwa";
				value = Convert.ToString(Result[param_name]);
				SetConfigurationValue(param_name, value);

				param_name="ulica_dom";
				value = Convert.ToString(Result[param_name]);
				SetConfigurationValue(param_name, value);
				
				param_name="kod_miasto";
				value = Convert.ToString(Result[param_name]);
				SetConfigurationValue(param_name, value);

				

				// Drops the old table and view only after their values are in tabKonfiguracja, so
				// a failure during the copy rolls back with them intact.
				sql = @"DROP TABLE tabDealer";
				Execute(sql);
				

				sql=@"DROP VIEW viewGetDealerInfo";
				Execute(sql);
				
			}
			catch(DatabaseConnectException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_UPDATE_SCHEMA,
					"\nZapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_UPDATE_SCHEMA);
			}

			try 
			{
				// Indexes the two columns that the DISTINCT lists viewMarkaTypModel and
				// viewRodzajPrzeznaczenie select from.
				sql = @"CREATE INDEX tabPojazd_marka_typ_model
	ON tabPojazd (marka_typ_model);";
				Execute(sql);

				sql = @"CREATE INDEX tabPojazd_rodzaj_przeznaczenie
	ON tabPojazd (rodzaj_przeznaczenie);";
				Execute(sql);
			}
			catch(DatabaseConnectException ex)
			{
				RollbackTransaction();
				throw ex;
			}


			try 
			{
				SetConfigurationValue("database_version", "0.4");
				databaseVersion = "0.4";
			}
			catch (DatabaseConnectException ex)
			{
				RollbackTransaction();
				throw ex;
			}

			CommitTransaction();
		}

		/// <summary>
		/// Rebuilds tabDealer through a backup table to add the database_version, adres_email and
		/// serwer_smtp columns while keeping the existing rows and their id_dealer values.
		/// </summary>
		private void UpgradeDatabaseSchemaFrom0_1To0_3()
		{
			string sql = "";
			
			BeginTransaction();

			try
			{
				sql = @"CREATE  TABLE tabDealer_backup (id_dealer INTEGER PRIMARY KEY, nazwa VARCHAR(37), ulica_dom VARCHAR(31), kod_miasto VARCHAR(35), przedrostek VARCHAR(5), katalog_eksportu VARCHAR(255));";
				db.Execute(sql);
				
				sql = @"INSERT INTO tabDealer_backup SELECT id_dealer, nazwa, ulica_dom, kod_miasto, przedrostek, katalog_eksportu FROM tabDealer";
				db.Execute(sql);
				
				
				sql = @"DROP TABLE tabDealer";
				db.Execute(sql);
				
				// Same columns as before plus the three new ones; rows copied back from the backup
				// leave the new columns NULL.
				sql = @"CREATE TABLE tabDealer (id_dealer INTEGER PRIMARY KEY, nazwa VARCHAR(37), ulica_dom VARCHAR(31), kod_miasto VARCHAR(35), przedrostek VARCHAR(5), katalog_eksportu VARCHAR(255), database_version VARCHAR(15), adres_email VARCHAR(200), serwer_smtp VARCHAR(100) );";
				db.Execute(sql);

				sql = @"INSERT INTO tabDealer (id_dealer, nazwa, ulica_dom, kod_miasto, przedrostek, katalog_eksportu) SELECT id_dealer, nazwa, ulica_dom, kod_miasto, przedrostek, katalog_eksportu FROM tabDealer_backup";
				db.Execute(sql);
				
				sql = @"DROP TABLE tabDealer_backup";
				db.Execute(sql);
			}
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_UPDATE_SCHEMA, 
					"\nZapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_UPDATE_SCHEMA);
			}

			CommitTransaction();
			// A second transaction recreates the view as SELECT *, so it exposes the new columns
			// that GetDatabaseVersion and the 0.3→0.4 step read.
			BeginTransaction();

			try
			{
				sql = "DROP VIEW viewGetDealerInfo;";
				db.Execute(sql);
				
				sql = "CREATE VIEW viewGetDealerInfo AS SELECT * FROM tabDealer ORDER BY id_dealer DESC LIMIT 1";
				db.Execute(sql);
			}
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_UPDATE_SCHEMA, 
					"\nZapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_UPDATE_SCHEMA);
			}

			CommitTransaction();

			try 
			{
				// Runs outside any transaction; it sets every dealer row, and the view reads only
				// the newest of them.
				sql = "UPDATE tabDealer SET database_version='0.3'";
				db.Execute(sql);
			}
			catch(SQLiteException ex)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_UPDATE_SCHEMA, 
					"\nZapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_UPDATE_SCHEMA);
			}

			databaseVersion="0.3";
		}

		/// <summary>
		/// Creates the empty schema for a new file: four tables in one transaction and four views
		/// in a second, then inserts one blank dealer row so that viewGetDealerInfo always returns
		/// a row for later reads.
		/// </summary>
		private void UpgradeDatabaseSchemaFrom0_0To0_1()
		{

			BeginTransaction();
			string sql = @"CREATE TABLE tabDealer (id_dealer INTEGER PRIMARY KEY, nazwa VARCHAR(37), ulica_dom VARCHAR(31), kod_miasto VARCHAR(35), przedrostek VARCHAR(5), katalog_eksportu VARCHAR(255));";
			try
			{
				db.Execute(sql);
			} 
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_TABLE_CREATE, 
					"\nZapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_TABLE_CREATE);
			}
			
			sql = @"CREATE TABLE tabPojazd (id_pojazd INTEGER PRIMARY KEY, marka_typ_model VARCHAR(34), rodzaj_przeznaczenie VARCHAR(34), nr_vin VARCHAR(34), nr_silnika VARCHAR(21), pojemnosc_moc VARCHAR(17), dop_masa_przyczepy VARCHAR(18), liczba_miejsc VARCHAR(15), swiad_homologacji VARCHAR(24), rok_produkcji VARCHAR(16), dop_masa VARCHAR(16), dop_ladownosc VARCHAR(16), nacisk VARCHAR(16), liczba_osi VARCHAR(16), do_eksportu integer); ";
			try
			{
				db.Execute(sql);
			} 
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_TABLE_CREATE, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_TABLE_CREATE);
			}
			
			sql = @"CREATE TABLE tabEksport (id_eksport INTEGER PRIMARY KEY, id_pojazd INTEGER, id_plik_eksportu INTEGER, stan_eksportu INTEGER, data_eksportu DATE);";
			try
			{
				db.Execute(sql);
			} 
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_TABLE_CREATE, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_TABLE_CREATE);
			}
			
			sql = @"CREATE TABLE tabPlikEksportu (id_plik_eksportu INTEGER PRIMARY KEY, nazwa_pliku VARCHAR(255), data DATE);";
			try
			{
				db.Execute(sql);
			} 
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_TABLE_CREATE, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_TABLE_CREATE);
			}
			CommitTransaction();

			BeginTransaction();
			// ORDER BY id_dealer DESC LIMIT 1 makes the view return only the newest dealer row.
			sql = "CREATE VIEW viewGetDealerInfo AS SELECT id_dealer, nazwa, ulica_dom, kod_miasto, przedrostek, katalog_eksportu FROM tabDealer ORDER BY id_dealer DESC LIMIT 1";
			try
			{
				db.Execute(sql);
			} 
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_VIEW_CREATE, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_VIEW_CREATE);
			}

			// Matches the text 'True', the form that Quote(bool) produces from bool.ToString(), so
			// do_eksportu is expected to be written through that overload.
			sql = @"CREATE VIEW viewEksportDanych AS SELECT tabPojazd.* FROM tabPojazd WHERE do_eksportu = 'True';";
			try
			{
				db.Execute(sql);
			} 
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_VIEW_CREATE, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_VIEW_CREATE);
			}

			sql = @"CREATE VIEW viewMarkaTypModel AS SELECT DISTINCT marka_typ_model FROM tabPojazd ORDER BY marka_typ_model;";
			try
			{
				db.Execute(sql);
			} 
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_VIEW_CREATE, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_VIEW_CREATE);
			}
			
			sql = @"CREATE VIEW viewRodzajPrzeznaczenie AS SELECT DISTINCT rodzaj_przeznaczenie FROM tabPojazd ORDER BY rodzaj_przeznaczenie;";
			try
			{
				db.Execute(sql);
			} 
			catch(SQLiteException ex)
			{
				RollbackTransaction();
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_VIEW_CREATE, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_VIEW_CREATE);
			}

			CommitTransaction();

			// Runs after the commit, outside a transaction; it is the row the view returns and
			// from which later steps read the dealer settings.
			sql = "INSERT INTO tabDealer (nazwa, ulica_dom, kod_miasto, przedrostek, katalog_eksportu) VALUES('', '', '', '', '')";
			try
			{
				db.Execute(sql);
			}
			catch(SQLiteException ex)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_SQL, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message), ResultCode.ERROR_SQL);
			}
			databaseVersion = "0.1";
		}
		
		/// <summary>
		/// Kopia pliku bazy danych z datą i czasem w nazwie
		/// </summary>
		private void MakeDatabaseCopy()
		{
			// Closes the shared connection before copying the file; the db property reopens it
			// when the upgrade next runs SQL.
			db.Close();
			dbConn = null;

			DateTime currentTime = DateTime.Now;
			string sCurrentTime;
			// Builds a 14-digit timestamp in year, month, day, hour, minute, second order from
			// local time.
			sCurrentTime = currentTime.ToString("yyyy")+
				currentTime.ToString("MM")+
				currentTime.ToString("dd")+
				currentTime.ToString("HH")+
				currentTime.ToString("mm")+
				currentTime.ToString("ss");

			// GetFileNameWithoutExtension drops the directory, so the copy goes to the current
			// working directory: for "dane\dealer.db" it is "dealer_" plus the timestamp plus
			// ".db".
			string newDBName = Path.GetFileNameWithoutExtension(databasePath);
			newDBName = newDBName+"_"+sCurrentTime+Path.GetExtension(databasePath);

			try
			{
				// Overwrite is allowed, so a second copy within the same second replaces the
				// first.
				File.Copy(databasePath, newDBName, true);
			}
			catch(UnauthorizedAccessException ex)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_MAKE_DATABASE_COPY,
					"Brak uprawnienień w dostępie do pliku bazy danych lub przy tworzeniu nowego pliku.\nKomunikat: "
					+ex.Message), ResultCode.ERROR_MAKE_DATABASE_COPY);
			}
			catch(Exception ex)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_MAKE_DATABASE_COPY,
					ex.Message), ResultCode.ERROR_MAKE_DATABASE_COPY);
			}
		}

		#endregion
		
		/// <summary>
		/// Maps each ResultCode to fixed Polish text; a value cast from an integer outside the enum
		/// gets an empty string.
		/// </summary>
		public static string GetMessageForError(ResultCode errorCode)
		{
			string message;
			switch ( errorCode )
			{
				case ResultCode.ERROR_MAKE_DATABASE_COPY:
					message = "Bład podczas tworzenia kopii bazy danych";
					break;
				case ResultCode.ERROR_UPDATE_SCHEMA:
					message = "Błąd podczas aktualizacji schematu bazy danych";
					break;
				case ResultCode.ERROR_DATABASE_CONNECT:
					message = "Błąd w trakcie łączenie z bazą danych";
					break;
				case ResultCode.ERROR_CONFIG:
					message = "Brak pliku konfiguracyjnego lub błedna jego zawartość";
					break;
				case ResultCode.ERROR:
					message = "Błąd";
					break;
				case ResultCode.ERROR_SELECT:
					message = "Błąd podczas wykonywania zapytania";
					break;
				case ResultCode.ERROR_SQL:
					message = "Błąd podczas wykowania komendy SQL";
					break;
				case ResultCode.ERROR_TABLE_CREATE:
					message = "Błąd podczas tworzenia tabeli";
					break;
				case ResultCode.ERROR_VIEW_CREATE:
					message = "Błąd podczas tworzenia widoku";
					break;
				case ResultCode.OK:
					message = "Operacja zakończona pomyślnie";
					break;
				default:
					message = "";
					break;
			}
			return (message);
		}
		/// <summary>
		/// Adds the caller's detail, usually the query and the SQLite message, after a line break
		/// following the fixed text.
		/// </summary>
		public static string GetMessageForError(ResultCode errorCode, string extraInfo)
		{
			string message = GetMessageForError(errorCode);
			message = message + "\n" + extraInfo;
			return (message);
		}

		/// <summary>
		/// Public entry point for SQL; SQLiteException becomes ERROR_SQL with the query text in the
		/// message.
		/// </summary>
		public SQLiteResultSet Execute(string sql)
		{
			SQLiteResultSet RS = null;

			try
			{
				RS = db.Execute(sql);

			} catch (SQLiteException ex) 
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_SQL, 
					"Zapytanie: "+sql+"\nBłąd: "+ex.Message),ResultCode.ERROR_SQL);
			}
			
			// Rewinds the result so callers can call GetRowHash straight away and get the first
			// row.
			RS.Reset();
			return (RS);
		}
		/// <summary>
		/// Callers build SQL by concatenation, so values must pass through one of these overloads
		/// before being placed in a query.
		/// </summary>
		public static string Quote(string input)
		{
			return (SQLiteClient.Quote(input));
		}
		/// <summary>
		/// Numbers are quoted as text too, for example 5 becomes the quoted string 5.
		/// </summary>
		public static string Quote(int input)
		{
			return (SQLiteClient.Quote(input.ToString()));
		}
		/// <summary>
		/// Calls ToString on the argument, so null throws NullReferenceException before any
		/// quoting.
		/// </summary>
		public static string Quote(object input)
		{
			return (SQLiteClient.Quote(input.ToString()));
		}
		/// <summary>
		/// bool.ToString gives "True" or "False", which is the form the viewEksportDanych filter
		/// compares against.
		/// </summary>
		public static string Quote(bool input)
		{
			return (SQLiteClient.Quote(input.ToString()));
		}
		
		/// <summary>
		/// The argument is placed verbatim inside FROM ( ), so it can be a table or view name or a
		/// whole SELECT; it is not quoted.
		/// </summary>
		public int RecordCount(string tableName)
		{
			SQLiteResultSet RS = new SQLiteResultSet();
			RS = Execute("SELECT COUNT(*) AS ile FROM ("+tableName+")");

			return (Convert.ToInt32(RS.GetRowHash()["ile"]));
		}

		/// <summary>
		/// Returns "" both when the name is missing and when its stored value is empty; callers
		/// cannot tell these apart.
		/// </summary>
		public string GetConfigurationValue(string name)
		{
			string sql = "";
			SQLiteResultSet RS = null;

			try
			{
				sql = "SELECT wartosc FROM tabKonfiguracja WHERE nazwa = "+Quote(name);
				RS = Execute(sql);
				RS.Reset();	
			}
			catch(DatabaseConnectException ex)
			{
				throw ex;
			}
			if( RS.Rows.Count != 0)
			{
				Hashtable Result = RS.GetRowHash();
				return(Convert.ToString(Result["wartosc"]));				

			}
			else
				return ("");
		}

		/// <summary>
		/// Writes only when the value differs from the stored one, then chooses INSERT or UPDATE by
		/// whether the name already has a row. Because a missing name reads as "", setting a
		/// missing name to "" writes nothing.
		/// </summary>
		public void SetConfigurationValue(string name, string param_value)
		{
			string sql = "";
			SQLiteResultSet RS = null;

			try
			{
                if (GetConfigurationValue(name) != param_value)
                {
                    sql = "SELECT * FROM tabKonfiguracja WHERE nazwa=" + Quote(name);
                    RS = Execute(sql);
                    if (RS.Rows.Count == 0)
                        sql = "INSERT INTO tabKonfiguracja(nazwa, wartosc) VALUES (" + Quote(name) + ", " + Quote(param_value) + ");";
                    else
                        sql = "UPDATE tabKonfiguracja SET wartosc=" + Quote(param_value) + " WHERE nazwa=" + Quote(name);

                    Execute(sql);
                }

			}
			catch(DatabaseConnectException ex)
			{
				throw ex;
			}

		}

		#region transactions

		/// <summary>
		/// All four transaction helpers use the raw connection and report failure as ERROR_SQL;
		/// transactions are not nested, so each Begin must be followed by a Commit or Rollback
		/// before the next Begin.
		/// </summary>
		private void BeginTransaction()
		{
			try
			{
				db.Execute("BEGIN TRANSACTION");
			}
			catch(SQLiteException ex)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_SQL,
					"\nBład podczas rozpoczynania transakcji!\n"+ex.Message),ResultCode.ERROR_SQL);
			}

		}

		private void CommitTransaction()
		{
			try
			{
				db.Execute("COMMIT TRANSACTION");
			}
			catch(SQLiteException ex)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_SQL,
					"\nBład podczas zatwierdzania transakcji!\n"+ex.Message),ResultCode.ERROR_SQL);
			}

		}

		private void RollbackTransaction()
		{
			try
			{
				db.Execute("ROLLBACK TRANSACTION");
			}
			catch(SQLiteException ex)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_SQL,
					"\nBład podczas anulowania transakcji!\n"+ex.Message),ResultCode.ERROR_SQL);
			}
		}

		/// <summary>
		/// In SQLite END TRANSACTION is the same as COMMIT.
		/// </summary>
		private void EndTransaction()
		{
            try
            {
                db.Execute("END TRANSACTION");
            }
            catch (SQLiteException ex)
			{
				throw new DatabaseConnectException(GetMessageForError(ResultCode.ERROR_SQL,
					"\nBład podczas kończenia transakcji!\n"+ex.Message),ResultCode.ERROR_SQL);
			}

        }

		#endregion		

	} /* class DatabaseConnect */
	
	#region DatabaseConnectException
	/// <summary>
	/// Obsługa błędów
	/// </summary>
	public class DatabaseConnectException : Exception 
	{
		/// <summary>
		/// Code set by the two-argument constructor; the message-only constructor leaves it at its
		/// default, 0, which is ResultCode.OK.
		/// </summary>
		private DatabaseConnect.ResultCode errorCode;
		public DatabaseConnect.ResultCode ErrorCode
		{
			get
			{
				return(errorCode);
			}
		}
		public DatabaseConnectException(string message, DatabaseConnect.ResultCode code) : base(message) 
		{
			errorCode = code;
		} 
		public DatabaseConnectException(string message) : base(message)
		{
		}
	} /* class DatabaseConnectException */
	
	#endregion
}
