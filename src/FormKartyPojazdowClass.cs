using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using SQLite.NET;

namespace KartyPojazdowDealer
{
	public class FormKartyPojazdowClass : System.Windows.Forms.Form
	{
		// zmienne globalne
		private int IdPojazd;							// pojazd, na którego karcie obecnie pracujemy
		private bool formChanged;						// przechowuje informację czy użytkownik coś zmienił na formatce
		private bool newRecord;							// przechowuje informację czy obecnie operujemy na nowym rekordzie
		private int AllRecords;							// informuje ile mamy wszystkich rekordów
		private int CurrentRecord;						// przechowuje informację na którym rekordzie obecnie pracujemy
		// zbiór danych z informacjami o eksportach aktualnego rekordu
		private System.Data.DataSet informacjeEksportu;

		// obiekt połączenia z bazą danych
		private DatabaseConnect dc;

		#region Variables of the form
		private System.Windows.Forms.Label labMarkaTypModel;
		private System.Windows.Forms.Label labRodzajPrzeznaczenie;
		private System.Windows.Forms.Label labNrVIN;
		private System.Windows.Forms.Label labNrSilnika;
		private System.Windows.Forms.Label labPojemnoscMoc;
		private System.Windows.Forms.Label labDopMasaPrzyczepy;
		private System.Windows.Forms.Label labLiczbaMiejsc;
		private System.Windows.Forms.Label labSwiadHomologacji;
		private System.Windows.Forms.Label labRokProdukcji;
		private System.Windows.Forms.Label labDopMasa;
		private System.Windows.Forms.Label labDopLadownosc;
		private System.Windows.Forms.Label labNacisk;
		private System.Windows.Forms.Label labLiczbaOsi;
		private System.Windows.Forms.TextBox txtNrVIN;
		private System.Windows.Forms.TextBox txtNrSilnika;
		private System.Windows.Forms.TextBox txtPojemnoscMoc;
		private System.Windows.Forms.TextBox txtDopMasaPrzyczepy;
		private System.Windows.Forms.TextBox txtLiczbaMiejsc;
		private System.Windows.Forms.TextBox txtSwiadHomologacji;
		private System.Windows.Forms.TextBox txtRokProdukcji;
		private System.Windows.Forms.TextBox txtDopMasa;
		private System.Windows.Forms.TextBox txtDopLadownosc;
		private System.Windows.Forms.TextBox txtNacisk;
		private System.Windows.Forms.Button butFirstRecord;
		private System.Windows.Forms.Button butPreviousRecord;
		private System.Windows.Forms.Button butNexRecord;
		private System.Windows.Forms.Button butLastRecord;
		private System.Windows.Forms.Button butNewRecord;
		private System.Windows.Forms.TextBox txtLiczbaOsi;
		private System.Windows.Forms.Button butSaveRecord;
		private System.Windows.Forms.CheckBox chkDoEksportu;
		private System.Windows.Forms.Label labDoEksportu;
		private System.Windows.Forms.Label labWystawiajacyKarte;
		private System.Windows.Forms.TextBox txtWystawiajacyKarte;
		private System.Windows.Forms.GroupBox grbKartaPojazdu;
		private System.Windows.Forms.ComboBox cbxMarkaTypModel;
		private System.Windows.Forms.ComboBox cbxRodzajPrzeznaczenie;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItemZamknij;
		private System.Windows.Forms.MenuItem menuItemEksport;
		private System.Windows.Forms.Panel panelOperacjeNaRekordach;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItemPlik;
		private System.Windows.Forms.MenuItem menuItemPomoc;
		private System.Windows.Forms.MenuItem menuItemOProgramie;
		private System.Windows.Forms.MenuItem menuItemEdycja;
		private System.Windows.Forms.MenuItem menuItemUsunRekord;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.MenuItem menuItemKonfiguracja;
		private System.Windows.Forms.MenuItem menuItemChangeLog;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.DataGrid dataGridDaneEksportu;
		private System.ComponentModel.IContainer components;
		#endregion

		// poniżej wszystkie pola, które prezentowane są na formatce podzielone na pary
		// pole do odczytu i do zapisu
		#region Properties of the form
		public string DopLadownosc
		{
			get { return this.txtDopLadownosc.Text ;}
			set { this.txtDopLadownosc.Text = value ; }
		}

		public string DopMasa
		{
			get { return this.txtDopMasa.Text ;}
			set { this.txtDopMasa.Text = value ; }
		}

		public string DopMasaPrzyczepy 
		{
			get { return this.txtDopMasaPrzyczepy.Text ;}
			set { this.txtDopMasaPrzyczepy.Text = value ; }
		}

		public string LiczbaMiejsc
		{
			get { return this.txtLiczbaMiejsc.Text ;}
			set { this.txtLiczbaMiejsc.Text = value ; }
		}

		public string LiczbaOsi
		{
			get { return this.txtLiczbaOsi.Text ;}
			set { this.txtLiczbaOsi.Text = value ; }
		}

		public string Nacisk
		{
			get { return this.txtNacisk.Text ;}
			set { this.txtNacisk.Text = value ; }
		}

		public string NrSilnika
		{
			get { return this.txtNrSilnika.Text ;}
			set { this.txtNrSilnika.Text = value ; }
		}

		public string NrVIN
		{
			get { return this.txtNrVIN.Text ;}
			set { this.txtNrVIN.Text = value ; }
		}

		public string PojemnoscMoc
		{
			get { return this.txtPojemnoscMoc.Text ;}
			set { this.txtPojemnoscMoc.Text = value ; } 
		}
		
		public string RokProdukcji
		{
			get { return this.txtRokProdukcji.Text ;}
			set { this.txtRokProdukcji.Text = value ; }
		}

		public string SwiadHomologacji
		{
			get { return this.txtSwiadHomologacji.Text ;}
			set { this.txtSwiadHomologacji.Text = value ; }
		}

		public string MarkaTypModel
		{
			get {return this.cbxMarkaTypModel.Text ; }
			set {
				// Text = null zdejmuje też zaznaczenie (tu i w RodzajPrzeznaczenie); pod Mono Text = ""
				// zostawia SelectedIndex i ta sama pozycja listy nie pokazałaby się w następnym rekordzie
				// A non-empty value is selected by an exact match of the list item (Items.IndexOf). If no
				// list item equals it, SelectedIndex becomes -1 and the combobox shows no text, so the
				// value is dropped from the form.
				if ( (value == "") || (value == null) ) this.cbxMarkaTypModel.Text = null ;
				else this.cbxMarkaTypModel.SelectedIndex = this.cbxMarkaTypModel.Items.IndexOf( value ) ; 
			}
		}

		public string RodzajPrzeznaczenie
		{
			get { return this.cbxRodzajPrzeznaczenie.Text ; }
			set {
				if ( (value == "") || (value == null) ) this.cbxRodzajPrzeznaczenie.Text = null ; 
				else this.cbxRodzajPrzeznaczenie.SelectedIndex = this.cbxRodzajPrzeznaczenie.Items.IndexOf( value ) ; 
			}
		}

		public bool DoEksportu
		{
			get { return this.chkDoEksportu.Checked ; }
			set { this.chkDoEksportu.Checked = value ; } 
		}

		public string WystawiajacyKarte
		{
			get { return this.txtWystawiajacyKarte.Text ; }
			set { this.txtWystawiajacyKarte.Text = value ; } 
		}

		#endregion

