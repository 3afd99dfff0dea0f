/*
 * About dialog showing the program name and a version line built from the appVersion application
 * setting; its one button closes it on Enter or Escape.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace KartyPojazdowDealer
{
	/// <summary>
	/// Okno z nazwą i wersją programu
	/// </summary>
	public class FormOProgramie : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labNazwaProgramu;
		private System.Windows.Forms.Label labWersja;
		private System.Windows.Forms.Button butZamknij;

		public FormOProgramie()
		{
			InitializeComponent();

			// wersja programu jest ta sama co wersja schematu bazy danych (appVersion)
			AppSettingsReader appSettingsReader = new AppSettingsReader();
			// A missing appVersion key makes AppSettingsReader.GetValue throw, so the dialog
			// cannot be built.
			labWersja.Text = "Wersja " + Convert.ToString(appSettingsReader.GetValue("appVersion", typeof(string)));
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labNazwaProgramu = new System.Windows.Forms.Label();
			this.labWersja = new System.Windows.Forms.Label();
			this.butZamknij = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labNazwaProgramu
			// 
			this.labNazwaProgramu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labNazwaProgramu.Location = new System.Drawing.Point(16, 16);
			this.labNazwaProgramu.Name = "labNazwaProgramu";
			this.labNazwaProgramu.Size = new System.Drawing.Size(256, 24);
			this.labNazwaProgramu.Text = "Karty pojazdów";
			this.labNazwaProgramu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labWersja
			// 
			this.labWersja.Location = new System.Drawing.Point(16, 48);
			this.labWersja.Name = "labWersja";
			this.labWersja.Size = new System.Drawing.Size(256, 16);
			this.labWersja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// butZamknij
			// 
			this.butZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butZamknij.Location = new System.Drawing.Point(106, 80);
			this.butZamknij.Name = "butZamknij";
			this.butZamknij.TabIndex = 0;
			this.butZamknij.Text = "&Zamknij";
			// 
			// FormOProgramie
			// 
			this.AcceptButton = this.butZamknij;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butZamknij;
			this.ClientSize = new System.Drawing.Size(288, 117);
			this.Controls.Add(this.butZamknij);
			this.Controls.Add(this.labWersja);
			this.Controls.Add(this.labNazwaProgramu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOProgramie";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "O programie";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
