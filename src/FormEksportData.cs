/*
 * Shows the vehicles from viewEksportDanych in a read-only grid, lets the user tick or untick each
 * one for export, writes those flags back to tabPojazd and runs the export. The constructor fills
 * the DataTable that is bound to the grid. MouseDown stores the pointer position, and the Click
 * that follows uses it to decide whether a flag is toggled. The dataGridSave flag is shared by the
 * click, export, save and closing paths: a toggle clears it and a full save sets it. Export saves
 * the flags first, then calls ExportData to write and send the file, and closes the form on
 * success.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace KartyPojazdowDealer
{
	/// <summary>
	/// Summary description for FormEksportData.
	/// </summary>
	public class FormEksportData : System.Windows.Forms.Form
	{
		/// <summary>
		/// Index of the Do eksportu column in the grid's table style, where Lp. is 0; it is
		/// compared with CurrentCell.ColumnNumber on each click.
		/// </summary>
		private const int DoEksportuPosition = 1;
		private System.Windows.Forms.DataGrid gridEksportDanych;
		private System.Data.DataSet dataSetEksportDanych;
		private System.Data.DataTable dataTableEksportDanych;
		private System.Data.DataColumn dcIdPojazd;
		private System.Data.DataColumn dcLp;
		private System.Data.DataColumn dcDoEksportu;
		private System.Data.DataColumn dcMarka;
		private System.Data.DataColumn dcNrVin;
		private System.Data.DataColumn dcNrSilnika;
		private System.Data.DataColumn dcRodzajPrzeznaczenie;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridLp;
		private System.Windows.Forms.DataGridBoolColumn dataGridDoEksportu;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridMarkaTypModel;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridRodzajPrzeznaczenie;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridNrVin;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridNrSilnika;		
		private System.Windows.Forms.Button butEksport;
		private System.Windows.Forms.Button butZamknij;
		/// <summary>
		/// Shared database connection, set in the constructor before the grid is filled.
		/// </summary>
		private DatabaseConnect dc;
		/// <summary>
		/// Last mouse-down point in grid coordinates, read by the Click handler that follows it.
		/// </summary>
		private System.Drawing.Point mouseGridPosition;
		/// <summary>
		/// Set to true only after SaveChangedDataToDatabase has finished every update, and set back
		/// to false by a toggle. It starts false, so the first export with no unticked rows still
		/// saves.
		/// </summary>
		private bool dataGridSave;

		public FormEksportData()
		{
			// Must run first, because it creates the DataTable that FillGridEksportDanych adds
			// rows to.
			InitializeComponent();

			dc = DatabaseConnect.GetDatabaseConnect();
			FillGridEksportDanych();
			// pusta siatka jest wyłączona: DataGrid pod Mono przy wejściu i klawiszach w pustej siatce
			// przesuwa się na nieistniejący wiersz i kończy program
			gridEksportDanych.Enabled = dataTableEksportDanych.Rows.Count != 0;
		}
	
		#region Config
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormEksportData));
			this.gridEksportDanych = new System.Windows.Forms.DataGrid();
			this.dataTableEksportDanych = new System.Data.DataTable();
			this.dcIdPojazd = new System.Data.DataColumn();
			this.dcLp = new System.Data.DataColumn();
			this.dcDoEksportu = new System.Data.DataColumn();
			this.dcMarka = new System.Data.DataColumn();
			this.dcRodzajPrzeznaczenie = new System.Data.DataColumn();
			this.dcNrVin = new System.Data.DataColumn();
			this.dcNrSilnika = new System.Data.DataColumn();
			this.dataSetEksportDanych = new System.Data.DataSet();
			this.dataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridLp = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridDoEksportu = new System.Windows.Forms.DataGridBoolColumn();
			this.dataGridMarkaTypModel = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridRodzajPrzeznaczenie = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridNrVin = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridNrSilnika = new System.Windows.Forms.DataGridTextBoxColumn();
			this.butEksport = new System.Windows.Forms.Button();
			this.butZamknij = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridEksportDanych)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableEksportDanych)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetEksportDanych)).BeginInit();
			this.SuspendLayout();
			// 
			// gridEksportDanych
			// 
			this.gridEksportDanych.CaptionVisible = false;
			this.gridEksportDanych.DataMember = "";
			this.gridEksportDanych.DataSource = this.dataTableEksportDanych;
			this.gridEksportDanych.FlatMode = true;
			this.gridEksportDanych.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.gridEksportDanych.Location = new System.Drawing.Point(24, 24);
			this.gridEksportDanych.Name = "gridEksportDanych";
			this.gridEksportDanych.ReadOnly = true;
			this.gridEksportDanych.Size = new System.Drawing.Size(704, 480);
			this.gridEksportDanych.TabIndex = 0;
			this.gridEksportDanych.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																										   this.dataGridTableStyle});
			this.gridEksportDanych.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridEksportDanych_MouseDown);
			this.gridEksportDanych.Click += new System.EventHandler(this.gridEksportDanych_Click);
			// 
			// dataTableEksportDanych
			// 
			this.dataTableEksportDanych.Columns.AddRange(new System.Data.DataColumn[] {
																						  this.dcIdPojazd,
																						  this.dcLp,
																						  this.dcDoEksportu,
																						  this.dcMarka,
																						  this.dcRodzajPrzeznaczenie,
																						  this.dcNrVin,
																						  this.dcNrSilnika});
			this.dataTableEksportDanych.TableName = "Eksport";
			// 
			// dcIdPojazd
			// 
			this.dcIdPojazd.Caption = "Id pojazd";
			this.dcIdPojazd.ColumnName = "id_pojazd";
			// 
			// dcLp
			// 
			this.dcLp.Caption = "Lp.";
			this.dcLp.ColumnName = "lp";
			// 
			// dcDoEksportu
			// 
			this.dcDoEksportu.Caption = "Do eksportu";
			this.dcDoEksportu.ColumnName = "do_eksportu";
			this.dcDoEksportu.DataType = typeof(System.Boolean);
			// 
			// dcMarka
			// 
			this.dcMarka.Caption = "Marka, typ";
			this.dcMarka.ColumnName = "marka_typ_model";
			// 
			// dcRodzajPrzeznaczenie
			// 
			this.dcRodzajPrzeznaczenie.Caption = "Rodzaj, przeznaczenie";
			this.dcRodzajPrzeznaczenie.ColumnName = "rodzaj_przeznaczenie";
			// 
			// dcNrVin
			// 
			this.dcNrVin.Caption = "Nr VIN";
			this.dcNrVin.ColumnName = "nr_vin";
			// 
			// dcNrSilnika
			// 
			this.dcNrSilnika.Caption = "Nr silnika";
			this.dcNrSilnika.ColumnName = "nr_silnika";
			// 
			// dataSetEksportDanych
			// 
			this.dataSetEksportDanych.DataSetName = "DaneEksportu";
			this.dataSetEksportDanych.Locale = new System.Globalization.CultureInfo("pl-PL");
			this.dataSetEksportDanych.Tables.AddRange(new System.Data.DataTable[] {
																					  this.dataTableEksportDanych});
			// 
			// dataGridTableStyle
			// 
			this.dataGridTableStyle.DataGrid = this.gridEksportDanych;
			this.dataGridTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												 this.dataGridLp,
																												 this.dataGridDoEksportu,
																												 this.dataGridMarkaTypModel,
																												 this.dataGridRodzajPrzeznaczenie,
																												 this.dataGridNrVin,
																												 this.dataGridNrSilnika});
			this.dataGridTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle.MappingName = "Eksport";
			// 
			// dataGridLp
			// 
			this.dataGridLp.Format = "";
			this.dataGridLp.FormatInfo = null;
			this.dataGridLp.HeaderText = "Lp.";
			this.dataGridLp.MappingName = "lp";
			this.dataGridLp.Width = 30;
			// 
			// dataGridDoEksportu
			// 
			this.dataGridDoEksportu.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridDoEksportu.FalseValue = false;
			this.dataGridDoEksportu.HeaderText = "Do eksportu";
			this.dataGridDoEksportu.MappingName = "do_eksportu";
			this.dataGridDoEksportu.NullValue = ((object)(resources.GetObject("dataGridDoEksportu.NullValue")));
			this.dataGridDoEksportu.TrueValue = true;
			this.dataGridDoEksportu.Width = 70;
			// 
			// dataGridMarkaTypModel
			// 
			this.dataGridMarkaTypModel.Format = "";
			this.dataGridMarkaTypModel.FormatInfo = null;
			this.dataGridMarkaTypModel.HeaderText = "Marka, typ, model";
			this.dataGridMarkaTypModel.MappingName = "marka_typ_model";
			this.dataGridMarkaTypModel.Width = 120;
			// 
			// dataGridRodzajPrzeznaczenie
			// 
			this.dataGridRodzajPrzeznaczenie.Format = "";
			this.dataGridRodzajPrzeznaczenie.FormatInfo = null;
			this.dataGridRodzajPrzeznaczenie.HeaderText = "Rodzaj, przeznaczenie";
			this.dataGridRodzajPrzeznaczenie.MappingName = "rodzaj_przeznaczenie";
			this.dataGridRodzajPrzeznaczenie.Width = 120;
			// 
			// dataGridNrVin
			// 
			this.dataGridNrVin.Format = "";
			this.dataGridNrVin.FormatInfo = null;
			this.dataGridNrVin.HeaderText = "Nr VIN";
			this.dataGridNrVin.MappingName = "nr_vin";
			this.dataGridNrVin.Width = 110;
			// 
			// dataGridNrSilnika
			// 
			this.dataGridNrSilnika.Format = "";
			this.dataGridNrSilnika.FormatInfo = null;
			this.dataGridNrSilnika.HeaderText = "Nr silnika";
			this.dataGridNrSilnika.MappingName = "nr_silnika";
			this.dataGridNrSilnika.Width = 110;
			// 
			// butEksport
			// 
			this.butEksport.Location = new System.Drawing.Point(240, 536);
			this.butEksport.Name = "butEksport";
			this.butEksport.TabIndex = 1;
			this.butEksport.Text = "&Eksport";
			this.butEksport.Click += new System.EventHandler(this.butEksport_Click);
			// 
			// butZamknij
			// 
			this.butZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butZamknij.Location = new System.Drawing.Point(360, 536);
			this.butZamknij.Name = "butZamknij";
			this.butZamknij.TabIndex = 2;
			this.butZamknij.Text = "&Zamknij";
			// 
			// FormEksportData
			// 
			this.AcceptButton = this.butEksport;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butZamknij;
			this.ClientSize = new System.Drawing.Size(760, 597);
			this.Controls.Add(this.butZamknij);
			this.Controls.Add(this.butEksport);
			this.Controls.Add(this.gridEksportDanych);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FormEksportData";
			this.Text = "Eksportuj dane";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormEksportData_Closing);
			this.Load += new System.EventHandler(this.FormEksportData_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEksportDanych)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableEksportDanych)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetEksportDanych)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Wypelnienie tabeli danymi
		/// </summary>
		private void FillGridEksportDanych()
		{
			// Every row of the view becomes one table row, and lp is its 1-based position in the
			// result, so the third row gets "3".
			string query = "SELECT * FROM viewEksportDanych";
			SQLite.NET.SQLiteResultSet result = dc.Execute(query);
			
			if(result.Rows.Count != 0)
			{
				DataRow row;
				Hashtable temp;
				for(int i = 0; i < result.Rows.Count; i++)
				{
					temp = result.GetRowHash(i);

					row = this.dataTableEksportDanych.NewRow();
					row["id_pojazd"] = Convert.ToString(temp["id_pojazd"]);
					row["lp"] = Convert.ToString(i + 1);
					// The flag is held as a real Boolean so that the grid's bool column can draw
					// it.
					row["do_eksportu"] = Convert.ToBoolean(temp["do_eksportu"]);
					row["marka_typ_model"] = Convert.ToString(temp["marka_typ_model"]);
					row["rodzaj_przeznaczenie"] = Convert.ToString(temp["rodzaj_przeznaczenie"]);
					row["nr_vin"] = Convert.ToString(temp["nr_vin"]);
					row["nr_silnika"] = Convert.ToString(temp["nr_silnika"]);
					
					this.dataTableEksportDanych.Rows.Add(row);
				}
			}

			
		}

		private void gridEksportDanych_Click(object sender, System.EventArgs e)
		{
			DataGridCell cell = gridEksportDanych.CurrentCell;

			// Clicks in the top 20 pixels of the grid toggle nothing. The grid is read-only, so
			// the flag is flipped here by hand.
			if(mouseGridPosition.Y > 20 )
			{
				if( cell.ColumnNumber == DoEksportuPosition)
				{
					DataView view = ((DataTable)gridEksportDanych.DataSource).DefaultView;
					// The grid row number indexes the table's default view, which is the order the
					// grid shows.
					DataRow row = view[cell.RowNumber].Row;
					
					// A Boolean value prints as "True" or "False", so the flag is flipped through
					// its string form.
					if(row["do_eksportu"].ToString() == "True")
						row["do_eksportu"] = "False";
					else
						row["do_eksportu"] = "True";

					dataGridSave = false;
					// DataGridBoolColumn pod Mono rysuje kliknięty wiersz ze stanu edycji, nie z danych
					gridEksportDanych.EndEdit(dataGridDoEksportu, cell.RowNumber, true);
				}
			}
		}

		private void FormEksportData_Load(object sender, System.EventArgs e)
		{
			// DataGridBoolColumn pod Mono rysuje wiersz 0 ze stanu edycji, nie z danych
			if(dataTableEksportDanych.Rows.Count != 0)
				gridEksportDanych.EndEdit(dataGridDoEksportu, 0, true);
		}

		private void gridEksportDanych_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Console.WriteLine("X: " + e.X + " Y: " + e.Y);

			mouseGridPosition.X = e.X;
			mouseGridPosition.Y = e.Y;
		}

		/// <summary>
		/// Funkcja sprawdza czy sa rekordy wylaczone z eksportu
		/// </summary>
		private bool CheckIfValuesChanged()
		{
			DataView view = ((DataTable)gridEksportDanych.DataSource).DefaultView;
			
			
			for(int i = 0; i < view.Count; i++)
			{
				DataRow row = view[i].Row;
					
				// Returns true as soon as any row is unticked, whether or not the user changed it.
				// An empty table gives false.
				if(row["do_eksportu"].ToString() == "False")
					return true;
			}

			return false;
		}

		/// <summary>
		/// Przeprowadza eksport danych
		/// </summary>
		private void butEksport_Click(object sender, System.EventArgs e)
		{
			//wiadomosc ze nie wszystkie dane beda eksortowane; bez wyłączonych rekordów niezapisane zmiany
			//(ponowne zaznaczenie) zapisywane są bez pytania
			if(CheckIfValuesChanged() ?
				MessageBox.Show("Niektóre rekordy nie zostaną eksportowane, zapisać zmiany?", "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes : !dataGridSave)
			{
				// This is reached when the user agrees to save while unticked rows are present, or
				// when no row is unticked and the last changes are unsaved. A failed save stops
				// the export.
				try
				{
					//uaktualnienie stanu bazy danych
					SaveChangedDataToDatabase();

				}catch(Exception ex)
				{
					MessageBox.Show("Zapis zmieniony danych do bazy danych nie powiódł się! Eksport nei został przeprowadzony!\r\n" + ex.Message, 
						"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

					return;
				}
			}

			string exportFileName = "";
			
			//obiekt eksportu
			ExportData export = new ExportData();

			// ExportToFile returns the name of the written file, which SendFile then needs. Any
			// ExportDataException shows its message and leaves the form open.
			try
			{
				//przeprowadzenie eksportu
				exportFileName = export.ExportToFile();
				//wysłanie pliku eksportu
				export.SendFile(exportFileName);

			}catch (ExportDataException ex)
			{
				// A file that already exists and a missing directory each get their own dialog
				// title. Other codes share a general one.
				if(ex.ErrorCode == ExportData.ResultCode.ERROR_FILE_EXIST)
				{
					MessageBox.Show(ex.Message, "Bład: plik istnieje", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				else if(ex.ErrorCode == ExportData.ResultCode.ERROR_NO_DIRECTORY)
				{
					MessageBox.Show(ex.Message, "Bład: brak katalogu", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				else
				{
					MessageBox.Show(ex.Message, "Błąd przy eksporcie", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			
			
			MessageBox.Show("Eksport danych przeprowadzono poprawnie.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Closing fires FormEksportData_Closing, which asks again only if the flags are still
			// unsaved and some row is unticked.
			this.Close();

		}

		/// <summary>
		/// Zapisuje zmiennione dane do bazy danych
		/// </summary>
		private void SaveChangedDataToDatabase()
		{
			DataView view = ((DataTable)gridEksportDanych.DataSource).DefaultView;
			
			for(int i = 0; i < view.Count; i++)
			{
				DataRow row = view[i].Row;
					
				// zapisywany jest stan każdego wiersza, także ponownie zaznaczonego do eksportu
				string query = "UPDATE tabPojazd SET do_eksportu = " + DatabaseConnect.Quote(row["do_eksportu"].ToString()) + " WHERE id_pojazd=" + DatabaseConnect.Quote(row["id_pojazd"].ToString());
				// Each row is updated separately. If one update throws, earlier rows stay written
				// and dataGridSave stays false.
				dc.Execute(query);
			}

			dataGridSave = true;
		}

		private void FormEksportData_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Asks only when the flags are unsaved and at least one row is unticked. A failed save
			// is reported, but the form still closes because Cancel is never set.
			if(!dataGridSave && CheckIfValuesChanged() &&
				MessageBox.Show("Zmieniono pole Do eksportu w niektórych rekordach. Zapisać zmiany do bazy danych?", "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					//uaktualnienie stanu bazy danych
					SaveChangedDataToDatabase();

				}catch(Exception ex)
				{
					MessageBox.Show("Nie powiodło się zapisywanie zmienionych danych do bazy danych!\r\n" + ex.Message, 
						"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