		// konstruktor, cześć zmiennych jest inicjowana
		public FormKartyPojazdowClass()
		{
			InitializeComponent();
			// przed połączeniem się do bazy należy skonwertować (lub utworzyć -w zależności od wersji) bazę danych
			// dzięki temu nowa wersja programu może działać dalej
			try
			{
				// This runs before dc is assigned so the database is created or converted before
				// the first query. A failure here is only reported, and the connection is still
				// attempted below.
				this.UpgradeDatabase(); // jeżeli baza danych nie istniałaby, to już w tym momencie zostałaby utworzona
			}
			catch (DatabaseConnectException databaseConnectException)
			{
				MessageBox.Show("Bład podczas aktualizacji bazy danych\r\n" +	
					databaseConnectException.Message,
					"Bład",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			try
			{
				this.dc = KartyPojazdowDealer.DatabaseConnect.GetDatabaseConnect();
			}
			catch(DatabaseConnectException databaseConnectException)
			{
				MessageBox.Show("Bład podczas łączenia z bazą danych\r\n" +	
					databaseConnectException.Message,
					"Bład",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			// dopóki w konfiguracji znajdują się nieuzupełnione pola, wyświetlany jest 
			// formularz z informacjami dotyczącymi dealera
			while(this.CheckIfDealerIsComplete() == false)
			{
				this.ShowFormDaneDealera();
			}
			
			// wypełniane są listy obiektów combobox danymi z bazy
			this.RequeryMarkaTypModel();
			this.RequeryRodzajPrzeznaczenie();
			
			// pobierana jest informacja z bazy danych, o ilości wszystkich rekordów
			this.AllRecords = this.dc.RecordCount("tabPojazd") ; 
			// aktualny rekord poczatkowo jest ustawiony na 1
			this.CurrentRecord = 1 ; 
			// jeżeli baza nie posiada rekordów, dodaje się rekord
			if (this.AllRecords == 0) this.AddNewRecord() ; 
			// w przeciwnym przypadku wyświetlamy pierwszy rekord
			else this.FirstRecord() ; 
			// na koniec obecna wartość zmiennej formChanged ustawiana jest na false
			// dzięki temu program nie pyta za każdym razem czy ma zapiac rekord,
			// jeżeli użytkownik coś zmieni na formatce, to zmienna ta zostanie ustawiona na true
			// , co spowoduje, że będzie wyświetlane pytanie o zapisanie rekordu
			this.formChanged = false ;
			this.MakeDataGridDaneEksportu();
		}

		// metoda ta jest wołana w momencie zwalniania zasobów alokowanych do okna
		// zwalniane są tutaj komponenty formatki
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void UpgradeDatabase() // metoda ta odpowiada za konwersję lub powstanie nowej bazy danych
		{
			try
			{
				// The returned object is not kept; the call is made for its side effect of
				// creating or converting the database. Errors are rethrown so the constructor can
				// report them.
				DatabaseConnect.GetDatabaseConnect() ;
			}
			catch(DatabaseConnectException databaseConnectException)
			{
				// jako że metoda UpgradeDatabase jest wyołana przed połączeniem z baząd danych
				// należy wyświetlić komunikat (jest to zrobione w konstruktorze klasy FormKartyPojazdowClass)
				throw databaseConnectException ;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormKartyPojazdowClass));
			this.labMarkaTypModel = new System.Windows.Forms.Label();
			this.labRodzajPrzeznaczenie = new System.Windows.Forms.Label();
			this.labNrVIN = new System.Windows.Forms.Label();
			this.labNrSilnika = new System.Windows.Forms.Label();
			this.labPojemnoscMoc = new System.Windows.Forms.Label();
			this.labDopMasaPrzyczepy = new System.Windows.Forms.Label();
			this.labLiczbaMiejsc = new System.Windows.Forms.Label();
			this.labSwiadHomologacji = new System.Windows.Forms.Label();
			this.labRokProdukcji = new System.Windows.Forms.Label();
			this.labDopMasa = new System.Windows.Forms.Label();
			this.labDopLadownosc = new System.Windows.Forms.Label();
			this.labNacisk = new System.Windows.Forms.Label();
			this.labLiczbaOsi = new System.Windows.Forms.Label();
			this.txtNrVIN = new TextBoxWithoutComma();
			this.txtNrSilnika = new TextBoxWithoutComma();
			this.txtPojemnoscMoc = new TextBoxWithoutComma();
			this.txtDopMasaPrzyczepy = new TextBoxWithoutComma();
			this.txtLiczbaMiejsc = new TextBoxWithoutComma();
			this.txtSwiadHomologacji = new TextBoxWithoutComma();
			this.txtRokProdukcji = new TextBoxWithoutComma();
			this.txtDopMasa = new TextBoxWithoutComma();
			this.txtDopLadownosc = new TextBoxWithoutComma();
			this.txtNacisk = new TextBoxWithoutComma();
			this.butFirstRecord = new System.Windows.Forms.Button();
			this.butPreviousRecord = new System.Windows.Forms.Button();
			this.butNexRecord = new System.Windows.Forms.Button();
			this.butLastRecord = new System.Windows.Forms.Button();
			this.butNewRecord = new System.Windows.Forms.Button();
			this.txtLiczbaOsi = new TextBoxWithoutComma();
			this.butSaveRecord = new System.Windows.Forms.Button();
			this.labDoEksportu = new System.Windows.Forms.Label();
			this.chkDoEksportu = new System.Windows.Forms.CheckBox();
			this.labWystawiajacyKarte = new System.Windows.Forms.Label();
			this.txtWystawiajacyKarte = new System.Windows.Forms.TextBox();
			this.grbKartaPojazdu = new System.Windows.Forms.GroupBox();
			this.cbxMarkaTypModel = new System.Windows.Forms.ComboBox();
			this.cbxRodzajPrzeznaczenie = new System.Windows.Forms.ComboBox();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItemPlik = new System.Windows.Forms.MenuItem();
			this.menuItemEksport = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItemKonfiguracja = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemZamknij = new System.Windows.Forms.MenuItem();
			this.menuItemEdycja = new System.Windows.Forms.MenuItem();
			this.menuItemUsunRekord = new System.Windows.Forms.MenuItem();
			this.menuItemPomoc = new System.Windows.Forms.MenuItem();
			this.menuItemChangeLog = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemOProgramie = new System.Windows.Forms.MenuItem();
			this.panelOperacjeNaRekordach = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.dataGridDaneEksportu = new System.Windows.Forms.DataGrid();
			this.grbKartaPojazdu.SuspendLayout();
			this.panelOperacjeNaRekordach.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridDaneEksportu)).BeginInit();
			this.SuspendLayout();
			// 
			// labMarkaTypModel
			// 
			this.labMarkaTypModel.Location = new System.Drawing.Point(16, 72);
			this.labMarkaTypModel.Name = "labMarkaTypModel";
			this.labMarkaTypModel.Size = new System.Drawing.Size(100, 16);
			this.labMarkaTypModel.TabIndex = 0;
			this.labMarkaTypModel.Text = "Marka, typ, model";
			// 
			// labRodzajPrzeznaczenie
			// 
			this.labRodzajPrzeznaczenie.Location = new System.Drawing.Point(16, 120);
			this.labRodzajPrzeznaczenie.Name = "labRodzajPrzeznaczenie";
			this.labRodzajPrzeznaczenie.Size = new System.Drawing.Size(136, 16);
			this.labRodzajPrzeznaczenie.TabIndex = 1;
			this.labRodzajPrzeznaczenie.Text = "Rodzaj, przeznaczenie";
			// 
			// labNrVIN
			// 
			this.labNrVIN.Location = new System.Drawing.Point(16, 168);
			this.labNrVIN.Name = "labNrVIN";
			this.labNrVIN.Size = new System.Drawing.Size(248, 16);
			this.labNrVIN.TabIndex = 2;
			this.labNrVIN.Text = "Nr VIN/ nr nadwozia / podwozia";
			// 
			// labNrSilnika
			// 
			this.labNrSilnika.Location = new System.Drawing.Point(16, 216);
			this.labNrSilnika.Name = "labNrSilnika";
			this.labNrSilnika.Size = new System.Drawing.Size(152, 16);
			this.labNrSilnika.TabIndex = 3;
			this.labNrSilnika.Text = "Nr silnika";
			// 
			// labPojemnoscMoc
			// 
			this.labPojemnoscMoc.Location = new System.Drawing.Point(224, 216);
			this.labPojemnoscMoc.Name = "labPojemnoscMoc";
			this.labPojemnoscMoc.Size = new System.Drawing.Size(112, 16);
			this.labPojemnoscMoc.TabIndex = 4;
			this.labPojemnoscMoc.Text = "Pojemność, moc";
			// 
			// labDopMasaPrzyczepy
			// 
			this.labDopMasaPrzyczepy.Location = new System.Drawing.Point(16, 264);
			this.labDopMasaPrzyczepy.Name = "labDopMasaPrzyczepy";
			this.labDopMasaPrzyczepy.Size = new System.Drawing.Size(200, 16);
			this.labDopMasaPrzyczepy.TabIndex = 5;
			this.labDopMasaPrzyczepy.Text = "Dop. masa całkowita przyczepy";
			// 
			// labLiczbaMiejsc
			// 
			this.labLiczbaMiejsc.Location = new System.Drawing.Point(224, 264);
			this.labLiczbaMiejsc.Name = "labLiczbaMiejsc";
			this.labLiczbaMiejsc.Size = new System.Drawing.Size(104, 16);
			this.labLiczbaMiejsc.TabIndex = 6;
			this.labLiczbaMiejsc.Text = "Liczba miejsc";
			// 
			// labSwiadHomologacji
			// 
			this.labSwiadHomologacji.Location = new System.Drawing.Point(352, 32);
			this.labSwiadHomologacji.Name = "labSwiadHomologacji";
			this.labSwiadHomologacji.Size = new System.Drawing.Size(144, 23);
			this.labSwiadHomologacji.TabIndex = 7;
			this.labSwiadHomologacji.Text = "Świadectwo homologacji";
			// 
			// labRokProdukcji
			// 
			this.labRokProdukcji.Location = new System.Drawing.Point(352, 72);
			this.labRokProdukcji.Name = "labRokProdukcji";
			this.labRokProdukcji.TabIndex = 8;
			this.labRokProdukcji.Text = "Rok produkcji";
			// 
			// labDopMasa
			// 
			this.labDopMasa.Location = new System.Drawing.Point(352, 120);
			this.labDopMasa.Name = "labDopMasa";
			this.labDopMasa.Size = new System.Drawing.Size(136, 23);
			this.labDopMasa.TabIndex = 9;
			this.labDopMasa.Text = "Dop. masa całkowita";
			// 
			// labDopLadownosc
			// 
			this.labDopLadownosc.Location = new System.Drawing.Point(352, 168);
			this.labDopLadownosc.Name = "labDopLadownosc";
			this.labDopLadownosc.Size = new System.Drawing.Size(144, 23);
			this.labDopLadownosc.TabIndex = 10;
			this.labDopLadownosc.Text = "Dopuszczalna ładowność";
			// 
			// labNacisk
			// 
			this.labNacisk.Location = new System.Drawing.Point(352, 216);
			this.labNacisk.Name = "labNacisk";
			this.labNacisk.Size = new System.Drawing.Size(160, 23);
			this.labNacisk.TabIndex = 11;
			this.labNacisk.Text = "Naj. dop. nacisk osi";
			// 
			// labLiczbaOsi
			// 
			this.labLiczbaOsi.Location = new System.Drawing.Point(352, 264);
			this.labLiczbaOsi.Name = "labLiczbaOsi";
			this.labLiczbaOsi.TabIndex = 12;
			this.labLiczbaOsi.Text = "Liczba osi";
			// 
			// txtNrVIN
			// 
			this.txtNrVIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtNrVIN.Location = new System.Drawing.Point(16, 184);
			this.txtNrVIN.MaxLength = 34;
			this.txtNrVIN.Name = "txtNrVIN";
			this.txtNrVIN.Size = new System.Drawing.Size(328, 22);
			this.txtNrVIN.TabIndex = 3;
			this.txtNrVIN.Text = "";
			this.txtNrVIN.TextChanged += new System.EventHandler(this.txtNrVIN_TextChanged);
			// 
			// txtNrSilnika
			// 
			this.txtNrSilnika.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtNrSilnika.Location = new System.Drawing.Point(16, 232);
			this.txtNrSilnika.MaxLength = 21;
			this.txtNrSilnika.Name = "txtNrSilnika";
			this.txtNrSilnika.Size = new System.Drawing.Size(200, 22);
			this.txtNrSilnika.TabIndex = 4;
			this.txtNrSilnika.Text = "";
			this.txtNrSilnika.TextChanged += new System.EventHandler(this.txtNrSilnika_TextChanged);
			// 
			// txtPojemnoscMoc
			// 
			this.txtPojemnoscMoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtPojemnoscMoc.Location = new System.Drawing.Point(224, 232);
			this.txtPojemnoscMoc.MaxLength = 17;
			this.txtPojemnoscMoc.Name = "txtPojemnoscMoc";
			this.txtPojemnoscMoc.Size = new System.Drawing.Size(120, 22);
			this.txtPojemnoscMoc.TabIndex = 5;
			this.txtPojemnoscMoc.Text = "";
			this.txtPojemnoscMoc.TextChanged += new System.EventHandler(this.txtPojemnoscMoc_TextChanged);
			// 
			// txtDopMasaPrzyczepy
			// 
			this.txtDopMasaPrzyczepy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtDopMasaPrzyczepy.Location = new System.Drawing.Point(16, 280);
			this.txtDopMasaPrzyczepy.MaxLength = 18;
			this.txtDopMasaPrzyczepy.Name = "txtDopMasaPrzyczepy";
			this.txtDopMasaPrzyczepy.Size = new System.Drawing.Size(200, 22);
			this.txtDopMasaPrzyczepy.TabIndex = 6;
			this.txtDopMasaPrzyczepy.Text = "";
			this.txtDopMasaPrzyczepy.TextChanged += new System.EventHandler(this.txtDopMasaPrzyczepy_TextChanged);
			// 
			// txtLiczbaMiejsc
			// 
			this.txtLiczbaMiejsc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtLiczbaMiejsc.Location = new System.Drawing.Point(224, 280);
			this.txtLiczbaMiejsc.MaxLength = 3;
			this.txtLiczbaMiejsc.Name = "txtLiczbaMiejsc";
			this.txtLiczbaMiejsc.Size = new System.Drawing.Size(120, 22);
			this.txtLiczbaMiejsc.TabIndex = 7;
			this.txtLiczbaMiejsc.Text = "";
			this.txtLiczbaMiejsc.TextChanged += new System.EventHandler(this.txtLiczbaMiejsc_TextChanged);
			// 
			// txtSwiadHomologacji
			// 
			this.txtSwiadHomologacji.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtSwiadHomologacji.Location = new System.Drawing.Point(352, 48);
			this.txtSwiadHomologacji.MaxLength = 24;
			this.txtSwiadHomologacji.Name = "txtSwiadHomologacji";
			this.txtSwiadHomologacji.Size = new System.Drawing.Size(160, 22);
			this.txtSwiadHomologacji.TabIndex = 8;
			this.txtSwiadHomologacji.Text = "";
			this.txtSwiadHomologacji.TextChanged += new System.EventHandler(this.txtSwiadHomologacji_TextChanged);
			// 
			// txtRokProdukcji
			// 
			this.txtRokProdukcji.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtRokProdukcji.Location = new System.Drawing.Point(352, 88);
			this.txtRokProdukcji.MaxLength = 4;
			this.txtRokProdukcji.Name = "txtRokProdukcji";
			this.txtRokProdukcji.Size = new System.Drawing.Size(160, 22);
			this.txtRokProdukcji.TabIndex = 9;
			this.txtRokProdukcji.Text = "";
			this.txtRokProdukcji.TextChanged += new System.EventHandler(this.txtRokProdukcji_TextChanged);
			// 
			// txtDopMasa
			// 
			this.txtDopMasa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtDopMasa.Location = new System.Drawing.Point(352, 136);
			this.txtDopMasa.MaxLength = 16;
			this.txtDopMasa.Name = "txtDopMasa";
			this.txtDopMasa.Size = new System.Drawing.Size(160, 22);
			this.txtDopMasa.TabIndex = 10;
			this.txtDopMasa.Text = "";
			this.txtDopMasa.TextChanged += new System.EventHandler(this.txtDopMasa_TextChanged);
			// 
			// txtDopLadownosc
			// 
			this.txtDopLadownosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtDopLadownosc.Location = new System.Drawing.Point(352, 184);
			this.txtDopLadownosc.MaxLength = 16;
			this.txtDopLadownosc.Name = "txtDopLadownosc";
			this.txtDopLadownosc.Size = new System.Drawing.Size(160, 22);
			this.txtDopLadownosc.TabIndex = 11;
			this.txtDopLadownosc.Text = "";
			this.txtDopLadownosc.TextChanged += new System.EventHandler(this.txtDopLadownosc_TextChanged);
			// 
			// txtNacisk
			// 
			this.txtNacisk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtNacisk.Location = new System.Drawing.Point(352, 232);
			this.txtNacisk.MaxLength = 16;
			this.txtNacisk.Name = "txtNacisk";
			this.txtNacisk.Size = new System.Drawing.Size(160, 22);
			this.txtNacisk.TabIndex = 12;
			this.txtNacisk.Text = "";
			this.txtNacisk.TextChanged += new System.EventHandler(this.txtNacisk_TextChanged);
			// 
			// butFirstRecord
			// 
			this.butFirstRecord.AccessibleDescription = "";
			this.butFirstRecord.AccessibleName = "";
			this.butFirstRecord.Location = new System.Drawing.Point(8, 8);
			this.butFirstRecord.Name = "butFirstRecord";
			this.butFirstRecord.Size = new System.Drawing.Size(64, 40);
			this.butFirstRecord.TabIndex = 0;
			this.butFirstRecord.Text = "<<\r\nPierwszy";
			this.toolTip.SetToolTip(this.butFirstRecord, "Pokaż pierwszy rekord");
			this.butFirstRecord.Click += new System.EventHandler(this.butFirstRecord_Click);
			// 
			// butPreviousRecord
			// 
			this.butPreviousRecord.Location = new System.Drawing.Point(72, 8);
			this.butPreviousRecord.Name = "butPreviousRecord";
			this.butPreviousRecord.Size = new System.Drawing.Size(64, 40);
			this.butPreviousRecord.TabIndex = 1;
			this.butPreviousRecord.Text = "<\r\nPoprzedni";
			this.toolTip.SetToolTip(this.butPreviousRecord, "Pokaż poprzedni rekord");
			this.butPreviousRecord.Click += new System.EventHandler(this.butPreviousRecord_Click);
			// 
			// butNexRecord
			// 
			this.butNexRecord.Location = new System.Drawing.Point(136, 8);
			this.butNexRecord.Name = "butNexRecord";
			this.butNexRecord.Size = new System.Drawing.Size(64, 40);
			this.butNexRecord.TabIndex = 2;
			this.butNexRecord.Text = ">\r\nNastępny";
			this.toolTip.SetToolTip(this.butNexRecord, "Pokaż następny rekord");
			this.butNexRecord.Click += new System.EventHandler(this.butNexRecord_Click);
			// 
			// butLastRecord
			// 
			this.butLastRecord.Location = new System.Drawing.Point(200, 8);
			this.butLastRecord.Name = "butLastRecord";
			this.butLastRecord.Size = new System.Drawing.Size(72, 40);
			this.butLastRecord.TabIndex = 3;
			this.butLastRecord.Text = ">>\r\nOstatni";
			this.toolTip.SetToolTip(this.butLastRecord, "Pokaż ostatni rekord");
			this.butLastRecord.Click += new System.EventHandler(this.butLastRecord_Click);
			// 
			// butNewRecord
			// 
			this.butNewRecord.Location = new System.Drawing.Point(272, 8);
			this.butNewRecord.Name = "butNewRecord";
			this.butNewRecord.Size = new System.Drawing.Size(72, 40);
			this.butNewRecord.TabIndex = 4;
			this.butNewRecord.Text = ">*\r\nNowy";
			this.toolTip.SetToolTip(this.butNewRecord, "Nowy rekord");
			this.butNewRecord.Click += new System.EventHandler(this.butNewRecord_Click);
			// 
			// txtLiczbaOsi
			// 
			this.txtLiczbaOsi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtLiczbaOsi.Location = new System.Drawing.Point(352, 280);
			this.txtLiczbaOsi.MaxLength = 3;
			this.txtLiczbaOsi.Name = "txtLiczbaOsi";
			this.txtLiczbaOsi.Size = new System.Drawing.Size(160, 22);
			this.txtLiczbaOsi.TabIndex = 13;
			this.txtLiczbaOsi.Text = "";
			this.txtLiczbaOsi.TextChanged += new System.EventHandler(this.txtLiczbaOsi_TextChanged);
			// 
			// butSaveRecord
			// 
			this.butSaveRecord.Location = new System.Drawing.Point(368, 8);
			this.butSaveRecord.Name = "butSaveRecord";
			this.butSaveRecord.Size = new System.Drawing.Size(88, 40);
			this.butSaveRecord.TabIndex = 5;
			this.butSaveRecord.Text = "&Zapisz rekord";
			this.butSaveRecord.Click += new System.EventHandler(this.butSaveRecord_Click);
			// 
			// labDoEksportu
			// 
			this.labDoEksportu.Location = new System.Drawing.Point(32, 408);
			this.labDoEksportu.Name = "labDoEksportu";
			this.labDoEksportu.Size = new System.Drawing.Size(80, 16);
			this.labDoEksportu.TabIndex = 26;
			this.labDoEksportu.Text = "Do eksportu";
			// 
			// chkDoEksportu
			// 
			this.chkDoEksportu.Location = new System.Drawing.Point(112, 408);
			this.chkDoEksportu.Name = "chkDoEksportu";
			this.chkDoEksportu.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkDoEksportu.Size = new System.Drawing.Size(24, 16);
			this.chkDoEksportu.TabIndex = 1;
			this.chkDoEksportu.CheckStateChanged += new System.EventHandler(this.chkDoEksportu_CheckStateChanged);
			// 
			// labWystawiajacyKarte
			// 
			this.labWystawiajacyKarte.Location = new System.Drawing.Point(16, 32);
			this.labWystawiajacyKarte.Name = "labWystawiajacyKarte";
			this.labWystawiajacyKarte.Size = new System.Drawing.Size(176, 23);
			this.labWystawiajacyKarte.TabIndex = 29;
			this.labWystawiajacyKarte.Text = "Wystawiający kartę";
			// 
			// txtWystawiajacyKarte
			// 
			this.txtWystawiajacyKarte.Enabled = false;
			this.txtWystawiajacyKarte.Location = new System.Drawing.Point(16, 48);
			this.txtWystawiajacyKarte.Name = "txtWystawiajacyKarte";
			this.txtWystawiajacyKarte.ReadOnly = true;
			this.txtWystawiajacyKarte.Size = new System.Drawing.Size(328, 20);
			this.txtWystawiajacyKarte.TabIndex = 0;
			this.txtWystawiajacyKarte.TabStop = false;
			this.txtWystawiajacyKarte.Text = "";
			// 
			// grbKartaPojazdu
			// 
			this.grbKartaPojazdu.Controls.Add(this.txtDopMasaPrzyczepy);
			this.grbKartaPojazdu.Controls.Add(this.labMarkaTypModel);
			this.grbKartaPojazdu.Controls.Add(this.txtLiczbaMiejsc);
			this.grbKartaPojazdu.Controls.Add(this.txtSwiadHomologacji);
			this.grbKartaPojazdu.Controls.Add(this.labRodzajPrzeznaczenie);
			this.grbKartaPojazdu.Controls.Add(this.labNrVIN);
			this.grbKartaPojazdu.Controls.Add(this.txtRokProdukcji);
			this.grbKartaPojazdu.Controls.Add(this.txtDopMasa);
			this.grbKartaPojazdu.Controls.Add(this.txtDopLadownosc);
			this.grbKartaPojazdu.Controls.Add(this.txtNacisk);
			this.grbKartaPojazdu.Controls.Add(this.labDopMasaPrzyczepy);
			this.grbKartaPojazdu.Controls.Add(this.labSwiadHomologacji);
			this.grbKartaPojazdu.Controls.Add(this.labLiczbaMiejsc);
			this.grbKartaPojazdu.Controls.Add(this.txtWystawiajacyKarte);
			this.grbKartaPojazdu.Controls.Add(this.labDopMasa);
			this.grbKartaPojazdu.Controls.Add(this.labWystawiajacyKarte);
			this.grbKartaPojazdu.Controls.Add(this.labDopLadownosc);
			this.grbKartaPojazdu.Controls.Add(this.txtLiczbaOsi);
			this.grbKartaPojazdu.Controls.Add(this.labNacisk);
			this.grbKartaPojazdu.Controls.Add(this.labLiczbaOsi);
			this.grbKartaPojazdu.Controls.Add(this.txtNrVIN);
			this.grbKartaPojazdu.Controls.Add(this.labRokProdukcji);
			this.grbKartaPojazdu.Controls.Add(this.labPojemnoscMoc);
			this.grbKartaPojazdu.Controls.Add(this.txtNrSilnika);
			this.grbKartaPojazdu.Controls.Add(this.labNrSilnika);
			this.grbKartaPojazdu.Controls.Add(this.txtPojemnoscMoc);
			this.grbKartaPojazdu.Controls.Add(this.cbxMarkaTypModel);
			this.grbKartaPojazdu.Controls.Add(this.cbxRodzajPrzeznaczenie);
			this.grbKartaPojazdu.Location = new System.Drawing.Point(16, 80);
			this.grbKartaPojazdu.Name = "grbKartaPojazdu";
			this.grbKartaPojazdu.Size = new System.Drawing.Size(536, 320);
			this.grbKartaPojazdu.TabIndex = 0;
			this.grbKartaPojazdu.TabStop = false;
			this.grbKartaPojazdu.Text = "Karta pojazdu";
			// 
			// cbxMarkaTypModel
			// 
			this.cbxMarkaTypModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cbxMarkaTypModel.Location = new System.Drawing.Point(16, 88);
			this.cbxMarkaTypModel.MaxLength = 34;
			this.cbxMarkaTypModel.Name = "cbxMarkaTypModel";
			this.cbxMarkaTypModel.Size = new System.Drawing.Size(328, 24);
			this.cbxMarkaTypModel.TabIndex = 1;
			this.cbxMarkaTypModel.Tag = "";
			this.cbxMarkaTypModel.TextChanged += new System.EventHandler(this.cbxMarkaTypModel_TextChanged);
			// 
			// cbxRodzajPrzeznaczenie
			// 
			this.cbxRodzajPrzeznaczenie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cbxRodzajPrzeznaczenie.Location = new System.Drawing.Point(16, 136);
			this.cbxRodzajPrzeznaczenie.MaxLength = 34;
			this.cbxRodzajPrzeznaczenie.Name = "cbxRodzajPrzeznaczenie";
			this.cbxRodzajPrzeznaczenie.Size = new System.Drawing.Size(328, 24);
			this.cbxRodzajPrzeznaczenie.TabIndex = 2;
			this.cbxRodzajPrzeznaczenie.TextChanged += new System.EventHandler(this.cbxRodzajPrzeznaczenie_TextChanged);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 547);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(578, 32);
			this.statusBar.TabIndex = 14;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemPlik,
																					 this.menuItemEdycja,
																					 this.menuItemPomoc});
			// 
			// menuItemPlik
			// 
			this.menuItemPlik.Index = 0;
			this.menuItemPlik.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemEksport,
																						  this.menuItem6,
																						  this.menuItemKonfiguracja,
																						  this.menuItem3,
																						  this.menuItemZamknij});
			this.menuItemPlik.Text = "&Plik";
			// 
			// menuItemEksport
			// 
			this.menuItemEksport.Index = 0;
			this.menuItemEksport.Text = "&Eksport...";
			this.menuItemEksport.Click += new System.EventHandler(this.menuItemEksport_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "-";
			// 
			// menuItemKonfiguracja
			// 
			this.menuItemKonfiguracja.Index = 2;
			this.menuItemKonfiguracja.Text = "&Konfiguracja...";
			this.menuItemKonfiguracja.Click += new System.EventHandler(this.menuItemDaneDealera_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 3;
			this.menuItem3.Text = "-";
			// 
			// menuItemZamknij
			// 
			this.menuItemZamknij.Index = 4;
			this.menuItemZamknij.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			this.menuItemZamknij.Text = "&Zamknij";
			this.menuItemZamknij.Click += new System.EventHandler(this.menuItemZamknij_Click);
			// 
			// menuItemEdycja
			// 
			this.menuItemEdycja.Index = 1;
			this.menuItemEdycja.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItemUsunRekord});
			this.menuItemEdycja.Text = "&Edycja";
			// 
			// menuItemUsunRekord
			// 
			this.menuItemUsunRekord.Index = 0;
			this.menuItemUsunRekord.Text = "&Usuń rekord";
			this.menuItemUsunRekord.Click += new System.EventHandler(this.menuItemUsunRekord_Click);
			// 
			// menuItemPomoc
			// 
			this.menuItemPomoc.Index = 2;
			this.menuItemPomoc.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemChangeLog,
																						  this.menuItem2,
																						  this.menuItemOProgramie});
			this.menuItemPomoc.Text = "Pomo&c";
			// 
			// menuItemChangeLog
			// 
			this.menuItemChangeLog.Index = 0;
			this.menuItemChangeLog.Text = "&ChangeLog...";
			this.menuItemChangeLog.Click += new System.EventHandler(this.menuItemChangeLog_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// menuItemOProgramie
			// 
			this.menuItemOProgramie.Index = 2;
			this.menuItemOProgramie.Text = "&O programie...";
			this.menuItemOProgramie.Click += new System.EventHandler(this.menuItemOProgramie_Click);
			// 
			// panelOperacjeNaRekordach
			// 
			this.panelOperacjeNaRekordach.Controls.Add(this.butSaveRecord);
			this.panelOperacjeNaRekordach.Controls.Add(this.butNewRecord);
			this.panelOperacjeNaRekordach.Controls.Add(this.butLastRecord);
			this.panelOperacjeNaRekordach.Controls.Add(this.butNexRecord);
			this.panelOperacjeNaRekordach.Controls.Add(this.butPreviousRecord);
			this.panelOperacjeNaRekordach.Controls.Add(this.butFirstRecord);
			this.panelOperacjeNaRekordach.Location = new System.Drawing.Point(48, 16);
			this.panelOperacjeNaRekordach.Name = "panelOperacjeNaRekordach";
			this.panelOperacjeNaRekordach.Size = new System.Drawing.Size(464, 56);
			this.panelOperacjeNaRekordach.TabIndex = 3;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(384, 400);
			this.button1.Name = "button1";
			this.button1.TabIndex = 27;
			this.button1.Text = "button1";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// dataGridDaneEksportu
			// 
			this.dataGridDaneEksportu.DataMember = "";
			this.dataGridDaneEksportu.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridDaneEksportu.Location = new System.Drawing.Point(16, 432);
			this.dataGridDaneEksportu.Name = "dataGridDaneEksportu";
			this.dataGridDaneEksportu.ReadOnly = true;
			this.dataGridDaneEksportu.Size = new System.Drawing.Size(544, 112);
			this.dataGridDaneEksportu.TabIndex = 28;
			// 
			// FormKartyPojazdowClass
			// 
			this.AcceptButton = this.butNexRecord;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(578, 579);
			this.Controls.Add(this.dataGridDaneEksportu);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.panelOperacjeNaRekordach);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.grbKartaPojazdu);
			this.Controls.Add(this.chkDoEksportu);
			this.Controls.Add(this.labDoEksportu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.Name = "FormKartyPojazdowClass";
			this.Text = "Karty pojazdów";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormKartyPojazdowClass_Closing);
			this.grbKartaPojazdu.ResumeLayout(false);
			this.panelOperacjeNaRekordach.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridDaneEksportu)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// ta metoda wywyłana jest przy starcie aplikacji
		[STAThread]
		static void Main() 
		{
			Application.Run(new FormKartyPojazdowClass());
		}

		// sprawdza czy w konfiguracji dealera znajdują się nieuzupełnione informacje
		private bool CheckIfDealerIsComplete()
		{
			try
			{
				if(
					(this.dc.GetConfigurationValue("nazwa") == "") ||
					(this.dc.GetConfigurationValue("ulica_dom") == "") ||
					(this.dc.GetConfigurationValue("kod_miasto") == "") ||
					(this.dc.GetConfigurationValue("przedrostek") == "") ||
					(this.dc.GetConfigurationValue("katalog_eksportu") == "")
					)
				{
					return false;
				}
			}
			catch(DatabaseConnectException databaseConnectException)
			{
				MessageBox.Show(
					databaseConnectException.Message, "Błąd przy zapytaniu",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}		

		// ta metoda zapisuje aktualne dane z formatki aplikacji do bazy danych
		private bool SaveRecord()
		{
			// najpierw sprawdza się czy w formatce wszystkie informacje wpisane są poprawnie
			if(this.CheckIfDataAreCorrect())
			{
				// zapis odbywa się poprzez wywołanie polecenia INSERT jeżeli dodawany jest 
				// nowy rekord, lub UPDATE jeżeli dotychczasowy rekord został zmodyfikowany
				try
				{
					StringBuilder insertStatement;
					if (this.newRecord)
					{
						insertStatement = new StringBuilder();
						insertStatement.Append("INSERT INTO tabPojazd (marka_typ_model, rodzaj_przeznaczenie, ");
						insertStatement.Append("nr_vin, nr_silnika, pojemnosc_moc, dop_masa_przyczepy, ");
						insertStatement.Append("liczba_miejsc, swiad_homologacji, rok_produkcji, dop_masa, ");
						insertStatement.Append("dop_ladownosc, nacisk, liczba_osi, do_eksportu) VALUES (");
						insertStatement.Append(DatabaseConnect.Quote(this.MarkaTypModel) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.RodzajPrzeznaczenie) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.NrVIN) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.NrSilnika) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.PojemnoscMoc) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.DopMasaPrzyczepy) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.LiczbaMiejsc) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.SwiadHomologacji) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.RokProdukcji) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.DopMasa) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.DopLadownosc) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.Nacisk) + ", ");
						insertStatement.Append(DatabaseConnect.Quote(this.LiczbaOsi) + ", ");
						// do_eksportu is passed as a bool, unlike the other fields, which are
						// strings; DatabaseConnect.Quote is called with string, bool and int
						// arguments.
						insertStatement.Append(DatabaseConnect.Quote(this.DoEksportu) + ");");
					}
					else
					{
						insertStatement = new StringBuilder();
						insertStatement.Append("UPDATE tabPojazd SET ");
						insertStatement.Append("marka_typ_model = " + DatabaseConnect.Quote(this.MarkaTypModel) + ", ");
						insertStatement.Append("rodzaj_przeznaczenie = " + DatabaseConnect.Quote(this.RodzajPrzeznaczenie) + ", ");
						insertStatement.Append("nr_vin = " + DatabaseConnect.Quote(this.NrVIN) + ", ");
						insertStatement.Append("nr_silnika = " + DatabaseConnect.Quote(this.NrSilnika) + ", ");
						insertStatement.Append("pojemnosc_moc = " + DatabaseConnect.Quote(this.PojemnoscMoc) + ", ");
						insertStatement.Append("dop_masa_przyczepy = " + DatabaseConnect.Quote(this.DopMasaPrzyczepy) + ", ");
						insertStatement.Append("liczba_miejsc = " + DatabaseConnect.Quote(this.LiczbaMiejsc) + ", ");
						insertStatement.Append("swiad_homologacji = " + DatabaseConnect.Quote(this.SwiadHomologacji) + ", ");
						insertStatement.Append("rok_produkcji = " + DatabaseConnect.Quote(this.RokProdukcji) + ", ");
						insertStatement.Append("dop_masa = " + DatabaseConnect.Quote(this.DopMasa) + ", ");
						insertStatement.Append("dop_ladownosc = " + DatabaseConnect.Quote(this.DopLadownosc) + ", ");
						insertStatement.Append("nacisk = " + DatabaseConnect.Quote(this.Nacisk) + ", ");
						insertStatement.Append("liczba_osi = " + DatabaseConnect.Quote(this.LiczbaOsi) + ", ");
						insertStatement.Append("do_eksportu = " + DatabaseConnect.Quote(this.DoEksportu) + " ");
						insertStatement.Append("WHERE id_pojazd = " + DatabaseConnect.Quote(this.IdPojazd));
					}
					this.dc.Execute(insertStatement.ToString());
				}
				catch (DatabaseConnectException databaseConnectException)
				{
					MessageBox.Show(databaseConnectException.Message, "Błąd podczas zapytania",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false ;
				}
				// The lists are rebuilt after each save so that a new make or type typed by hand
				// appears among the choices. Rebinding DataSource can change the combobox text,
				// and SetRecord below loads the saved record again.
				this.RequeryMarkaTypModel();
				this.RequeryRodzajPrzeznaczenie();
				// jeżeli coś zostało dopisane poprzez INSERT, to za pomocą funkcji GetLastInsertID wydobywana jest
				// jednoznaczna informacja o rekordzie w tabeli
				if (this.newRecord) 
				{
					// This must run right after the INSERT on the same connection; the two Requery
					// calls above only run SELECTs, so the last inserted id still belongs to this
					// row.
					this.IdPojazd = dc.GetLastInsertID();
					// pobierana jest informacja o całkowitej ilości rekordów w tabeli
					this.AllRecords = dc.RecordCount("tabPojazd") ; 
					// na podstawie wyżej pobranej wartości wyliczana jest pozycja aktualnego rekordu
					this.CurrentRecord = AllRecords ; 
				}
				// użytkownik wyświetlony zostaje rekord, na którym oni pracował
				// wywoływana jest metoda SetRecord() z odpowiednim offsetem, czyli o 1 mniejszym niż CurrentRecord
				this.SetRecord(this.CurrentRecord - 1);
				// ustawiane są odpowiednie wartości flag formChanged oraz newRecord
				this.formChanged = false ;
				this.newRecord = false ; 
			}
			// wszystkie niepoprawne przypisanie kończą się zwrócenie przez funkcję wartości false
			else 
				return false ;

			// jeżeli wszystko poszło dobrze, funkcja zwraca wartość true
			return true ;
		}

		// metoda sprawdza czy wszystkie dane wpisane w formatce są poprawne
		// głównie sprawdzana jest tutaj poprawnośc długości pól
		private bool CheckIfDataAreCorrect()
		{
			// tutaj ustawiane są odpowiednie zmienne, które odpowiadaja za poprawność wyświetlenia błędów
			MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
			MessageBoxIcon messageBoxIcon = MessageBoxIcon.Error;

			// marka, typ, model
			if((this.MarkaTypModel == null) || (this.MarkaTypModel == ""))
			{
				MessageBox.Show(
					"Musisz podać markę, typ, model.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.cbxMarkaTypModel.Focus();
				return false ;
			}
			else if(this.MarkaTypModel.Length > 34)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 34 znaki.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.cbxMarkaTypModel.Focus();
				return false ;
			}

			// rodzaj przeznaczenie
			if((this.RodzajPrzeznaczenie == null) || (this.RodzajPrzeznaczenie == ""))
			{
				MessageBox.Show(
					"Musisz podać rodzaj oraz przeznaczenie pojazdu.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.cbxRodzajPrzeznaczenie.Focus();
				return false ;
			}
			else if(this.RodzajPrzeznaczenie.Length > 34)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 34 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.cbxRodzajPrzeznaczenie.Focus();
				return false ;
			}

			// nr VIN
			if((this.NrVIN == null) || (this.NrVIN == ""))
			{
				MessageBox.Show(
					"Musisz podać numer VIN.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtNrVIN.Focus();
				return false ;
			}
			else if(this.NrVIN.Length > 34)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 34 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtNrVIN.Focus();
				return false ;
			}

			// nr silnika
			if((this.NrSilnika == null) || (this.NrSilnika == ""))
			{
				MessageBox.Show(
					"Musisz podać numer silnika.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtNrSilnika.Focus();
				return false ;
			}
			else if(this.NrSilnika.Length > 21)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 21 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtNrSilnika.Focus();
				return false ;
			}

			// pojemnosc moc
			if((this.PojemnoscMoc == null) || (this.PojemnoscMoc == ""))
			{
				MessageBox.Show(
					"Musisz podać pojemność oraz moc silnika.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtPojemnoscMoc.Focus();
				return false ;
			}
			else if(this.PojemnoscMoc.Length > 17)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 17 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtPojemnoscMoc.Focus();
				return false ;
			}

			// liczba miejsc
			if((this.LiczbaMiejsc == null) || (this.LiczbaMiejsc == ""))
			{
				MessageBox.Show(
					"Musisz podać liczbę miejsc.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtLiczbaMiejsc.Focus();
				return false ;
			}
			else if(this.LiczbaMiejsc.Length > 15)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 15 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtLiczbaMiejsc.Focus();
				return false ;
			}

			// swiadectwo homologacji
			if((this.SwiadHomologacji == null) || (this.SwiadHomologacji == ""))
			{
				MessageBox.Show(
					"Musisz podać numer świadectwa homologacji.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtSwiadHomologacji.Focus();
				return false ;
			}
			else if(this.SwiadHomologacji.Length > 24)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 24 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtSwiadHomologacji.Focus();
				return false ;
			}

			// rok produkcji
			if((this.RokProdukcji == null) || (this.RokProdukcji == ""))
			{
				MessageBox.Show(
					"Musisz podać rok produkcji pojazdu.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtRokProdukcji.Focus();
				return false ;
			}
			else if(this.RokProdukcji.Length > 16)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 16 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtRokProdukcji.Focus();
				return false ;
			}

			// dop masa
			if((this.DopMasa == null) || (this.DopMasa == ""))
			{
				MessageBox.Show(
					"Musisz podać dopuszczalną mase pojazdu.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtDopMasa.Focus();
				return false ;
			}
			else if(this.DopMasa.Length > 16)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 16 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtDopMasa.Focus();
				return false ;
			}

			// nacisk
			if((this.Nacisk == null) || (this.Nacisk == ""))
			{
				MessageBox.Show(
					"Musisz podać nacisk.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtNacisk.Focus();
				return false ;
			}
			else if(this.Nacisk.Length > 16)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 16 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtNacisk.Focus();
				return false ;
			}

			// liczba osi
			if((this.LiczbaOsi == null) || (this.LiczbaOsi == ""))
			{
				MessageBox.Show(
					"Musisz podać liczbę osi.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtLiczbaOsi.Focus();
				return false ;
			}
			else if(this.LiczbaOsi.Length > 16)
			{
				MessageBox.Show(
					"Pole jest za długie, maksymalnie może mieć 16 znaków.", "Błędne dane", 
					messageBoxButtons, messageBoxIcon);
				this.txtLiczbaOsi.Focus();
				return false ;
			}

			return true ;
		}

		// uzyskuje odpowiedź czy użytkownik chce zapisać aktualny rekord na podstawie flag formChanged oraz newRecord
		private bool SaveRecordQuestion()
		{
			System.Windows.Forms.DialogResult dialogResult ;
			bool returnValue = true ;

			// pytanie zadawane jest tylko wtedy, gdy użytkownik coś zmienił na formatce
			if(this.formChanged)
			{
				// wyświetlenie komunikatu o zmianie rekordu
				// odpowiedź na pytanie użytkownika zostaje wpisana do dialogResult
				if (newRecord) dialogResult = MessageBox.Show("Czy chcesz zapisać nowy rekord?", 
												   "Dodanie nowego rekordu",
												   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				else dialogResult = MessageBox.Show("Rekord został zmodyfikowany, chcesz go zapisać?",
					                "Zapisanie zmodyfikowanego rekordu",
					                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if(dialogResult == DialogResult.Yes)
				{
					// użytkownik potwierdził zapisanie rekordu
					returnValue = this.SaveRecord();
				}
				else if(dialogResult == DialogResult.Cancel)
				{
					// użytkownik przerwał operację
					returnValue = false;
				}
				else
				{
					// użytkownik zrezygnował z zapisu zmian
					this.formChanged = false;
					returnValue = true;
				}
			}
			else
			{
				returnValue = true;
			}
			return returnValue ;
		}

		// metoda wyświetlająca formatkę gdzie podawane są dane o dealerze
		private void ShowFormDaneDealera()
		{
			// tworzony jest obiekt formatki konfiguracji z danymi o dealerze
			Form formKonfiguracja = new FormKonfiguracja();

			// formatka jest przypisywana jako podrzędna tego okna
			this.AddOwnedForm(formKonfiguracja);
			// wyświetlamy obiekt, a po zamknięciu zwalniamy
			formKonfiguracja.ShowDialog();
			formKonfiguracja.Dispose();
		}

		// metoda wypełniająca listę obiektu combobox nazwami marki, typu, modelu
		// dane pobierane są z widoku viewMarkaTypModel
		private void RequeryMarkaTypModel()
		{
			string menuSQL;
			SQLite.NET.SQLiteResultSet rsData = new SQLite.NET.SQLiteResultSet ();

			menuSQL = "SELECT * FROM viewMarkaTypModel";
			try
			{
				rsData = dc.Execute(menuSQL);
				rsData.Reset();
				ArrayList values = new ArrayList();
				Hashtable row = new Hashtable();
				while (rsData.IsMoreData)
				{
					row = rsData.GetRowHash();
					values.Add(
						Convert.ToString(row["marka_typ_model"]));
				}
				this.cbxMarkaTypModel.DataSource = values;
			}
			catch (DatabaseConnectException databaseConnectException)
			{
				MessageBox.Show(
					databaseConnectException.Message, "Błąd podczas zapytania",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		// i ponownie to samo tylko z rodzajem przeznaczenie :)
		private void RequeryRodzajPrzeznaczenie()
		{
			string menuSQL;
			SQLite.NET.SQLiteResultSet rsData = new SQLite.NET.SQLiteResultSet ();

			menuSQL = "SELECT * FROM viewRodzajPrzeznaczenie";
			try
			{
				rsData = dc.Execute(menuSQL);
				rsData.Reset();
				ArrayList values = new ArrayList();
				Hashtable row = new Hashtable();
				while (rsData.IsMoreData)
				{
					row = rsData.GetRowHash();
					values.Add(
						Convert.ToString(row["rodzaj_przeznaczenie"]));
				}
				this.cbxRodzajPrzeznaczenie.DataSource = values;
			}
			catch (DatabaseConnectException databaseConnectException)
			{
				MessageBox.Show(
					databaseConnectException.Message, "Błąd podczas zapytania",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// w pasku stanu formatki odpowiednie wartośći są zapisywane
		private void SetStatusBar()
		{
			this.statusBar.Text = "         Aktualny rekord: " + this.CurrentRecord + 
								  "      Wszystkich rekordów: " + this.AllRecords;
		}

		// wywoływane jest zdarzenie, powodujące zakończenie działania aplikacji
		private void menuItemZamknij_Click(object sender, System.EventArgs e)
		{
			this.Close() ;
		}

		// wywoływany jest FormEksportData, czyli okno eksportu rekordów
		private void menuItemEksport_Click(object sender, System.EventArgs e)
		{
			// po Anuluj lub nieudanym zapisie okno eksportu się nie otwiera i zmiany zostają na karcie
			if (!this.SaveRecordQuestion()) return ;
			FormEksportData formEksportData = new FormEksportData();
			formEksportData.ShowDialog();
			// The export window can change do_eksportu and add export rows, so the record and its
			// history are read again. On an unsaved new record this loads the row at position
			// AllRecords + 1, which does not exist, so the blank form stays and the grid is
			// rebuilt for id 0.
			this.RefreshCurrentRecord();
		}

		// wywołanie FormKonfiguracja, czyli formatki, gdzie można zmienić dane dealera
		private void menuItemDaneDealera_Click(object sender, System.EventArgs e)
		{
			this.ShowFormDaneDealera();
		}

		// poniżej metody przyciskow (butFirstRecord_Click, butPreviousRecord_Click, butNexRecord_Click,
		// butLastRecord_Click, butNewRecord_Click) oraz metody je wywołujące (FirstRecord, PreviousRecord,
		// NextRecord, LastRecord, AddNewRecord) wszystkie jednak odwolują się do metod SaveRecordQuestion(),
		// która to monituje użytkownika czy chce on dokonać wpisania rekordu do bazy
		private void FirstRecord()
		{
			this.CurrentRecord = 1 ;
			SetRecord(this.CurrentRecord - 1);
		}
		private void PreviousRecord()
		{
			this.CurrentRecord -= 1 ;
			// Going back from record 1 stays on record 1 rather than reading a negative offset.
			if (this.CurrentRecord < 1) this.FirstRecord() ;
			else SetRecord(this.CurrentRecord - 1);
		}
		private void NextRecord()
		{
			// At the last record Next does nothing; on an unsaved new record CurrentRecord is
			// already past AllRecords, so Next stays there.
			if (this.CurrentRecord < this.AllRecords)
			{
				this.CurrentRecord += 1 ;
				SetRecord(this.CurrentRecord - 1);
			}
		}
		private void LastRecord()
		{
			// With an empty table this gives offset -1.
			this.CurrentRecord = this.AllRecords ;
			SetRecord(this.CurrentRecord - 1);
		}
		private void AddNewRecord()
		{
			this.newRecord = true;
			// zerowane są wartości pól całej formatki
			// identyfikator pojazdu przyjmuje wartość 0, pola tekstowe wartość pustego łańcucha
			this.IdPojazd = 0 ;
			this.DopLadownosc = "" ;
			this.DopMasa = "" ;
			this.DopMasaPrzyczepy = "" ;
			this.LiczbaMiejsc = "" ;
			this.LiczbaOsi = "" ;
			this.MarkaTypModel = "" ;
			this.Nacisk = "" ;
			this.NrSilnika = "" ;
			this.NrVIN = "" ;
			this.PojemnoscMoc = "" ;
			this.RodzajPrzeznaczenie = "" ;
			this.RokProdukcji = "" ;
			this.SwiadHomologacji = "" ;
			this.DoEksportu = true;
			// trzeba pobrać dane o dealerze
			this.WystawiajacyKarte = this.GetDealerInfo() ;
			// rekord dodawany zostaje jako ostatni, dlatego przypisane zostaje aktualnego miejsca CurrentRecord
			// cała liczba rekordów zwiększona o 1 (ponieważ dodajemy nowy rekord, ale jeszcze informacja nie została
			// zapisania do bazy danych)
			this.CurrentRecord = AllRecords + 1 ; 
			// pokazanie na pasku stanu, na którym rekordzie obecnie się znajdujemy oraz jak jest ich wszystkich
			this.SetStatusBar();
			// wiadomo że użytkownik nie zmienił nic jeszcze, robione w celu pominięciu pytania przy następnym
			// wstawianiu nowego rekordu
			formChanged = false ;
			// niezapisany rekord nie ma historii eksportu: siatka dostaje pustą tabelę (id 0), bo DataGrid
			// pod Mono bez powiązania zostawia stare kolumny i przy wejściu edytuje nieistniejący wiersz 0
			this.MakeDataGridDaneEksportu();
		}

		// ponowne wyświetlenie aktualnego rekordu
		private void RefreshCurrentRecord()
		{
			this.SetRecord(this.CurrentRecord - 1);
		}

		public void SetRecord(int offset)
		{
			SQLite.NET.SQLiteResultSet rsData = new SQLite.NET.SQLiteResultSet ();

			try
			{
				// klauzule LIMIT oraz OFFSET wybierają jeden rekord na podanej pozycji
				string menuSQL = "SELECT * FROM tabPojazd ORDER BY id_pojazd " +	
					"LIMIT 1 OFFSET " + offset + ";";
				rsData = dc.Execute(menuSQL);
				rsData.Reset();
				// dane z zastosowanego zapytania zostają przypisane
				if (rsData.IsMoreData) this.PrzypiszDane(rsData.GetRowHash(0));
			}
			catch (DatabaseConnectException databaseConnectException)
			{
				MessageBox.Show(
					databaseConnectException.Message, "Bład przy zapytaniu",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// dane o aktualnym rekordzie zostają wyświetlone
			this.SetStatusBar();
			this.MakeDataGridDaneEksportu();
		}

		// dane z wiersza bazy danych przypisywane są do pól formatki
		private void PrzypiszDane(System.Collections.Hashtable row)
		{
			this.IdPojazd = Convert.ToInt32(row["id_pojazd"]);
			this.DopLadownosc = Convert.ToString(row["dop_ladownosc"]);
			this.DopMasa = Convert.ToString(row["dop_masa"]);
			this.DopMasaPrzyczepy = Convert.ToString(row["dop_masa_przyczepy"]);
			this.LiczbaMiejsc = Convert.ToString(row["liczba_miejsc"]);
			this.LiczbaOsi = Convert.ToString(row["liczba_osi"]);
			this.MarkaTypModel = Convert.ToString(row["marka_typ_model"]);
			this.Nacisk = Convert.ToString(row["nacisk"]);
			this.NrSilnika = Convert.ToString(row["nr_silnika"]);
			this.NrVIN = Convert.ToString(row["nr_vin"]);
			this.PojemnoscMoc = Convert.ToString(row["pojemnosc_moc"]);
			this.RodzajPrzeznaczenie = Convert.ToString(row["rodzaj_przeznaczenie"]);
			this.RokProdukcji = Convert.ToString(row["rok_produkcji"]);
			this.SwiadHomologacji = Convert.ToString(row["swiad_homologacji"]);
			this.DoEksportu = Convert.ToBoolean(row["do_eksportu"]);
			this.WystawiajacyKarte = this.GetDealerInfo();
			// Filling the fields fires the TextChanged and CheckStateChanged handlers, so
			// formChanged must be cleared after all of them, not before.
			this.formChanged = false;
			this.newRecord = false;
		}

		private string GetDealerInfo()
		{
			string dealerInfo = "";
			try
			{
				dealerInfo = this.dc.GetConfigurationValue("nazwa");
			}
			catch(DatabaseConnectException databaseConnectException)
			{
				MessageBox.Show(
					databaseConnectException.Message, "Błąd",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(NullReferenceException)
			{
				this.ShowFormDaneDealera();
			}
			return dealerInfo;
		}

		// poniższe metody wywoływane są za każdym razem, gdy użytkownik zmodyfikuje informacje ustawione w formatce
		private void butSaveRecord_Click(object sender, System.EventArgs e)
		{
			// zapisany zostanie tylko taki rekord, który ffaktycznie zostanie zmodyfikowany
			// jako zmienna wykorzystywana do określonego momentu zapisania jest formChanged
			if (this.formChanged) this.SaveRecord();
		}

		private void butFirstRecord_Click(object sender, System.EventArgs e)
		{
			// jeżeli użytkownik zmodyfikował rekord, wyświetlane jest pytanie, czy chce go zapisać
			if (this.SaveRecordQuestion()) this.FirstRecord();
		}

		private void butPreviousRecord_Click(object sender, System.EventArgs e)
		{
			// jeżeli użytkownik zmodyfikował rekord, wyświetlane jest pytanie, czy chce go zapisać
			if (this.SaveRecordQuestion()) this.PreviousRecord();
		}

		private void butNexRecord_Click(object sender, System.EventArgs e)
		{
			// jeżeli użytkownik zmodyfikował rekord, wyświetlane jest pytanie, czy chce go zapisać
			if (this.SaveRecordQuestion()) this.NextRecord();
	
		}

		private void butLastRecord_Click(object sender, System.EventArgs e)
		{
			//  jeżeli użytkownik zmodyfikował rekord, wyświetlane jest pytanie, czy chce go zapisać
			if (this.SaveRecordQuestion()) this.LastRecord();
		}

		private void butNewRecord_Click(object sender, System.EventArgs e)
		{
			// jeżeli użytkownik zmodyfikował rekord, wyświetlane jest pytanie, czy chce go zapisać
			if (this.SaveRecordQuestion()) this.AddNewRecord();
		}

		// jeżeli nastąpiła zmiana w polu tekstowym, wartość zmiennej bool formChanged ustawiana jest na true
		private void txtNrVIN_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtNrSilnika_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtPojemnoscMoc_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtDopMasaPrzyczepy_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtLiczbaMiejsc_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtSwiadHomologacji_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtRokProdukcji_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtDopMasa_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtDopLadownosc_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtNacisk_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void txtLiczbaOsi_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void chkDoEksportu_CheckStateChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void cbxMarkaTypModel_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}

		private void cbxRodzajPrzeznaczenie_TextChanged(object sender, System.EventArgs e)
		{
			this.formChanged = true;
		}
		// koniec metod przycisków

		// wyświetlana jest formatka z listą zmian programu
		private void menuItemChangeLog_Click(object sender, System.EventArgs e)
		{
			KartyPojazdowSzyfrowanie.FormChangeLog formChangeLog = new KartyPojazdowSzyfrowanie.FormChangeLog();
			formChangeLog.ShowDialog();
		}
		
		// funkcja pomocnicza, która reaguje na kliknięcie menu item Usuń rekord
		private void menuItemUsunRekord_Click(object sender, System.EventArgs e)
		{
			this.DeleteCurrentRecord();
		}

		// metoda wykładana przed zamknięciem formatki aplikacji
		// wyświetla ona pytanie o zapisanie rekordu do bazy danych
		private void FormKartyPojazdowClass_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing is cancelled when the user picks Cancel or when the save fails, so edits are
			// not lost silently.
			if(!this.SaveRecordQuestion()) e.Cancel = true;
		}

		// metoda ma za zadanie powołać do życia obiekt typu FormOProgramie, aby wyświetlić formatkę 
		// z bardzo prostą informacją na temat aplikacji (np jej tytuł, autorzy itd)
		private void menuItemOProgramie_Click(object sender, System.EventArgs e)
		{
			FormOProgramie oProgramie = new FormOProgramie() ;
			oProgramie.ShowDialog() ;
		}

		// wyświetla okienko dialogowe użytkownikowi w celu uzyskania odpowiedzi czy ten
		// chce usunąć rekord, jeżeli tak, to usuwany jest rekord pojazdu wraz z danymi jego eksportów
		private void DeleteCurrentRecord()
		{
			DialogResult deleteCurrentRecord = MessageBox.Show("Na pewno chcesz usunąć rekord?", 
							"Usuń rekord", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(deleteCurrentRecord == DialogResult.Yes)
			{
				// An unsaved record has no row in the database, so "deleting" it just clears the
				// form again.
				if (newRecord) this.AddNewRecord();
				else
				{
					// jeżeli użytkownik zatwierdzi pytanie o usunięcie aktualnego rekordu
					// prowadzone jest zapytanie odpowiednie SQL (DELETE) i wszystkie
					// dane związane z aktualnym rekordem zostają usunięte
					try
					{
						// usunięty zostaje rekord z tabeli nagłównkowej
						string menuSQL = "DELETE FROM tabPojazd WHERE id_pojazd=" + this.IdPojazd;
						this.dc.Execute(menuSQL);
						// a także usunięty zostaje rekord z tabeli eksportowej
						menuSQL = "DELETE FROM tabEksport WHERE id_pojazd=" + this.IdPojazd;
						// The export rows are deleted only after the vehicle row. If the second
						// DELETE fails, the vehicle is already gone and its export rows remain.
						this.dc.Execute(menuSQL);
						// następuje przeliczenie aktualnej ilości rekordów po usunięciu jednego z nich
						this.AllRecords = this.dc.RecordCount("tabPojazd");
						// jak to wiadomo, kiedy usuwamy jeden rekord zawsze wracamy 1 do tyłu (pierwszy lub poprzedni),
						// a po usunięciu ostatniego rekordu w bazie dodaje się nowy, jak przy starcie
						if (this.AllRecords == 0) this.AddNewRecord() ;
						else this.PreviousRecord();
					}
					catch (DatabaseConnectException databaseConnectException)
					{
						MessageBox.Show(databaseConnectException.Message, "Bład podczas usuwania",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		// wyświetlana jest informacja o aktualnych eksportach z danego pobranego rekordu
		private void MakeDataGridDaneEksportu()
		{
			// A new DataSet is built on every call and the old one is dropped. The grid always
			// shows a table with its three columns, even when there are no exports.
			this.informacjeEksportu = new DataSet() ;
			DataTable daneEksportu = new DataTable("dane") ;

			// tworzenie kolumn tabeli zdarzeń dla danego rekordu
			System.Data.DataColumn kolLp = new DataColumn("Lp", typeof(Int32));
			System.Data.DataColumn kolData = new DataColumn("Data", typeof(string));
			System.Data.DataColumn kolNazwaPliku = new DataColumn("Nazwa pliku", typeof(string));
			// dodawanie kolumn do tabeli
			daneEksportu.Columns.Add(kolLp);
			daneEksportu.Columns.Add(kolData);
			daneEksportu.Columns.Add(kolNazwaPliku);

			// pobieranie danych przy pomocy połączenia z bazą danych
			// złączenie eksportów pojazdu z plikami eksportu
			string zapytanie = "SELECT tabEksport.data_eksportu AS data_eksportu, " +
				"tabPlikEksportu.nazwa_pliku AS nazwa_pliku " +
				"FROM tabEksport INNER JOIN tabPlikEksportu " +
				"ON tabEksport.id_plik_eksportu=tabPlikEksportu.id_plik_eksportu " + 
				"WHERE tabEksport.id_pojazd = " + DatabaseConnect.Quote(this.IdPojazd);
			SQLite.NET.SQLiteResultSet rsData = new SQLite.NET.SQLiteResultSet ();
			try
			{
				rsData = dc.Execute(zapytanie);
			}
			catch (DatabaseConnectException databaseConnectException)
			{
				MessageBox.Show(
					databaseConnectException.Message, "Bład przy zapytaniu",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			// jeżeli istnieją dane odnośnie eksportu z danego rekordu
			if(rsData.Rows.Count != 0)
			{
				DataRow dataRow;
				Hashtable wiersz;
				// dodawane są wiersz po wierszu rekordy
				for(int i=0; i < rsData.Rows.Count; i++)
				{
					wiersz = rsData.GetRowHash(i);
					dataRow = daneEksportu.NewRow();
					// Lp is the row position counted from 1 in the order returned, not a stored
					// id.
					dataRow["Lp"] = i + 1;
					dataRow["Data"] = Convert.ToString(wiersz["data_eksportu"]);
					dataRow["Nazwa pliku"] = Convert.ToString(wiersz["nazwa_pliku"]);
					daneEksportu.Rows.Add(dataRow);
				}
			}

			// ustalanie danych za pomocą odpowiedniego DataSet
			this.informacjeEksportu.Tables.Add(daneEksportu);
			this.dataGridDaneEksportu.SetDataBinding(this.informacjeEksportu, "dane") ;
			// pusta siatka jest wyłączona: DataGrid pod Mono przy wejściu i klawiszach w pustej siatce
			// przesuwa się na nieistniejący wiersz i kończy program
			this.dataGridDaneEksportu.Enabled = daneEksportu.Rows.Count != 0;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Start");
			try
			{
				System.Web.Mail.MailMessage wiadomoscEmail = new System.Web.Mail.MailMessage();
				wiadomoscEmail.From = "nadawca@poczta.example";
				wiadomoscEmail.To = "test@poczta.example";
				wiadomoscEmail.Subject = "Informacja generowana automatycznie!";
				wiadomoscEmail.BodyFormat = System.Web.Mail.MailFormat.Text;
				wiadomoscEmail.Body = "Testowa wiadomość";
				string sciezkaPlikuJakoZalacznik = "c:\\tmp\\in\\formKartyPojazdow.cs.enc" ;
				System.Web.Mail.MailAttachment zalacznikPlik = new 
					System.Web.Mail.MailAttachment(sciezkaPlikuJakoZalacznik, 
					System.Web.Mail.MailEncoding.Base64);
				wiadomoscEmail.Attachments.Add(zalacznikPlik);
				System.Web.Mail.SmtpMail.SmtpServer = "203.0.113.3";
				System.Web.Mail.SmtpMail.Send(wiadomoscEmail);
			}
			catch (Exception ex)
			{
				Console.WriteLine ("{0} Wyjątek", ex);
			}
			MessageBox.Show("Koniec");
		}
	}
}
