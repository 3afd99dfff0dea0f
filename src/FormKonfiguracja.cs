/*
 * A Windows Forms dialog for viewing and editing the dealer's configuration values, stored through
 * DatabaseConnect: name, street, postal code and town, export directory, file prefix, e-mail
 * address and SMTP server. The constructor reads each key and fills the text boxes. TextChanged
 * handlers record unsaved edits. Pressing OK and closing without OK both end in the Closing
 * handler, which decides whether to validate and save through UpdateData and cancels the close if
 * saving fails. The default SMTP server comes from the application settings key defaultServerSMTP.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace KartyPojazdowDealer
{
	public class FormKonfiguracja : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labKomunikat;
		private System.Windows.Forms.TextBox txtKatalogEksportu;
		private System.Windows.Forms.Label labKatalogEksportu;
		private System.Windows.Forms.Label labNazwa;
		private System.Windows.Forms.Label labUlicaDom;
		private System.Windows.Forms.Label labKodMiejscowosc;
		private System.Windows.Forms.TextBox txtUlicaDom;
		private System.Windows.Forms.TextBox txtNazwa;
		private System.Windows.Forms.TextBox txtKodMiejscowosc;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butAnuluj;
		private System.Windows.Forms.Label labBrakDanych;
		private System.Windows.Forms.Button butWybierzKatalog;
		private System.Windows.Forms.FolderBrowserDialog wybierzKatalogDialog;
		private System.Windows.Forms.GroupBox grBoxDaneAdresowe;
		private System.Windows.Forms.GroupBox grBoxDaneMaila;
		private System.Windows.Forms.Label labKomunikat2;
		private System.Windows.Forms.Label labSerwerSMTP;
		private System.Windows.Forms.TextBox txtSerwerSMTP;
		private System.Windows.Forms.CheckBox chbUzyjDomyslnego;
		private System.Windows.Forms.Label labPrzedrostek;
		private System.Windows.Forms.TextBox txtPrzedrostek;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabControl tabOpcje;
		private System.Windows.Forms.TabPage tabAddressInfo;
		private System.Windows.Forms.TabPage tabExportInfo;
		private System.Windows.Forms.TabPage tabSendInfo;
		/// <summary>
		/// Shared connection; every configuration read and write in this form goes through it.
		/// </summary>
		private DatabaseConnect dc;
		/// <summary>
		/// Set by the TextChanged handlers and cleared after loading and after a successful save.
		/// The export directory box has no handler, so changing only the directory, even through
		/// the folder dialog, does not mark the form as changed.
		/// </summary>
		private bool formChanged;
		private System.Windows.Forms.Label labAdresEmail;
		private System.Windows.Forms.TextBox txtAdresEmail;
		/// <summary>
		/// Set by butOK_Click just before Close, so the Closing handler saves without asking. It is
		/// reset there each time, so a later close by other means prompts normally.
		/// </summary>
		private bool pressOkButton;

		private System.ComponentModel.Container components = null;

		public FormKonfiguracja() 
		{
			// The connection must exist before the configuration reads below.
			dc = DatabaseConnect.GetDatabaseConnect();

			// Must run before the property setters below, which write into text boxes created
			// here.
			InitializeComponent();

			pressOkButton = false;

			// Wyświetlamy dane konfiguracji jeżeli istnieją, jak nie pokazujemy stosowny napis
			if (dc.GetConfigurationValue("nazwa") == "" || dc.GetConfigurationValue("ulica_dom") == "" || dc.GetConfigurationValue("kod_miasto") == "" || dc.GetConfigurationValue("katalog_eksportu") == "" || dc.GetConfigurationValue("przedrostek") == "")
				labBrakDanych.Visible = true;		// nie ma danych

			// Each assignment raises TextChanged and sets formChanged, which is why the flag is
			// reset at the end.
			Nazwa = dc.GetConfigurationValue("nazwa");
			UlicaDom = dc.GetConfigurationValue("ulica_dom");
			KodMiejscowosc = dc.GetConfigurationValue("kod_miasto");
			Przedrostek = dc.GetConfigurationValue("przedrostek");
			KatalogEksportu = dc.GetConfigurationValue("katalog_eksportu");
			AdresEmail = dc.GetConfigurationValue("adres_email");
			SerwerSMTP = dc.GetConfigurationValue("serwer_smtp");

			// A stored server that is empty, null or equal to the default is treated as using the
			// default: the box is disabled and the checkbox ticked.
			if (SerwerSMTP == null || SerwerSMTP == "" || SerwerSMTP == GetDefaultSerwerSMTP())
			{
				DisableTxtSerwerSMTP();
				// Setting true ticks the checkbox and writes the default server into the box. If
				// the tick state changes, CheckedChanged repeats this.
				UzyjDomyslnego = true;
			}
			else
			{
				EnabledTxtSerwerSMTP();
				UzyjDomyslnego = false;
			}

			// Undo the formChanged set while the loaded values were written into the controls.
			formChanged = false;
		}

		public string Nazwa
		{
			get { return txtNazwa.Text; }
			set { txtNazwa.Text = value;}
		}

		public string UlicaDom
		{
			get { return txtUlicaDom.Text; }
			set { txtUlicaDom.Text = value;}
		}

		public string KodMiejscowosc
		{
			get { return txtKodMiejscowosc.Text; }
			set { txtKodMiejscowosc.Text = value;}
		}

		public string Przedrostek
		{
			get { return txtPrzedrostek.Text; }
			set { txtPrzedrostek.Text = value;}
		}

		public string KatalogEksportu
		{
			get { return txtKatalogEksportu.Text; }
			set { txtKatalogEksportu.Text = value;}
		}

		public string AdresEmail
		{
			get { return txtAdresEmail.Text; }
			set { txtAdresEmail.Text = value;}
		}

		public string SerwerSMTP
		{
			get { return txtSerwerSMTP.Text; }
			set { txtSerwerSMTP.Text = value;}
		}

		/// <summary>
		/// Setting true also replaces SerwerSMTP with the default from the settings. Setting false
		/// keeps whatever text is there.
		/// </summary>
		public bool UzyjDomyslnego
		{
			get { return chbUzyjDomyslnego.Checked; }
			set { 
				chbUzyjDomyslnego.Checked = value;
				if (value == true)
					SerwerSMTP = GetDefaultSerwerSMTP();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormKonfiguracja));
			this.labNazwa = new System.Windows.Forms.Label();
			this.labUlicaDom = new System.Windows.Forms.Label();
			this.labKodMiejscowosc = new System.Windows.Forms.Label();
			this.txtUlicaDom = new System.Windows.Forms.TextBox();
			this.txtNazwa = new System.Windows.Forms.TextBox();
			this.txtKodMiejscowosc = new System.Windows.Forms.TextBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butAnuluj = new System.Windows.Forms.Button();
			this.labKomunikat = new System.Windows.Forms.Label();
			this.labBrakDanych = new System.Windows.Forms.Label();
			this.txtKatalogEksportu = new System.Windows.Forms.TextBox();
			this.labKatalogEksportu = new System.Windows.Forms.Label();
			this.butWybierzKatalog = new System.Windows.Forms.Button();
			this.wybierzKatalogDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.grBoxDaneAdresowe = new System.Windows.Forms.GroupBox();
			this.grBoxDaneMaila = new System.Windows.Forms.GroupBox();
			this.labSerwerSMTP = new System.Windows.Forms.Label();
			this.txtSerwerSMTP = new System.Windows.Forms.TextBox();
			this.chbUzyjDomyslnego = new System.Windows.Forms.CheckBox();
			this.labKomunikat2 = new System.Windows.Forms.Label();
			this.tabOpcje = new System.Windows.Forms.TabControl();
			this.tabAddressInfo = new System.Windows.Forms.TabPage();
			this.tabExportInfo = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labPrzedrostek = new System.Windows.Forms.Label();
			this.txtPrzedrostek = new System.Windows.Forms.TextBox();
			this.tabSendInfo = new System.Windows.Forms.TabPage();
			this.labAdresEmail = new System.Windows.Forms.Label();
			this.txtAdresEmail = new System.Windows.Forms.TextBox();
			this.grBoxDaneAdresowe.SuspendLayout();
			this.grBoxDaneMaila.SuspendLayout();
			this.tabOpcje.SuspendLayout();
			this.tabAddressInfo.SuspendLayout();
			this.tabExportInfo.SuspendLayout();
			this.tabSendInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// labNazwa
			// 
			this.labNazwa.AccessibleDescription = resources.GetString("labNazwa.AccessibleDescription");
			this.labNazwa.AccessibleName = resources.GetString("labNazwa.AccessibleName");
			this.labNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labNazwa.Anchor")));
			this.labNazwa.AutoSize = ((bool)(resources.GetObject("labNazwa.AutoSize")));
			this.labNazwa.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labNazwa.Dock")));
			this.labNazwa.Enabled = ((bool)(resources.GetObject("labNazwa.Enabled")));
			this.labNazwa.Font = ((System.Drawing.Font)(resources.GetObject("labNazwa.Font")));
			this.labNazwa.Image = ((System.Drawing.Image)(resources.GetObject("labNazwa.Image")));
			this.labNazwa.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labNazwa.ImageAlign")));
			this.labNazwa.ImageIndex = ((int)(resources.GetObject("labNazwa.ImageIndex")));
			this.labNazwa.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labNazwa.ImeMode")));
			this.labNazwa.Location = ((System.Drawing.Point)(resources.GetObject("labNazwa.Location")));
			this.labNazwa.Name = "labNazwa";
			this.labNazwa.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labNazwa.RightToLeft")));
			this.labNazwa.Size = ((System.Drawing.Size)(resources.GetObject("labNazwa.Size")));
			this.labNazwa.TabIndex = ((int)(resources.GetObject("labNazwa.TabIndex")));
			this.labNazwa.Text = resources.GetString("labNazwa.Text");
			this.labNazwa.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labNazwa.TextAlign")));
			this.labNazwa.Visible = ((bool)(resources.GetObject("labNazwa.Visible")));
			// 
			// labUlicaDom
			// 
			this.labUlicaDom.AccessibleDescription = resources.GetString("labUlicaDom.AccessibleDescription");
			this.labUlicaDom.AccessibleName = resources.GetString("labUlicaDom.AccessibleName");
			this.labUlicaDom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labUlicaDom.Anchor")));
			this.labUlicaDom.AutoSize = ((bool)(resources.GetObject("labUlicaDom.AutoSize")));
			this.labUlicaDom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labUlicaDom.Dock")));
			this.labUlicaDom.Enabled = ((bool)(resources.GetObject("labUlicaDom.Enabled")));
			this.labUlicaDom.Font = ((System.Drawing.Font)(resources.GetObject("labUlicaDom.Font")));
			this.labUlicaDom.Image = ((System.Drawing.Image)(resources.GetObject("labUlicaDom.Image")));
			this.labUlicaDom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labUlicaDom.ImageAlign")));
			this.labUlicaDom.ImageIndex = ((int)(resources.GetObject("labUlicaDom.ImageIndex")));
			this.labUlicaDom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labUlicaDom.ImeMode")));
			this.labUlicaDom.Location = ((System.Drawing.Point)(resources.GetObject("labUlicaDom.Location")));
			this.labUlicaDom.Name = "labUlicaDom";
			this.labUlicaDom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labUlicaDom.RightToLeft")));
			this.labUlicaDom.Size = ((System.Drawing.Size)(resources.GetObject("labUlicaDom.Size")));
			this.labUlicaDom.TabIndex = ((int)(resources.GetObject("labUlicaDom.TabIndex")));
			this.labUlicaDom.Text = resources.GetString("labUlicaDom.Text");
			this.labUlicaDom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labUlicaDom.TextAlign")));
			this.labUlicaDom.Visible = ((bool)(resources.GetObject("labUlicaDom.Visible")));
			// 
			// labKodMiejscowosc
			// 
			this.labKodMiejscowosc.AccessibleDescription = resources.GetString("labKodMiejscowosc.AccessibleDescription");
			this.labKodMiejscowosc.AccessibleName = resources.GetString("labKodMiejscowosc.AccessibleName");
			this.labKodMiejscowosc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labKodMiejscowosc.Anchor")));
			this.labKodMiejscowosc.AutoSize = ((bool)(resources.GetObject("labKodMiejscowosc.AutoSize")));
			this.labKodMiejscowosc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labKodMiejscowosc.Dock")));
			this.labKodMiejscowosc.Enabled = ((bool)(resources.GetObject("labKodMiejscowosc.Enabled")));
			this.labKodMiejscowosc.Font = ((System.Drawing.Font)(resources.GetObject("labKodMiejscowosc.Font")));
			this.labKodMiejscowosc.Image = ((System.Drawing.Image)(resources.GetObject("labKodMiejscowosc.Image")));
			this.labKodMiejscowosc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labKodMiejscowosc.ImageAlign")));
			this.labKodMiejscowosc.ImageIndex = ((int)(resources.GetObject("labKodMiejscowosc.ImageIndex")));
			this.labKodMiejscowosc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labKodMiejscowosc.ImeMode")));
			this.labKodMiejscowosc.Location = ((System.Drawing.Point)(resources.GetObject("labKodMiejscowosc.Location")));
			this.labKodMiejscowosc.Name = "labKodMiejscowosc";
			this.labKodMiejscowosc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labKodMiejscowosc.RightToLeft")));
			this.labKodMiejscowosc.Size = ((System.Drawing.Size)(resources.GetObject("labKodMiejscowosc.Size")));
			this.labKodMiejscowosc.TabIndex = ((int)(resources.GetObject("labKodMiejscowosc.TabIndex")));
			this.labKodMiejscowosc.Text = resources.GetString("labKodMiejscowosc.Text");
			this.labKodMiejscowosc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labKodMiejscowosc.TextAlign")));
			this.labKodMiejscowosc.Visible = ((bool)(resources.GetObject("labKodMiejscowosc.Visible")));
			// 
			// txtUlicaDom
			// 
			this.txtUlicaDom.AccessibleDescription = resources.GetString("txtUlicaDom.AccessibleDescription");
			this.txtUlicaDom.AccessibleName = resources.GetString("txtUlicaDom.AccessibleName");
			this.txtUlicaDom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUlicaDom.Anchor")));
			this.txtUlicaDom.AutoSize = ((bool)(resources.GetObject("txtUlicaDom.AutoSize")));
			this.txtUlicaDom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUlicaDom.BackgroundImage")));
			this.txtUlicaDom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUlicaDom.Dock")));
			this.txtUlicaDom.Enabled = ((bool)(resources.GetObject("txtUlicaDom.Enabled")));
			this.txtUlicaDom.Font = ((System.Drawing.Font)(resources.GetObject("txtUlicaDom.Font")));
			this.txtUlicaDom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUlicaDom.ImeMode")));
			this.txtUlicaDom.Location = ((System.Drawing.Point)(resources.GetObject("txtUlicaDom.Location")));
			this.txtUlicaDom.MaxLength = ((int)(resources.GetObject("txtUlicaDom.MaxLength")));
			this.txtUlicaDom.Multiline = ((bool)(resources.GetObject("txtUlicaDom.Multiline")));
			this.txtUlicaDom.Name = "txtUlicaDom";
			this.txtUlicaDom.PasswordChar = ((char)(resources.GetObject("txtUlicaDom.PasswordChar")));
			this.txtUlicaDom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUlicaDom.RightToLeft")));
			this.txtUlicaDom.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUlicaDom.ScrollBars")));
			this.txtUlicaDom.Size = ((System.Drawing.Size)(resources.GetObject("txtUlicaDom.Size")));
			this.txtUlicaDom.TabIndex = ((int)(resources.GetObject("txtUlicaDom.TabIndex")));
			this.txtUlicaDom.Text = resources.GetString("txtUlicaDom.Text");
			this.txtUlicaDom.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUlicaDom.TextAlign")));
			this.txtUlicaDom.Visible = ((bool)(resources.GetObject("txtUlicaDom.Visible")));
			this.txtUlicaDom.WordWrap = ((bool)(resources.GetObject("txtUlicaDom.WordWrap")));
			this.txtUlicaDom.TextChanged += new System.EventHandler(this.txtUlicaDom_TextChanged);
			// 
			// txtNazwa
			// 
			this.txtNazwa.AccessibleDescription = resources.GetString("txtNazwa.AccessibleDescription");
			this.txtNazwa.AccessibleName = resources.GetString("txtNazwa.AccessibleName");
			this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNazwa.Anchor")));
			this.txtNazwa.AutoSize = ((bool)(resources.GetObject("txtNazwa.AutoSize")));
			this.txtNazwa.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtNazwa.BackgroundImage")));
			this.txtNazwa.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNazwa.Dock")));
			this.txtNazwa.Enabled = ((bool)(resources.GetObject("txtNazwa.Enabled")));
			this.txtNazwa.Font = ((System.Drawing.Font)(resources.GetObject("txtNazwa.Font")));
			this.txtNazwa.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNazwa.ImeMode")));
			this.txtNazwa.Location = ((System.Drawing.Point)(resources.GetObject("txtNazwa.Location")));
			this.txtNazwa.MaxLength = ((int)(resources.GetObject("txtNazwa.MaxLength")));
			this.txtNazwa.Multiline = ((bool)(resources.GetObject("txtNazwa.Multiline")));
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.PasswordChar = ((char)(resources.GetObject("txtNazwa.PasswordChar")));
			this.txtNazwa.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNazwa.RightToLeft")));
			this.txtNazwa.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtNazwa.ScrollBars")));
			this.txtNazwa.Size = ((System.Drawing.Size)(resources.GetObject("txtNazwa.Size")));
			this.txtNazwa.TabIndex = ((int)(resources.GetObject("txtNazwa.TabIndex")));
			this.txtNazwa.Text = resources.GetString("txtNazwa.Text");
			this.txtNazwa.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtNazwa.TextAlign")));
			this.txtNazwa.Visible = ((bool)(resources.GetObject("txtNazwa.Visible")));
			this.txtNazwa.WordWrap = ((bool)(resources.GetObject("txtNazwa.WordWrap")));
			this.txtNazwa.TextChanged += new System.EventHandler(this.txtNazwa_TextChanged);
			// 
			// txtKodMiejscowosc
			// 
			this.txtKodMiejscowosc.AccessibleDescription = resources.GetString("txtKodMiejscowosc.AccessibleDescription");
			this.txtKodMiejscowosc.AccessibleName = resources.GetString("txtKodMiejscowosc.AccessibleName");
			this.txtKodMiejscowosc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtKodMiejscowosc.Anchor")));
			this.txtKodMiejscowosc.AutoSize = ((bool)(resources.GetObject("txtKodMiejscowosc.AutoSize")));
			this.txtKodMiejscowosc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtKodMiejscowosc.BackgroundImage")));
			this.txtKodMiejscowosc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtKodMiejscowosc.Dock")));
			this.txtKodMiejscowosc.Enabled = ((bool)(resources.GetObject("txtKodMiejscowosc.Enabled")));
			this.txtKodMiejscowosc.Font = ((System.Drawing.Font)(resources.GetObject("txtKodMiejscowosc.Font")));
			this.txtKodMiejscowosc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtKodMiejscowosc.ImeMode")));
			this.txtKodMiejscowosc.Location = ((System.Drawing.Point)(resources.GetObject("txtKodMiejscowosc.Location")));
			this.txtKodMiejscowosc.MaxLength = ((int)(resources.GetObject("txtKodMiejscowosc.MaxLength")));
			this.txtKodMiejscowosc.Multiline = ((bool)(resources.GetObject("txtKodMiejscowosc.Multiline")));
			this.txtKodMiejscowosc.Name = "txtKodMiejscowosc";
			this.txtKodMiejscowosc.PasswordChar = ((char)(resources.GetObject("txtKodMiejscowosc.PasswordChar")));
			this.txtKodMiejscowosc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtKodMiejscowosc.RightToLeft")));
			this.txtKodMiejscowosc.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtKodMiejscowosc.ScrollBars")));
			this.txtKodMiejscowosc.Size = ((System.Drawing.Size)(resources.GetObject("txtKodMiejscowosc.Size")));
			this.txtKodMiejscowosc.TabIndex = ((int)(resources.GetObject("txtKodMiejscowosc.TabIndex")));
			this.txtKodMiejscowosc.Text = resources.GetString("txtKodMiejscowosc.Text");
			this.txtKodMiejscowosc.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtKodMiejscowosc.TextAlign")));
			this.txtKodMiejscowosc.Visible = ((bool)(resources.GetObject("txtKodMiejscowosc.Visible")));
			this.txtKodMiejscowosc.WordWrap = ((bool)(resources.GetObject("txtKodMiejscowosc.WordWrap")));
			this.txtKodMiejscowosc.TextChanged += new System.EventHandler(this.txtKodMiejscowosc_TextChanged);
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = resources.GetString("butOK.AccessibleDescription");
			this.butOK.AccessibleName = resources.GetString("butOK.AccessibleName");
			this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butOK.Anchor")));
			this.butOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butOK.BackgroundImage")));
			this.butOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butOK.Dock")));
			this.butOK.Enabled = ((bool)(resources.GetObject("butOK.Enabled")));
			this.butOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butOK.FlatStyle")));
			this.butOK.Font = ((System.Drawing.Font)(resources.GetObject("butOK.Font")));
			this.butOK.Image = ((System.Drawing.Image)(resources.GetObject("butOK.Image")));
			this.butOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butOK.ImageAlign")));
			this.butOK.ImageIndex = ((int)(resources.GetObject("butOK.ImageIndex")));
			this.butOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butOK.ImeMode")));
			this.butOK.Location = ((System.Drawing.Point)(resources.GetObject("butOK.Location")));
			this.butOK.Name = "butOK";
			this.butOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butOK.RightToLeft")));
			this.butOK.Size = ((System.Drawing.Size)(resources.GetObject("butOK.Size")));
			this.butOK.TabIndex = ((int)(resources.GetObject("butOK.TabIndex")));
			this.butOK.Text = resources.GetString("butOK.Text");
			this.butOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butOK.TextAlign")));
			this.butOK.Visible = ((bool)(resources.GetObject("butOK.Visible")));
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butAnuluj
			// 
			this.butAnuluj.AccessibleDescription = resources.GetString("butAnuluj.AccessibleDescription");
			this.butAnuluj.AccessibleName = resources.GetString("butAnuluj.AccessibleName");
			this.butAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butAnuluj.Anchor")));
			this.butAnuluj.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butAnuluj.BackgroundImage")));
			this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butAnuluj.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butAnuluj.Dock")));
			this.butAnuluj.Enabled = ((bool)(resources.GetObject("butAnuluj.Enabled")));
			this.butAnuluj.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butAnuluj.FlatStyle")));
			this.butAnuluj.Font = ((System.Drawing.Font)(resources.GetObject("butAnuluj.Font")));
			this.butAnuluj.Image = ((System.Drawing.Image)(resources.GetObject("butAnuluj.Image")));
			this.butAnuluj.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butAnuluj.ImageAlign")));
			this.butAnuluj.ImageIndex = ((int)(resources.GetObject("butAnuluj.ImageIndex")));
			this.butAnuluj.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butAnuluj.ImeMode")));
			this.butAnuluj.Location = ((System.Drawing.Point)(resources.GetObject("butAnuluj.Location")));
			this.butAnuluj.Name = "butAnuluj";
			this.butAnuluj.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butAnuluj.RightToLeft")));
			this.butAnuluj.Size = ((System.Drawing.Size)(resources.GetObject("butAnuluj.Size")));
			this.butAnuluj.TabIndex = ((int)(resources.GetObject("butAnuluj.TabIndex")));
			this.butAnuluj.Text = resources.GetString("butAnuluj.Text");
			this.butAnuluj.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butAnuluj.TextAlign")));
			this.butAnuluj.Visible = ((bool)(resources.GetObject("butAnuluj.Visible")));
			this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
			// 
			// labKomunikat
			// 
			this.labKomunikat.AccessibleDescription = resources.GetString("labKomunikat.AccessibleDescription");
			this.labKomunikat.AccessibleName = resources.GetString("labKomunikat.AccessibleName");
			this.labKomunikat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labKomunikat.Anchor")));
			this.labKomunikat.AutoSize = ((bool)(resources.GetObject("labKomunikat.AutoSize")));
			this.labKomunikat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labKomunikat.Dock")));
			this.labKomunikat.Enabled = ((bool)(resources.GetObject("labKomunikat.Enabled")));
			this.labKomunikat.Font = ((System.Drawing.Font)(resources.GetObject("labKomunikat.Font")));
			this.labKomunikat.Image = ((System.Drawing.Image)(resources.GetObject("labKomunikat.Image")));
			this.labKomunikat.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labKomunikat.ImageAlign")));
			this.labKomunikat.ImageIndex = ((int)(resources.GetObject("labKomunikat.ImageIndex")));
			this.labKomunikat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labKomunikat.ImeMode")));
			this.labKomunikat.Location = ((System.Drawing.Point)(resources.GetObject("labKomunikat.Location")));
			this.labKomunikat.Name = "labKomunikat";
			this.labKomunikat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labKomunikat.RightToLeft")));
			this.labKomunikat.Size = ((System.Drawing.Size)(resources.GetObject("labKomunikat.Size")));
			this.labKomunikat.TabIndex = ((int)(resources.GetObject("labKomunikat.TabIndex")));
			this.labKomunikat.Text = resources.GetString("labKomunikat.Text");
			this.labKomunikat.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labKomunikat.TextAlign")));
			this.labKomunikat.Visible = ((bool)(resources.GetObject("labKomunikat.Visible")));
			// 
			// labBrakDanych
			// 
			this.labBrakDanych.AccessibleDescription = resources.GetString("labBrakDanych.AccessibleDescription");
			this.labBrakDanych.AccessibleName = resources.GetString("labBrakDanych.AccessibleName");
			this.labBrakDanych.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labBrakDanych.Anchor")));
			this.labBrakDanych.AutoSize = ((bool)(resources.GetObject("labBrakDanych.AutoSize")));
			this.labBrakDanych.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labBrakDanych.Dock")));
			this.labBrakDanych.Enabled = ((bool)(resources.GetObject("labBrakDanych.Enabled")));
			this.labBrakDanych.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.labBrakDanych.Font = ((System.Drawing.Font)(resources.GetObject("labBrakDanych.Font")));
			this.labBrakDanych.ForeColor = System.Drawing.Color.Crimson;
			this.labBrakDanych.Image = ((System.Drawing.Image)(resources.GetObject("labBrakDanych.Image")));
			this.labBrakDanych.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labBrakDanych.ImageAlign")));
			this.labBrakDanych.ImageIndex = ((int)(resources.GetObject("labBrakDanych.ImageIndex")));
			this.labBrakDanych.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labBrakDanych.ImeMode")));
			this.labBrakDanych.Location = ((System.Drawing.Point)(resources.GetObject("labBrakDanych.Location")));
			this.labBrakDanych.Name = "labBrakDanych";
			this.labBrakDanych.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labBrakDanych.RightToLeft")));
			this.labBrakDanych.Size = ((System.Drawing.Size)(resources.GetObject("labBrakDanych.Size")));
			this.labBrakDanych.TabIndex = ((int)(resources.GetObject("labBrakDanych.TabIndex")));
			this.labBrakDanych.Text = resources.GetString("labBrakDanych.Text");
			this.labBrakDanych.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labBrakDanych.TextAlign")));
			this.labBrakDanych.Visible = ((bool)(resources.GetObject("labBrakDanych.Visible")));
			// 
			// txtKatalogEksportu
			// 
			this.txtKatalogEksportu.AccessibleDescription = resources.GetString("txtKatalogEksportu.AccessibleDescription");
			this.txtKatalogEksportu.AccessibleName = resources.GetString("txtKatalogEksportu.AccessibleName");
			this.txtKatalogEksportu.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtKatalogEksportu.Anchor")));
			this.txtKatalogEksportu.AutoSize = ((bool)(resources.GetObject("txtKatalogEksportu.AutoSize")));
			this.txtKatalogEksportu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtKatalogEksportu.BackgroundImage")));
			this.txtKatalogEksportu.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtKatalogEksportu.Dock")));
			this.txtKatalogEksportu.Enabled = ((bool)(resources.GetObject("txtKatalogEksportu.Enabled")));
			this.txtKatalogEksportu.Font = ((System.Drawing.Font)(resources.GetObject("txtKatalogEksportu.Font")));
			this.txtKatalogEksportu.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtKatalogEksportu.ImeMode")));
			this.txtKatalogEksportu.Location = ((System.Drawing.Point)(resources.GetObject("txtKatalogEksportu.Location")));
			this.txtKatalogEksportu.MaxLength = ((int)(resources.GetObject("txtKatalogEksportu.MaxLength")));
			this.txtKatalogEksportu.Multiline = ((bool)(resources.GetObject("txtKatalogEksportu.Multiline")));
			this.txtKatalogEksportu.Name = "txtKatalogEksportu";
			this.txtKatalogEksportu.PasswordChar = ((char)(resources.GetObject("txtKatalogEksportu.PasswordChar")));
			this.txtKatalogEksportu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtKatalogEksportu.RightToLeft")));
			this.txtKatalogEksportu.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtKatalogEksportu.ScrollBars")));
			this.txtKatalogEksportu.Size = ((System.Drawing.Size)(resources.GetObject("txtKatalogEksportu.Size")));
			this.txtKatalogEksportu.TabIndex = ((int)(resources.GetObject("txtKatalogEksportu.TabIndex")));
			this.txtKatalogEksportu.Text = resources.GetString("txtKatalogEksportu.Text");
			this.txtKatalogEksportu.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtKatalogEksportu.TextAlign")));
			this.txtKatalogEksportu.Visible = ((bool)(resources.GetObject("txtKatalogEksportu.Visible")));
			this.txtKatalogEksportu.WordWrap = ((bool)(resources.GetObject("txtKatalogEksportu.WordWrap")));
			// 
			// labKatalogEksportu
			// 
			this.labKatalogEksportu.AccessibleDescription = resources.GetString("labKatalogEksportu.AccessibleDescription");
			this.labKatalogEksportu.AccessibleName = resources.GetString("labKatalogEksportu.AccessibleName");
			this.labKatalogEksportu.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labKatalogEksportu.Anchor")));
			this.labKatalogEksportu.AutoSize = ((bool)(resources.GetObject("labKatalogEksportu.AutoSize")));
			this.labKatalogEksportu.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labKatalogEksportu.Dock")));
			this.labKatalogEksportu.Enabled = ((bool)(resources.GetObject("labKatalogEksportu.Enabled")));
			this.labKatalogEksportu.Font = ((System.Drawing.Font)(resources.GetObject("labKatalogEksportu.Font")));
			this.labKatalogEksportu.Image = ((System.Drawing.Image)(resources.GetObject("labKatalogEksportu.Image")));
			this.labKatalogEksportu.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labKatalogEksportu.ImageAlign")));
			this.labKatalogEksportu.ImageIndex = ((int)(resources.GetObject("labKatalogEksportu.ImageIndex")));
			this.labKatalogEksportu.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labKatalogEksportu.ImeMode")));
			this.labKatalogEksportu.Location = ((System.Drawing.Point)(resources.GetObject("labKatalogEksportu.Location")));
			this.labKatalogEksportu.Name = "labKatalogEksportu";
			this.labKatalogEksportu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labKatalogEksportu.RightToLeft")));
			this.labKatalogEksportu.Size = ((System.Drawing.Size)(resources.GetObject("labKatalogEksportu.Size")));
			this.labKatalogEksportu.TabIndex = ((int)(resources.GetObject("labKatalogEksportu.TabIndex")));
			this.labKatalogEksportu.Text = resources.GetString("labKatalogEksportu.Text");
			this.labKatalogEksportu.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labKatalogEksportu.TextAlign")));
			this.labKatalogEksportu.Visible = ((bool)(resources.GetObject("labKatalogEksportu.Visible")));
			// 
			// butWybierzKatalog
			// 
			this.butWybierzKatalog.AccessibleDescription = resources.GetString("butWybierzKatalog.AccessibleDescription");
			this.butWybierzKatalog.AccessibleName = resources.GetString("butWybierzKatalog.AccessibleName");
			this.butWybierzKatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butWybierzKatalog.Anchor")));
			this.butWybierzKatalog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butWybierzKatalog.BackgroundImage")));
			this.butWybierzKatalog.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butWybierzKatalog.Dock")));
			this.butWybierzKatalog.Enabled = ((bool)(resources.GetObject("butWybierzKatalog.Enabled")));
			this.butWybierzKatalog.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butWybierzKatalog.FlatStyle")));
			this.butWybierzKatalog.Font = ((System.Drawing.Font)(resources.GetObject("butWybierzKatalog.Font")));
			this.butWybierzKatalog.Image = ((System.Drawing.Image)(resources.GetObject("butWybierzKatalog.Image")));
			this.butWybierzKatalog.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butWybierzKatalog.ImageAlign")));
			this.butWybierzKatalog.ImageIndex = ((int)(resources.GetObject("butWybierzKatalog.ImageIndex")));
			this.butWybierzKatalog.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butWybierzKatalog.ImeMode")));
			this.butWybierzKatalog.Location = ((System.Drawing.Point)(resources.GetObject("butWybierzKatalog.Location")));
			this.butWybierzKatalog.Name = "butWybierzKatalog";
			this.butWybierzKatalog.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butWybierzKatalog.RightToLeft")));
			this.butWybierzKatalog.Size = ((System.Drawing.Size)(resources.GetObject("butWybierzKatalog.Size")));
			this.butWybierzKatalog.TabIndex = ((int)(resources.GetObject("butWybierzKatalog.TabIndex")));
			this.butWybierzKatalog.Text = resources.GetString("butWybierzKatalog.Text");
			this.butWybierzKatalog.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butWybierzKatalog.TextAlign")));
			this.butWybierzKatalog.Visible = ((bool)(resources.GetObject("butWybierzKatalog.Visible")));
			this.butWybierzKatalog.Click += new System.EventHandler(this.butWybierzKatalog_Click);
			// 
			// wybierzKatalogDialog
			// 
			this.wybierzKatalogDialog.Description = resources.GetString("wybierzKatalogDialog.Description");
			this.wybierzKatalogDialog.SelectedPath = resources.GetString("wybierzKatalogDialog.SelectedPath");
			// 
			// grBoxDaneAdresowe
			// 
			this.grBoxDaneAdresowe.AccessibleDescription = resources.GetString("grBoxDaneAdresowe.AccessibleDescription");
			this.grBoxDaneAdresowe.AccessibleName = resources.GetString("grBoxDaneAdresowe.AccessibleName");
			this.grBoxDaneAdresowe.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grBoxDaneAdresowe.Anchor")));
			this.grBoxDaneAdresowe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grBoxDaneAdresowe.BackgroundImage")));
			this.grBoxDaneAdresowe.Controls.Add(this.labAdresEmail);
			this.grBoxDaneAdresowe.Controls.Add(this.txtAdresEmail);
			this.grBoxDaneAdresowe.Controls.Add(this.labUlicaDom);
			this.grBoxDaneAdresowe.Controls.Add(this.txtUlicaDom);
			this.grBoxDaneAdresowe.Controls.Add(this.txtNazwa);
			this.grBoxDaneAdresowe.Controls.Add(this.labKodMiejscowosc);
			this.grBoxDaneAdresowe.Controls.Add(this.txtKodMiejscowosc);
			this.grBoxDaneAdresowe.Controls.Add(this.labNazwa);
			this.grBoxDaneAdresowe.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grBoxDaneAdresowe.Dock")));
			this.grBoxDaneAdresowe.Enabled = ((bool)(resources.GetObject("grBoxDaneAdresowe.Enabled")));
			this.grBoxDaneAdresowe.Font = ((System.Drawing.Font)(resources.GetObject("grBoxDaneAdresowe.Font")));
			this.grBoxDaneAdresowe.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grBoxDaneAdresowe.ImeMode")));
			this.grBoxDaneAdresowe.Location = ((System.Drawing.Point)(resources.GetObject("grBoxDaneAdresowe.Location")));
			this.grBoxDaneAdresowe.Name = "grBoxDaneAdresowe";
			this.grBoxDaneAdresowe.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grBoxDaneAdresowe.RightToLeft")));
			this.grBoxDaneAdresowe.Size = ((System.Drawing.Size)(resources.GetObject("grBoxDaneAdresowe.Size")));
			this.grBoxDaneAdresowe.TabIndex = ((int)(resources.GetObject("grBoxDaneAdresowe.TabIndex")));
			this.grBoxDaneAdresowe.TabStop = false;
			this.grBoxDaneAdresowe.Text = resources.GetString("grBoxDaneAdresowe.Text");
			this.grBoxDaneAdresowe.Visible = ((bool)(resources.GetObject("grBoxDaneAdresowe.Visible")));
			// 
			// grBoxDaneMaila
			// 
			this.grBoxDaneMaila.AccessibleDescription = resources.GetString("grBoxDaneMaila.AccessibleDescription");
			this.grBoxDaneMaila.AccessibleName = resources.GetString("grBoxDaneMaila.AccessibleName");
			this.grBoxDaneMaila.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grBoxDaneMaila.Anchor")));
			this.grBoxDaneMaila.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grBoxDaneMaila.BackgroundImage")));
			this.grBoxDaneMaila.Controls.Add(this.labSerwerSMTP);
			this.grBoxDaneMaila.Controls.Add(this.txtSerwerSMTP);
			this.grBoxDaneMaila.Controls.Add(this.chbUzyjDomyslnego);
			this.grBoxDaneMaila.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grBoxDaneMaila.Dock")));
			this.grBoxDaneMaila.Enabled = ((bool)(resources.GetObject("grBoxDaneMaila.Enabled")));
			this.grBoxDaneMaila.Font = ((System.Drawing.Font)(resources.GetObject("grBoxDaneMaila.Font")));
			this.grBoxDaneMaila.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grBoxDaneMaila.ImeMode")));
			this.grBoxDaneMaila.Location = ((System.Drawing.Point)(resources.GetObject("grBoxDaneMaila.Location")));
			this.grBoxDaneMaila.Name = "grBoxDaneMaila";
			this.grBoxDaneMaila.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grBoxDaneMaila.RightToLeft")));
			this.grBoxDaneMaila.Size = ((System.Drawing.Size)(resources.GetObject("grBoxDaneMaila.Size")));
			this.grBoxDaneMaila.TabIndex = ((int)(resources.GetObject("grBoxDaneMaila.TabIndex")));
			this.grBoxDaneMaila.TabStop = false;
			this.grBoxDaneMaila.Text = resources.GetString("grBoxDaneMaila.Text");
			this.grBoxDaneMaila.Visible = ((bool)(resources.GetObject("grBoxDaneMaila.Visible")));
			// 
			// labSerwerSMTP
			// 
			this.labSerwerSMTP.AccessibleDescription = resources.GetString("labSerwerSMTP.AccessibleDescription");
			this.labSerwerSMTP.AccessibleName = resources.GetString("labSerwerSMTP.AccessibleName");
			this.labSerwerSMTP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labSerwerSMTP.Anchor")));
			this.labSerwerSMTP.AutoSize = ((bool)(resources.GetObject("labSerwerSMTP.AutoSize")));
			this.labSerwerSMTP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labSerwerSMTP.Dock")));
			this.labSerwerSMTP.Enabled = ((bool)(resources.GetObject("labSerwerSMTP.Enabled")));
			this.labSerwerSMTP.Font = ((System.Drawing.Font)(resources.GetObject("labSerwerSMTP.Font")));
			this.labSerwerSMTP.Image = ((System.Drawing.Image)(resources.GetObject("labSerwerSMTP.Image")));
			this.labSerwerSMTP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labSerwerSMTP.ImageAlign")));
			this.labSerwerSMTP.ImageIndex = ((int)(resources.GetObject("labSerwerSMTP.ImageIndex")));
			this.labSerwerSMTP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labSerwerSMTP.ImeMode")));
			this.labSerwerSMTP.Location = ((System.Drawing.Point)(resources.GetObject("labSerwerSMTP.Location")));
			this.labSerwerSMTP.Name = "labSerwerSMTP";
			this.labSerwerSMTP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labSerwerSMTP.RightToLeft")));
			this.labSerwerSMTP.Size = ((System.Drawing.Size)(resources.GetObject("labSerwerSMTP.Size")));
			this.labSerwerSMTP.TabIndex = ((int)(resources.GetObject("labSerwerSMTP.TabIndex")));
			this.labSerwerSMTP.Text = resources.GetString("labSerwerSMTP.Text");
			this.labSerwerSMTP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labSerwerSMTP.TextAlign")));
			this.labSerwerSMTP.Visible = ((bool)(resources.GetObject("labSerwerSMTP.Visible")));
			// 
			// txtSerwerSMTP
			// 
			this.txtSerwerSMTP.AccessibleDescription = resources.GetString("txtSerwerSMTP.AccessibleDescription");
			this.txtSerwerSMTP.AccessibleName = resources.GetString("txtSerwerSMTP.AccessibleName");
			this.txtSerwerSMTP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSerwerSMTP.Anchor")));
			this.txtSerwerSMTP.AutoSize = ((bool)(resources.GetObject("txtSerwerSMTP.AutoSize")));
			this.txtSerwerSMTP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSerwerSMTP.BackgroundImage")));
			this.txtSerwerSMTP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSerwerSMTP.Dock")));
			this.txtSerwerSMTP.Enabled = ((bool)(resources.GetObject("txtSerwerSMTP.Enabled")));
			this.txtSerwerSMTP.Font = ((System.Drawing.Font)(resources.GetObject("txtSerwerSMTP.Font")));
			this.txtSerwerSMTP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSerwerSMTP.ImeMode")));
			this.txtSerwerSMTP.Location = ((System.Drawing.Point)(resources.GetObject("txtSerwerSMTP.Location")));
			this.txtSerwerSMTP.MaxLength = ((int)(resources.GetObject("txtSerwerSMTP.MaxLength")));
			this.txtSerwerSMTP.Multiline = ((bool)(resources.GetObject("txtSerwerSMTP.Multiline")));
			this.txtSerwerSMTP.Name = "txtSerwerSMTP";
			this.txtSerwerSMTP.PasswordChar = ((char)(resources.GetObject("txtSerwerSMTP.PasswordChar")));
			this.txtSerwerSMTP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSerwerSMTP.RightToLeft")));
			this.txtSerwerSMTP.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSerwerSMTP.ScrollBars")));
			this.txtSerwerSMTP.Size = ((System.Drawing.Size)(resources.GetObject("txtSerwerSMTP.Size")));
			this.txtSerwerSMTP.TabIndex = ((int)(resources.GetObject("txtSerwerSMTP.TabIndex")));
			this.txtSerwerSMTP.Text = resources.GetString("txtSerwerSMTP.Text");
			this.txtSerwerSMTP.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSerwerSMTP.TextAlign")));
			this.txtSerwerSMTP.Visible = ((bool)(resources.GetObject("txtSerwerSMTP.Visible")));
			this.txtSerwerSMTP.WordWrap = ((bool)(resources.GetObject("txtSerwerSMTP.WordWrap")));
			this.txtSerwerSMTP.TextChanged += new System.EventHandler(this.txtSerwerSMTP_TextChanged);
			// 
			// chbUzyjDomyslnego
			// 
			this.chbUzyjDomyslnego.AccessibleDescription = resources.GetString("chbUzyjDomyslnego.AccessibleDescription");
			this.chbUzyjDomyslnego.AccessibleName = resources.GetString("chbUzyjDomyslnego.AccessibleName");
			this.chbUzyjDomyslnego.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbUzyjDomyslnego.Anchor")));
			this.chbUzyjDomyslnego.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbUzyjDomyslnego.Appearance")));
			this.chbUzyjDomyslnego.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbUzyjDomyslnego.BackgroundImage")));
			this.chbUzyjDomyslnego.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbUzyjDomyslnego.CheckAlign")));
			this.chbUzyjDomyslnego.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbUzyjDomyslnego.Dock")));
			this.chbUzyjDomyslnego.Enabled = ((bool)(resources.GetObject("chbUzyjDomyslnego.Enabled")));
			this.chbUzyjDomyslnego.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbUzyjDomyslnego.FlatStyle")));
			this.chbUzyjDomyslnego.Font = ((System.Drawing.Font)(resources.GetObject("chbUzyjDomyslnego.Font")));
			this.chbUzyjDomyslnego.Image = ((System.Drawing.Image)(resources.GetObject("chbUzyjDomyslnego.Image")));
			this.chbUzyjDomyslnego.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbUzyjDomyslnego.ImageAlign")));
			this.chbUzyjDomyslnego.ImageIndex = ((int)(resources.GetObject("chbUzyjDomyslnego.ImageIndex")));
			this.chbUzyjDomyslnego.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbUzyjDomyslnego.ImeMode")));
			this.chbUzyjDomyslnego.Location = ((System.Drawing.Point)(resources.GetObject("chbUzyjDomyslnego.Location")));
			this.chbUzyjDomyslnego.Name = "chbUzyjDomyslnego";
			this.chbUzyjDomyslnego.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbUzyjDomyslnego.RightToLeft")));
			this.chbUzyjDomyslnego.Size = ((System.Drawing.Size)(resources.GetObject("chbUzyjDomyslnego.Size")));
			this.chbUzyjDomyslnego.TabIndex = ((int)(resources.GetObject("chbUzyjDomyslnego.TabIndex")));
			this.chbUzyjDomyslnego.Text = resources.GetString("chbUzyjDomyslnego.Text");
			this.chbUzyjDomyslnego.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbUzyjDomyslnego.TextAlign")));
			this.chbUzyjDomyslnego.Visible = ((bool)(resources.GetObject("chbUzyjDomyslnego.Visible")));
			this.chbUzyjDomyslnego.CheckedChanged += new System.EventHandler(this.chbUzyjDomyslnego_CheckedChanged);
			// 
			// labKomunikat2
			// 
			this.labKomunikat2.AccessibleDescription = resources.GetString("labKomunikat2.AccessibleDescription");
			this.labKomunikat2.AccessibleName = resources.GetString("labKomunikat2.AccessibleName");
			this.labKomunikat2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labKomunikat2.Anchor")));
			this.labKomunikat2.AutoSize = ((bool)(resources.GetObject("labKomunikat2.AutoSize")));
			this.labKomunikat2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labKomunikat2.Dock")));
			this.labKomunikat2.Enabled = ((bool)(resources.GetObject("labKomunikat2.Enabled")));
			this.labKomunikat2.Font = ((System.Drawing.Font)(resources.GetObject("labKomunikat2.Font")));
			this.labKomunikat2.Image = ((System.Drawing.Image)(resources.GetObject("labKomunikat2.Image")));
			this.labKomunikat2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labKomunikat2.ImageAlign")));
			this.labKomunikat2.ImageIndex = ((int)(resources.GetObject("labKomunikat2.ImageIndex")));
			this.labKomunikat2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labKomunikat2.ImeMode")));
			this.labKomunikat2.Location = ((System.Drawing.Point)(resources.GetObject("labKomunikat2.Location")));
			this.labKomunikat2.Name = "labKomunikat2";
			this.labKomunikat2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labKomunikat2.RightToLeft")));
			this.labKomunikat2.Size = ((System.Drawing.Size)(resources.GetObject("labKomunikat2.Size")));
			this.labKomunikat2.TabIndex = ((int)(resources.GetObject("labKomunikat2.TabIndex")));
			this.labKomunikat2.Text = resources.GetString("labKomunikat2.Text");
			this.labKomunikat2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labKomunikat2.TextAlign")));
			this.labKomunikat2.Visible = ((bool)(resources.GetObject("labKomunikat2.Visible")));
			// 
			// tabOpcje
			// 
			this.tabOpcje.AccessibleDescription = resources.GetString("tabOpcje.AccessibleDescription");
			this.tabOpcje.AccessibleName = resources.GetString("tabOpcje.AccessibleName");
			this.tabOpcje.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabOpcje.Alignment")));
			this.tabOpcje.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabOpcje.Anchor")));
			this.tabOpcje.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabOpcje.Appearance")));
			this.tabOpcje.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabOpcje.BackgroundImage")));
			this.tabOpcje.Controls.Add(this.tabAddressInfo);
			this.tabOpcje.Controls.Add(this.tabExportInfo);
			this.tabOpcje.Controls.Add(this.tabSendInfo);
			this.tabOpcje.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabOpcje.Dock")));
			this.tabOpcje.Enabled = ((bool)(resources.GetObject("tabOpcje.Enabled")));
			this.tabOpcje.Font = ((System.Drawing.Font)(resources.GetObject("tabOpcje.Font")));
			this.tabOpcje.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabOpcje.ImeMode")));
			this.tabOpcje.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabOpcje.ItemSize")));
			this.tabOpcje.Location = ((System.Drawing.Point)(resources.GetObject("tabOpcje.Location")));
			this.tabOpcje.Name = "tabOpcje";
			this.tabOpcje.Padding = ((System.Drawing.Point)(resources.GetObject("tabOpcje.Padding")));
			this.tabOpcje.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabOpcje.RightToLeft")));
			this.tabOpcje.SelectedIndex = 0;
			this.tabOpcje.ShowToolTips = ((bool)(resources.GetObject("tabOpcje.ShowToolTips")));
			this.tabOpcje.Size = ((System.Drawing.Size)(resources.GetObject("tabOpcje.Size")));
			this.tabOpcje.TabIndex = ((int)(resources.GetObject("tabOpcje.TabIndex")));
			this.tabOpcje.Text = resources.GetString("tabOpcje.Text");
			this.tabOpcje.Visible = ((bool)(resources.GetObject("tabOpcje.Visible")));
			// 
			// tabAddressInfo
			// 
			this.tabAddressInfo.AccessibleDescription = resources.GetString("tabAddressInfo.AccessibleDescription");
			this.tabAddressInfo.AccessibleName = resources.GetString("tabAddressInfo.AccessibleName");
			this.tabAddressInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabAddressInfo.Anchor")));
			this.tabAddressInfo.AutoScroll = ((bool)(resources.GetObject("tabAddressInfo.AutoScroll")));
			this.tabAddressInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabAddressInfo.AutoScrollMargin")));
			this.tabAddressInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabAddressInfo.AutoScrollMinSize")));
			this.tabAddressInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabAddressInfo.BackgroundImage")));
			this.tabAddressInfo.Controls.Add(this.labKomunikat);
			this.tabAddressInfo.Controls.Add(this.labBrakDanych);
			this.tabAddressInfo.Controls.Add(this.grBoxDaneAdresowe);
			this.tabAddressInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabAddressInfo.Dock")));
			this.tabAddressInfo.Enabled = ((bool)(resources.GetObject("tabAddressInfo.Enabled")));
			this.tabAddressInfo.Font = ((System.Drawing.Font)(resources.GetObject("tabAddressInfo.Font")));
			this.tabAddressInfo.ImageIndex = ((int)(resources.GetObject("tabAddressInfo.ImageIndex")));
			this.tabAddressInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabAddressInfo.ImeMode")));
			this.tabAddressInfo.Location = ((System.Drawing.Point)(resources.GetObject("tabAddressInfo.Location")));
			this.tabAddressInfo.Name = "tabAddressInfo";
			this.tabAddressInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabAddressInfo.RightToLeft")));
			this.tabAddressInfo.Size = ((System.Drawing.Size)(resources.GetObject("tabAddressInfo.Size")));
			this.tabAddressInfo.TabIndex = ((int)(resources.GetObject("tabAddressInfo.TabIndex")));
			this.tabAddressInfo.Text = resources.GetString("tabAddressInfo.Text");
			this.tabAddressInfo.ToolTipText = resources.GetString("tabAddressInfo.ToolTipText");
			this.tabAddressInfo.Visible = ((bool)(resources.GetObject("tabAddressInfo.Visible")));
			// 
			// tabExportInfo
			// 
			this.tabExportInfo.AccessibleDescription = resources.GetString("tabExportInfo.AccessibleDescription");
			this.tabExportInfo.AccessibleName = resources.GetString("tabExportInfo.AccessibleName");
			this.tabExportInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabExportInfo.Anchor")));
			this.tabExportInfo.AutoScroll = ((bool)(resources.GetObject("tabExportInfo.AutoScroll")));
			this.tabExportInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabExportInfo.AutoScrollMargin")));
			this.tabExportInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabExportInfo.AutoScrollMinSize")));
			this.tabExportInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabExportInfo.BackgroundImage")));
			this.tabExportInfo.Controls.Add(this.label3);
			this.tabExportInfo.Controls.Add(this.label2);
			this.tabExportInfo.Controls.Add(this.labPrzedrostek);
			this.tabExportInfo.Controls.Add(this.txtPrzedrostek);
			this.tabExportInfo.Controls.Add(this.txtKatalogEksportu);
			this.tabExportInfo.Controls.Add(this.butWybierzKatalog);
			this.tabExportInfo.Controls.Add(this.labKatalogEksportu);
			this.tabExportInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabExportInfo.Dock")));
			this.tabExportInfo.Enabled = ((bool)(resources.GetObject("tabExportInfo.Enabled")));
			this.tabExportInfo.Font = ((System.Drawing.Font)(resources.GetObject("tabExportInfo.Font")));
			this.tabExportInfo.ImageIndex = ((int)(resources.GetObject("tabExportInfo.ImageIndex")));
			this.tabExportInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabExportInfo.ImeMode")));
			this.tabExportInfo.Location = ((System.Drawing.Point)(resources.GetObject("tabExportInfo.Location")));
			this.tabExportInfo.Name = "tabExportInfo";
			this.tabExportInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabExportInfo.RightToLeft")));
			this.tabExportInfo.Size = ((System.Drawing.Size)(resources.GetObject("tabExportInfo.Size")));
			this.tabExportInfo.TabIndex = ((int)(resources.GetObject("tabExportInfo.TabIndex")));
			this.tabExportInfo.Text = resources.GetString("tabExportInfo.Text");
			this.tabExportInfo.ToolTipText = resources.GetString("tabExportInfo.ToolTipText");
			this.tabExportInfo.Visible = ((bool)(resources.GetObject("tabExportInfo.Visible")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// labPrzedrostek
			// 
			this.labPrzedrostek.AccessibleDescription = resources.GetString("labPrzedrostek.AccessibleDescription");
			this.labPrzedrostek.AccessibleName = resources.GetString("labPrzedrostek.AccessibleName");
			this.labPrzedrostek.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labPrzedrostek.Anchor")));
			this.labPrzedrostek.AutoSize = ((bool)(resources.GetObject("labPrzedrostek.AutoSize")));
			this.labPrzedrostek.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labPrzedrostek.Dock")));
			this.labPrzedrostek.Enabled = ((bool)(resources.GetObject("labPrzedrostek.Enabled")));
			this.labPrzedrostek.Font = ((System.Drawing.Font)(resources.GetObject("labPrzedrostek.Font")));
			this.labPrzedrostek.Image = ((System.Drawing.Image)(resources.GetObject("labPrzedrostek.Image")));
			this.labPrzedrostek.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labPrzedrostek.ImageAlign")));
			this.labPrzedrostek.ImageIndex = ((int)(resources.GetObject("labPrzedrostek.ImageIndex")));
			this.labPrzedrostek.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labPrzedrostek.ImeMode")));
			this.labPrzedrostek.Location = ((System.Drawing.Point)(resources.GetObject("labPrzedrostek.Location")));
			this.labPrzedrostek.Name = "labPrzedrostek";
			this.labPrzedrostek.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labPrzedrostek.RightToLeft")));
			this.labPrzedrostek.Size = ((System.Drawing.Size)(resources.GetObject("labPrzedrostek.Size")));
			this.labPrzedrostek.TabIndex = ((int)(resources.GetObject("labPrzedrostek.TabIndex")));
			this.labPrzedrostek.Text = resources.GetString("labPrzedrostek.Text");
			this.labPrzedrostek.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labPrzedrostek.TextAlign")));
			this.labPrzedrostek.Visible = ((bool)(resources.GetObject("labPrzedrostek.Visible")));
			// 
			// txtPrzedrostek
			// 
			this.txtPrzedrostek.AccessibleDescription = resources.GetString("txtPrzedrostek.AccessibleDescription");
			this.txtPrzedrostek.AccessibleName = resources.GetString("txtPrzedrostek.AccessibleName");
			this.txtPrzedrostek.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPrzedrostek.Anchor")));
			this.txtPrzedrostek.AutoSize = ((bool)(resources.GetObject("txtPrzedrostek.AutoSize")));
			this.txtPrzedrostek.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPrzedrostek.BackgroundImage")));
			this.txtPrzedrostek.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPrzedrostek.Dock")));
			this.txtPrzedrostek.Enabled = ((bool)(resources.GetObject("txtPrzedrostek.Enabled")));
			this.txtPrzedrostek.Font = ((System.Drawing.Font)(resources.GetObject("txtPrzedrostek.Font")));
			this.txtPrzedrostek.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPrzedrostek.ImeMode")));
			this.txtPrzedrostek.Location = ((System.Drawing.Point)(resources.GetObject("txtPrzedrostek.Location")));
			this.txtPrzedrostek.MaxLength = ((int)(resources.GetObject("txtPrzedrostek.MaxLength")));
			this.txtPrzedrostek.Multiline = ((bool)(resources.GetObject("txtPrzedrostek.Multiline")));
			this.txtPrzedrostek.Name = "txtPrzedrostek";
			this.txtPrzedrostek.PasswordChar = ((char)(resources.GetObject("txtPrzedrostek.PasswordChar")));
			this.txtPrzedrostek.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPrzedrostek.RightToLeft")));
			this.txtPrzedrostek.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPrzedrostek.ScrollBars")));
			this.txtPrzedrostek.Size = ((System.Drawing.Size)(resources.GetObject("txtPrzedrostek.Size")));
			this.txtPrzedrostek.TabIndex = ((int)(resources.GetObject("txtPrzedrostek.TabIndex")));
			this.txtPrzedrostek.Text = resources.GetString("txtPrzedrostek.Text");
			this.txtPrzedrostek.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPrzedrostek.TextAlign")));
			this.txtPrzedrostek.Visible = ((bool)(resources.GetObject("txtPrzedrostek.Visible")));
			this.txtPrzedrostek.WordWrap = ((bool)(resources.GetObject("txtPrzedrostek.WordWrap")));
			this.txtPrzedrostek.TextChanged += new System.EventHandler(this.txtPrzedrostek_TextChanged);
			// 
			// tabSendInfo
			// 
			this.tabSendInfo.AccessibleDescription = resources.GetString("tabSendInfo.AccessibleDescription");
			this.tabSendInfo.AccessibleName = resources.GetString("tabSendInfo.AccessibleName");
			this.tabSendInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabSendInfo.Anchor")));
			this.tabSendInfo.AutoScroll = ((bool)(resources.GetObject("tabSendInfo.AutoScroll")));
			this.tabSendInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabSendInfo.AutoScrollMargin")));
			this.tabSendInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabSendInfo.AutoScrollMinSize")));
			this.tabSendInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabSendInfo.BackgroundImage")));
			this.tabSendInfo.Controls.Add(this.labKomunikat2);
			this.tabSendInfo.Controls.Add(this.grBoxDaneMaila);
			this.tabSendInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabSendInfo.Dock")));
			this.tabSendInfo.Enabled = ((bool)(resources.GetObject("tabSendInfo.Enabled")));
			this.tabSendInfo.Font = ((System.Drawing.Font)(resources.GetObject("tabSendInfo.Font")));
			this.tabSendInfo.ImageIndex = ((int)(resources.GetObject("tabSendInfo.ImageIndex")));
			this.tabSendInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabSendInfo.ImeMode")));
			this.tabSendInfo.Location = ((System.Drawing.Point)(resources.GetObject("tabSendInfo.Location")));
			this.tabSendInfo.Name = "tabSendInfo";
			this.tabSendInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabSendInfo.RightToLeft")));
			this.tabSendInfo.Size = ((System.Drawing.Size)(resources.GetObject("tabSendInfo.Size")));
			this.tabSendInfo.TabIndex = ((int)(resources.GetObject("tabSendInfo.TabIndex")));
			this.tabSendInfo.Text = resources.GetString("tabSendInfo.Text");
			this.tabSendInfo.ToolTipText = resources.GetString("tabSendInfo.ToolTipText");
			this.tabSendInfo.Visible = ((bool)(resources.GetObject("tabSendInfo.Visible")));
			// 
			// labAdresEmail
			// 
			this.labAdresEmail.AccessibleDescription = resources.GetString("labAdresEmail.AccessibleDescription");
			this.labAdresEmail.AccessibleName = resources.GetString("labAdresEmail.AccessibleName");
			this.labAdresEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labAdresEmail.Anchor")));
			this.labAdresEmail.AutoSize = ((bool)(resources.GetObject("labAdresEmail.AutoSize")));
			this.labAdresEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labAdresEmail.Dock")));
			this.labAdresEmail.Enabled = ((bool)(resources.GetObject("labAdresEmail.Enabled")));
			this.labAdresEmail.Font = ((System.Drawing.Font)(resources.GetObject("labAdresEmail.Font")));
			this.labAdresEmail.Image = ((System.Drawing.Image)(resources.GetObject("labAdresEmail.Image")));
			this.labAdresEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labAdresEmail.ImageAlign")));
			this.labAdresEmail.ImageIndex = ((int)(resources.GetObject("labAdresEmail.ImageIndex")));
			this.labAdresEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labAdresEmail.ImeMode")));
			this.labAdresEmail.Location = ((System.Drawing.Point)(resources.GetObject("labAdresEmail.Location")));
			this.labAdresEmail.Name = "labAdresEmail";
			this.labAdresEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labAdresEmail.RightToLeft")));
			this.labAdresEmail.Size = ((System.Drawing.Size)(resources.GetObject("labAdresEmail.Size")));
			this.labAdresEmail.TabIndex = ((int)(resources.GetObject("labAdresEmail.TabIndex")));
			this.labAdresEmail.Text = resources.GetString("labAdresEmail.Text");
			this.labAdresEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labAdresEmail.TextAlign")));
			this.labAdresEmail.Visible = ((bool)(resources.GetObject("labAdresEmail.Visible")));
			// 
			// txtAdresEmail
			// 
			this.txtAdresEmail.AccessibleDescription = resources.GetString("txtAdresEmail.AccessibleDescription");
			this.txtAdresEmail.AccessibleName = resources.GetString("txtAdresEmail.AccessibleName");
			this.txtAdresEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAdresEmail.Anchor")));
			this.txtAdresEmail.AutoSize = ((bool)(resources.GetObject("txtAdresEmail.AutoSize")));
			this.txtAdresEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtAdresEmail.BackgroundImage")));
			this.txtAdresEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAdresEmail.Dock")));
			this.txtAdresEmail.Enabled = ((bool)(resources.GetObject("txtAdresEmail.Enabled")));
			this.txtAdresEmail.Font = ((System.Drawing.Font)(resources.GetObject("txtAdresEmail.Font")));
			this.txtAdresEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAdresEmail.ImeMode")));
			this.txtAdresEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtAdresEmail.Location")));
			this.txtAdresEmail.MaxLength = ((int)(resources.GetObject("txtAdresEmail.MaxLength")));
			this.txtAdresEmail.Multiline = ((bool)(resources.GetObject("txtAdresEmail.Multiline")));
			this.txtAdresEmail.Name = "txtAdresEmail";
			this.txtAdresEmail.PasswordChar = ((char)(resources.GetObject("txtAdresEmail.PasswordChar")));
			this.txtAdresEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAdresEmail.RightToLeft")));
			this.txtAdresEmail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtAdresEmail.ScrollBars")));
			this.txtAdresEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtAdresEmail.Size")));
			this.txtAdresEmail.TabIndex = ((int)(resources.GetObject("txtAdresEmail.TabIndex")));
			this.txtAdresEmail.Text = resources.GetString("txtAdresEmail.Text");
			this.txtAdresEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtAdresEmail.TextAlign")));
			this.txtAdresEmail.Visible = ((bool)(resources.GetObject("txtAdresEmail.Visible")));
			this.txtAdresEmail.WordWrap = ((bool)(resources.GetObject("txtAdresEmail.WordWrap")));
			this.txtAdresEmail.TextChanged += new System.EventHandler(this.txtAdresEmail_TextChanged);
			// 
			// FormKonfiguracja
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.butAnuluj;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.tabOpcje);
			this.Controls.Add(this.butAnuluj);
			this.Controls.Add(this.butOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormKonfiguracja";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormKonfiguracja_Closing);
			this.Load += new System.EventHandler(this.FormKonfiguracja_Load);
			this.grBoxDaneAdresowe.ResumeLayout(false);
			this.grBoxDaneMaila.ResumeLayout(false);
			this.tabOpcje.ResumeLayout(false);
			this.tabAddressInfo.ResumeLayout(false);
			this.tabExportInfo.ResumeLayout(false);
			this.tabSendInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Checks fields in a fixed order and stops at the first failure: it shows an error,
		/// switches to the tab holding the field, focuses the field and returns false. The limits
		/// are name 37, street 31, postal code and town 35, directory 255 and prefix 5 characters.
		/// For example, a 6-character prefix with every other field valid fails only at the last
		/// check. E-mail and SMTP server are not checked.
		/// </summary>
		private bool CheckIfDataAreCorrect()
		{
			MessageBoxButtons b = MessageBoxButtons.OK;
			MessageBoxIcon i = MessageBoxIcon.Error;

			if ( Nazwa == null || Nazwa == "")
			{
				MessageBox.Show("Musisz podać nazwę dealera.", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabAddressInfo;
				txtNazwa.Focus();
				return false;
			}
			else if ( Nazwa.Length > 37 )
			{
				MessageBox.Show("Pole jest za długie, maksymalnie może mieć 37 znaków.", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabAddressInfo;
				txtNazwa.Focus();
				return false;
			}
			else if ( UlicaDom == null || UlicaDom == "")
			{
				MessageBox.Show("Musisz podać nazwę ulicę i numer domy.", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabAddressInfo;
				txtUlicaDom.Focus();
				return false;
			}
			else if ( UlicaDom.Length > 31 )
			{
				MessageBox.Show("Pole jest za długie, maksymalnie może mieć 31 znaków.", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabAddressInfo;
				txtUlicaDom.Focus();
				return false;
			}
			else if ( KodMiejscowosc == null || KodMiejscowosc == "" )
			{
				MessageBox.Show("Musisz podać kod pocztowy oraz miejscowość.", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabAddressInfo;
				txtKodMiejscowosc.Focus();
				return false;
			}
			else if ( KodMiejscowosc.Length > 35 )
			{
				MessageBox.Show("Pole jest za długie, maksymalnie może mieć 35 znaków.", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabAddressInfo;
				txtKodMiejscowosc.Focus();
				return false;
			}
			else if ( KatalogEksportu == null || KatalogEksportu == "" )
			{
				MessageBox.Show( "Musisz podac katalog dla danych eksportowanych", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabExportInfo;
				txtKatalogEksportu.Focus();
				return false;
			}
			else if (KatalogEksportu.Length > 255 )
			{
				MessageBox.Show("Za długa ścieżka, nie może miec więcej niż 255 znaków", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabExportInfo;
				txtKatalogEksportu.Focus();
				return false;
			}
			else if (Przedrostek == null || Przedrostek == "")
			{
				MessageBox.Show( "Musisz podać przedrostek do pliku.", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabExportInfo;
				txtPrzedrostek.Focus();
				return false;
			}
			else if (Przedrostek.Length > 5)
			{
				MessageBox.Show("Pole jest za długie, maksymalnie może mieć 5 znaków.", "Błędne dane", b, i);
				tabOpcje.SelectedTab = tabExportInfo;
				txtPrzedrostek.Focus();
				return false;
			}

			return true;
		}

		private void butAnuluj_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs on every close. After OK it always tries to save. Otherwise it asks only if
		/// formChanged is set, so an unchanged form closes silently.
		/// </summary>
		private void FormKonfiguracja_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (pressOkButton)
			{
				pressOkButton = false;

				// Returning false keeps the dialog open, so invalid data never closes the form
				// from OK.
				if (!UpdateData())
					e.Cancel = true;
			}
			else if (formChanged)
			{
				// Yes saves and stays open if the save fails, No closes and discards the edits,
				// and Cancel keeps the dialog open.
				DialogResult dr = MessageBox.Show( "Zmieniono dane, zapisać zmiany?", "Zmienione dane", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dr == DialogResult.Yes)
				{
					if (!UpdateData())
						e.Cancel = true;
				}
				else if (dr == DialogResult.Cancel)
					e.Cancel = true;	
			}
		}

		private void txtNazwa_TextChanged(object sender, System.EventArgs e)
		{
			formChanged = true;
		}

		private void txtUlicaDom_TextChanged(object sender, System.EventArgs e)
		{
			formChanged = true;
		}

		private void txtKodMiejscowosc_TextChanged(object sender, System.EventArgs e)
		{
			formChanged = true;
		}

		private void txtPrzedrostek_TextChanged(object sender, System.EventArgs e)
		{
			formChanged = true;	
		}

		private void txtAdresEmail_TextChanged(object sender, System.EventArgs e)
		{
			formChanged = true;	
		}

		private void txtSerwerSMTP_TextChanged(object sender, System.EventArgs e)
		{
			formChanged = true;	
		}

		private void FormKonfiguracja_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Unchecking enables the box but keeps its text, so the default stays until edited.
		/// Checking disables the box and restores the default, which also fires
		/// txtSerwerSMTP_TextChanged.
		/// </summary>
		private void chbUzyjDomyslnego_CheckedChanged(object sender, System.EventArgs e)
		{
			if (UzyjDomyslnego == false)
				EnabledTxtSerwerSMTP();
			else 
			{
				DisableTxtSerwerSMTP();
				SerwerSMTP = GetDefaultSerwerSMTP();
			}
		}

		/// <summary>
		/// Close triggers FormKonfiguracja_Closing, which reads pressOkButton, so the flag must be
		/// set first.
		/// </summary>
		private void butOK_Click(object sender, System.EventArgs e)
		{
			pressOkButton = true;
			Close();	
		}

		/// <summary>
		/// The dialog opens at the current directory when one is entered. Only OK replaces the
		/// value, and Cancel leaves it untouched.
		/// </summary>
		private void butWybierzKatalog_Click(object sender, System.EventArgs e)
		{
			if (KatalogEksportu != null && KatalogEksportu != "")
				wybierzKatalogDialog.SelectedPath = KatalogEksportu;

			DialogResult dr = wybierzKatalogDialog.ShowDialog();

			if ( dr == DialogResult.OK )
			{
				KatalogEksportu = wybierzKatalogDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Returns false without writing anything when validation fails. Otherwise it writes all
		/// seven keys in order, including the unvalidated e-mail and SMTP values.
		/// </summary>
		private bool UpdateData()
		{
			if (CheckIfDataAreCorrect() == false)
				return false;

			// wszystko jest w porzadku, modyfikujemy lub dodajemy dane do tabeli configuration
			try 
			{
				dc.SetConfigurationValue("nazwa", Nazwa);
				dc.SetConfigurationValue("ulica_dom", UlicaDom);
				dc.SetConfigurationValue("kod_miasto", KodMiejscowosc);
				dc.SetConfigurationValue("przedrostek", Przedrostek);
				dc.SetConfigurationValue("katalog_eksportu", KatalogEksportu);
				dc.SetConfigurationValue("adres_email", AdresEmail);
				dc.SetConfigurationValue("serwer_smtp", SerwerSMTP);
			}
			catch (DatabaseConnectException con)
			{
				// A DatabaseConnectException is shown to the user and reported as failure, so the
				// Closing handler keeps the dialog open.
				MessageBox.Show( con.Message, "Błąd podczas zapytania", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Cleared only after every write succeeds, so a failed save still counts as unsaved.
			formChanged = false;

			return true;
		}

		private void EnabledTxtSerwerSMTP()
		{
			txtSerwerSMTP.Enabled = true;
			// The Window background colour makes the box look editable again after
			// DisableTxtSerwerSMTP.
			txtSerwerSMTP.BackColor = Color.FromKnownColor(KnownColor.Window);
		}

		private void DisableTxtSerwerSMTP()
		{
			txtSerwerSMTP.Enabled = false;
			// The Control background colour gives the box a greyed look while the default server
			// is in use.
			txtSerwerSMTP.BackColor = Color.FromKnownColor(KnownColor.Control);
		}

		/// <summary>
		/// Static, so it can be called without an instance. Any exception while reading the
		/// settings is written to the console and an empty string is returned. An empty default
		/// then makes an empty stored server match the constructor's use-default branch.
		/// </summary>
		public static string GetDefaultSerwerSMTP()
		{
			string s = "";

			try
			{
				System.Configuration.AppSettingsReader ar = new System.Configuration.AppSettingsReader();
				string ds = "";
				// ds.GetType() supplies the string type the settings reader converts the value to.
				ds = System.Convert.ToString( ar.GetValue("defaultServerSMTP", ds.GetType()));
				s = ds;
			}
			catch ( Exception ex )
			{
				Console.WriteLine("Bład przy odczycie pliku konfiguracyjnego! Nie mogę pobrać defaultServerSMTP\n" + ex.Message );
			}

			return s;
		}
	}
}
