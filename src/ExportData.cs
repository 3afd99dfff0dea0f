/*
 * Builds a comma-separated export file of vehicle records plus the dealer's configuration data,
 * records the export in the database, and can mail the file. ExportToFile prepares the directory,
 * refuses to overwrite today's file, reads the vehicle view, and writes one line per row encoded
 * in code page 1250. It then hands the same result set to SetExportInDatabase, which logs the file
 * and flags each vehicle. SendFile is called separately with the returned path and mixes database
 * settings with App.config values. Failures surface as ExportDataException carrying a ResultCode
 * whose text comes from GetMessageForError.
 */
using System;
using System.Collections;
using System.IO;
using System.Configuration;
using System.Text;
using SQLite.NET;
using System.Web.Mail;
using System.Windows.Forms;


namespace KartyPojazdowDealer
 {
	public class ExportData
	{
		// Kody błedów
		public enum ResultCode
		{
			OK						=	0,
			EMPTY_RECORD_SET		=	1,
			ERROR					=	2,
			ERROR_FILE_OPEN			=	3,
			ERROR_FILE_EXIST		=	4,
			ERROR_NO_DIRECTORY		=   5,
			ERROR_DIR_CREATE		=	6,
			ERROR_DATABASE			=	7,
			ERROR_READ_CONFIG		=   8,
			ERROR_MAIL_SENT			=   9
		}


		#region Mamber Variables
		/// <summary>
		/// Replaces commas inside field values so that a comma in the output only ever separates
		/// fields.
		/// </summary>
		public char EKSPORT_COMMA;
		private string filePath;
		
		private DatabaseConnect dc;
		#endregion
		#region Properties
		public string FilePath{
			get{
				return filePath;
			}
			set{
				filePath = value;
			}
		}
		#endregion

		#region Konstruktor, destruktor
		public ExportData()
		{
			dc = DatabaseConnect.GetDatabaseConnect();
			// Decodes the single byte 130 with code page 1252 and keeps the resulting character.
			EKSPORT_COMMA = System.Text.Encoding.GetEncoding(1252).GetChars(new byte[1]{130})[0];

			// Must run after dc is assigned, because the export directory is read from the
			// database.
			SetFilePath();
		}
		#endregion
		#region Metody

		public string ExportToFile()
		{
			string exportFileName;
			// Returns false only when the directory is missing and the user declines to create it
			// in the dialog.
			if(! CheckIfPathExist())
				throw new ExportDataException(("Eksport nie jest możliwy, nie został utworzony katalog " + FilePath + " lub nie ma do niego dostępu"),ResultCode.ERROR_NO_DIRECTORY);

			// The name is the prefix plus today's date, so a second export on the same day stops
			// at the existence check below.
			exportFileName = FilePath + "\\" + GetFileName();
			// sprawdzamy czy dzisiejszy eksport jest już utworzony
			if(File.Exists(exportFileName))
				throw new ExportDataException("Plik z dzisiejszym ekportem istnieje. Aby zapisać nowy eksport, prosze usnąć plik " + exportFileName,ResultCode.ERROR_FILE_EXIST);

			
			// pobieramy dane dealera
			Hashtable	dealer = GetDealerInfo();
			// pobieramy dane pojazdu z zalącznikami
			string sql = "SELECT * FROM viewEksportDanych";
			SQLiteResultSet rs = new SQLiteResultSet();

			int		numRecords;
			try{
				// Counting first means an empty view fails before any file is created. The
				// EMPTY_RECORD_SET exception is not a DatabaseConnectException, so the catch below
				// lets it through unchanged.
				numRecords = dc.RecordCount(sql);
				if(numRecords==0)
					throw new ExportDataException(GetMessageForError(ResultCode.EMPTY_RECORD_SET),ResultCode.EMPTY_RECORD_SET);
			}catch(DatabaseConnectException ex){
				throw new ExportDataException(GetMessageForError(ResultCode.ERROR_DATABASE,ex.Message),ResultCode.ERROR_DATABASE);
			}
			try{
				rs =dc.Execute(sql);
			}catch(DatabaseConnectException error){
				throw new ExportDataException(GetMessageForError(ResultCode.ERROR_DATABASE,error.Message),ResultCode.ERROR_DATABASE);
			}


			try{
				// teraz utworzmy plik
				FileStream fileOpen = new FileStream(exportFileName, System.IO.FileMode.Create);
				BinaryWriter fileWriter	= new BinaryWriter(fileOpen);
			
				rs.Reset();
				Hashtable row;
		
				while(rs.IsMoreData){
					row = rs.GetRowHash();
					// Each line has three dealer fields and thirteen vehicle fields, followed by
					// six empty fields and a bare newline. A column missing from the row gives
					// null from the Hashtable, which becomes an empty field.
					string buff = ChangeCommaToDot(dealer["nazwa"]) +"," +
						ChangeCommaToDot(dealer["ulica_dom"]) + "," +
						ChangeCommaToDot(dealer["kod_miasto"]) + "," +						
						ChangeCommaToDot(row["marka_typ_model"]) +"," +
						ChangeCommaToDot(row["rodzaj_przeznaczenie"]) +"," +
						ChangeCommaToDot(row["nr_vin"]) +"," +
						ChangeCommaToDot(row["nr_silnika"]) +"," +
						ChangeCommaToDot(row["pojemnosc_moc"]) +"," +
						ChangeCommaToDot(row["dop_masa_przyczepy"]) +"," +
						ChangeCommaToDot(row["liczba_miejsc"]) +"," +
						ChangeCommaToDot(row["swiad_homologacji"]) +"," +
						ChangeCommaToDot(row["rok_produkcji"]) +"," +
						ChangeCommaToDot(row["dop_masa"]) +"," +
						ChangeCommaToDot(row["dop_ladownosc"]) +"," +
						ChangeCommaToDot(row["nacisk"]) +"," +
						ChangeCommaToDot(row["liczba_osi"]) +",,,,,,\n";
					// BinaryWriter writes the raw bytes with no length prefix. Characters that
					// code page 1250 cannot represent are replaced by the encoding's fallback.
					fileWriter.Write(UTF2CodePage(buff,1250)); // używamy UTF ponieważ w bazie danych są znaki Unicode

				}
				fileWriter.Close();
				fileOpen.Close();
				// zapiszmy wszystkie dane w tablicach
				SetExportInDatabase(exportFileName, rs);
			}
			catch(UnauthorizedAccessException notPermit){
				throw new ExportDataException(GetMessageForError(ResultCode.ERROR_FILE_OPEN,"Brak uprawanień dostępu do pliku!\n"+ notPermit.Message),ResultCode.ERROR_FILE_OPEN);
			}

			return exportFileName;
		}


		/// <summary>
		/// Null becomes an empty field. For example, "2,0" keeps its digits but has its comma
		/// replaced by EKSPORT_COMMA.
		/// </summary>
		private string ChangeCommaToDot(object input)
		{
			if(input==null)
				return "";
			return (input.ToString().Replace(',',EKSPORT_COMMA));		
		}


		/// <summary>
		/// Konwersja ciągu Unicode na podaną stronę kodową, jest to wymagane ponieważ bazy danych przechowuje dane w Unicode
		/// </summary>
		/// <param name="str">ciąg z bazy danych</param>
		/// <param name="codePage">numer strony kodowej</param>
		/// <returns>byte[] z ciągiem w kodowaniu 'codePage'</returns>
		public static byte[] UTF2CodePage(string str,int codePage)

		{
			return System.Text.Encoding.GetEncoding(codePage).GetBytes(str);
		}

		/// <summary>
		/// The SMTP server, sender and subject come from the database. The recipient always comes
		/// from the App.config key mailTo. defaultServerSMTP is read only when the database server
		/// value is null or empty. Each of the three stages wraps its failure in its own
		/// ResultCode.
		/// </summary>
		public void SendFile(string fileName){
			// Pobranie i zmiana parametrow konfiguracji
			string	serwerSMTP = "";
			string fromAddress  = "";
                        string toAddress ="";
                        string configValue ="";
                        string subject="";
		
			try{
				serwerSMTP = dc.GetConfigurationValue("serwer_smtp");
				fromAddress = dc.GetConfigurationValue("adres_email");
				subject = "Eksport danych: " + dc.GetConfigurationValue("nazwa");
        		}catch(Exception ex){
				throw new ExportDataException(GetMessageForError(ResultCode.ERROR_DATABASE,ex.Message),ResultCode.ERROR_DATABASE);
			}
			
			// pobieranie parametrów (serwer SMTP i adres e-mail) z pliku konfiguracyjnego App.Config
			string paramName="";
			
			try{
				AppSettingsReader sr = new AppSettingsReader();
				
				paramName = "mailTo";
				// Asks the reader for a string value, since configValue is a string.
				configValue = Convert.ToString(sr.GetValue(paramName, configValue.GetType()));
				toAddress = configValue;

                   		
				if(serwerSMTP == null || serwerSMTP == ""){
					paramName = "defaultServerSMTP";
					configValue = Convert.ToString(sr.GetValue(paramName, configValue.GetType()));
					serwerSMTP = configValue;
				}

			}
			catch(Exception ex){
				throw new ExportDataException(GetMessageForError(ResultCode.ERROR_READ_CONFIG, "Parametr " + paramName + "\n" + ex.Message),ResultCode.ERROR_READ_CONFIG);
			}
				
			// END: Pobranie i zmiana parametrow konfiguracji


			// Wysyłanie e-maila
			try{
				// Construct message
				MailMessage message	 = new MailMessage();
				message.From		 = fromAddress ;
				message.To			 = toAddress  ;
				message.Subject		 = subject ;
				message.BodyFormat	 = MailFormat.Text;
				message.Body		 = "Dane z importu";


				// The export file is attached as Base64 and read from the path passed in.
				MailAttachment attachment= new MailAttachment(fileName,System.Web.Mail.MailEncoding.Base64);
				message.Attachments.Add(attachment);

				// SmtpServer is a static setting, so it stays in effect for later sends in the
				// same process.
				SmtpMail.SmtpServer=serwerSMTP;
				SmtpMail.Send(message);
			}
			catch(Exception ex){
				throw new ExportDataException(GetMessageForError(ResultCode.ERROR_MAIL_SENT, "Wysyłka się nie powiodła, sprawdź czy adres mailowy jest poprawny" + ex.Message),ResultCode.ERROR_MAIL_SENT);
			}

		}

		/// <summary>
		/// Maps each ResultCode to its Polish message; any value without a case yields an empty
		/// string.
		/// </summary>
		public static string GetMessageForError(ExportData.ResultCode errorCode){
			// Zwraca opis błedu dla danego kodu
			string message;
			switch (errorCode){
				case ResultCode.OK:{
					message = "OK";
					break;
				}
				case ResultCode.EMPTY_RECORD_SET:{
					message = "Brak rekordów do eksportu";
					break;
				}
				case ResultCode.ERROR:{
					message = "Błąd";
					break;
				}
				case ResultCode.ERROR_FILE_OPEN:{
					message = "Błąd przy dostępie do pliku";
					break;
				}
				case ResultCode.ERROR_DIR_CREATE:{
					message = "Błąd przy tworzeniu katalogu";
					break;
				}

				case ResultCode.ERROR_DATABASE:{
					message = "Błąd przy łaczności z bazą danych";
					break;
				}
				case ResultCode.ERROR_READ_CONFIG:{
					message = "Błąd podczas odczytu pliku konfiguracji (brak pliku lub odpowiedniego klucza)";
					break;
				}
				case ResultCode.ERROR_MAIL_SENT:{
					message = "Bład przy wysłaniu maila z załączonym eksportem, wiadomość nie została wysłana.";
					break;
				}
				case ResultCode.ERROR_FILE_EXIST:{
					message = "Plik już istnieje";
					break;
				}
				case ResultCode.ERROR_NO_DIRECTORY:{
					message = "Brak aktalogu do zapisu pliku";
					break;
				}
				default:{
					message = "";
					break;
				}
			}
			return message;
		}

		public static string GetMessageForError(ExportData.ResultCode errorCode, string extraInfo){
			// Appends the extra text on a new line, e.g. ERROR_DATABASE with "x" gives the
			// database message, then "\nx".
			string message = GetMessageForError(errorCode);
			message+="\n" + extraInfo;
			return message;
		}


		/// <summary>
		/// If the file row cannot be inserted, an exception is thrown. For each vehicle it inserts
		/// a tabEksport row with state 1 and clears do_eksportu. Failures on a single vehicle only
		/// show a message box, and the loop moves on to the next vehicle.
		/// </summary>
		private void SetExportInDatabase(string fileName, SQLiteResultSet resultSet){
			// Zmiena danych w bazie - flagi eksportu
			string sql;
			DateTime time = DateTime.Now;

			// Stored as year-month-day with a four-digit year. The same value goes into both
			// tables.
			string now = time.ToString("yyyy")+"-"
				+time.ToString("MM")+ "-"
				+time.ToString("dd");
			// zapis do tabeli z plikami eksportu
			sql = "INSERT INTO tabPlikEksportu (nazwa_pliku, data) VALUES ("+
				DatabaseConnect.Quote(fileName)+ ", " +
				DatabaseConnect.Quote(now) + ");";

			try{
				dc.Execute(sql);
			}
			catch(DatabaseConnectException error){
				throw new ExportDataException(GetMessageForError(ResultCode.ERROR_DATABASE,error.Message),ResultCode.ERROR_DATABASE);
			}
			// ID dodanego rekordu
			int idPlikEksportu = dc.GetLastInsertID();

			// dodanie fladg eksportu
			Hashtable row;
			resultSet.Reset();
			while(resultSet.IsMoreData){
				row = resultSet.GetRowHash();
				sql = "INSERT INTO tabEksport (id_pojazd, id_plik_eksportu, stan_eksportu, data_eksportu) VALUES (";
				sql = sql +DatabaseConnect.Quote(row["id_pojazd"]) +", ";
				sql = sql +DatabaseConnect.Quote(idPlikEksportu) +", ";
				sql = sql +DatabaseConnect.Quote(1) +", ";
				sql = sql +DatabaseConnect.Quote(now)+ ");";
				try{
					dc.Execute(sql);
				}
				catch(DatabaseConnectException error){
					System.Windows.Forms.MessageBox.Show(error.Message,"Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);			
				}
				sql = "UPDATE tabPojazd SET do_eksportu='False' WHERE id_pojazd=";
				sql = sql + DatabaseConnect.Quote(row["id_pojazd"]);

				try{
					dc.Execute(sql);
				}
				catch(DatabaseConnectException error){
					System.Windows.Forms.MessageBox.Show(error.Message,"Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);			
				}
			}
		}

		private string GetFileName(){
			// Zwraca nazwę pliku wyjściowego
			string fileName = GetFilePrefix();
			DateTime time = DateTime.Now;
			// Result is the prefix, then six digits yyMMdd, then ".kpi".
			fileName = fileName+time.ToString("yy")
				+time.ToString("MM")
				+time.ToString("dd")
				+".kpi";
			return fileName;
		}

		private string GetFilePrefix(){
			// Zwraca przedrostek pliku z tabeli tabKonfiguracja
			string prefix="";
			try{
				prefix = dc.GetConfigurationValue("przedrostek");
			}
			catch{}
			if(prefix == null || prefix =="")			
				prefix = "ANONIM";

			return prefix;
		}

		/// <summary>
		/// May block on a modal dialog. Exceptions from CreateDirectory are not caught here.
		/// </summary>
		private bool CheckIfPathExist()
		{
			// sprawdz czy istnieje aktalog
			if (!Directory.Exists(FilePath))
				// jeżeli nie to go utwórz
				if (MessageBox.Show("Brak katalogu dla danych eksportu, utworzyć?", "Brak katalogu",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Directory.CreateDirectory(FilePath);
				}
				else
					return false;
			return true;
		}

		/// <summary>
		/// Maps each tabKonfiguracja name to its value. A duplicate or null name makes
		/// Hashtable.Add throw, and that is reported as ERROR_DATABASE.
		/// </summary>
		private Hashtable GetDealerInfo()
		{
			// Pobranie informacji o dealerze
			Hashtable ht = new Hashtable();
			Hashtable retHash = new Hashtable();
			SQLiteResultSet rs = new SQLiteResultSet();
			string sql = "SELECT * FROM tabKonfiguracja";
			try{
				rs = dc.Execute(sql);
				for(int i=0;i<rs.Rows.Count;i++){
					ht = rs.GetRowHash(i);
					retHash.Add(ht["nazwa"], ht["wartosc"]);
				}
			}
			catch(Exception ex){
				throw new ExportDataException("Bład podczas odczytu konfiguracja z bazy danych\n"+ex.Message,ResultCode.ERROR_DATABASE);
			}
			return retHash;
		}
	
		/// <summary>
		/// Any failure reading katalog_eksportu falls back to the fixed drive root.
		/// </summary>
		private void SetFilePath(){

			try{
				FilePath = dc.GetConfigurationValue("katalog_eksportu");
			}
			catch{
				FilePath = "c:\\";
			}
		}
		#endregion
	}
}
