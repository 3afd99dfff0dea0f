/*
 * Shows the embedded ChangeLog.txt resource read-only in a fixed dialog, where the single button
 * answers both Enter and Escape.
 */
using System.IO;
using System.Windows.Forms;

namespace KartyPojazdowSzyfrowanie
{
	/// <summary>
	/// Okno z listą zmian programu (ChangeLog.txt dołączony do programu)
	/// </summary>
	public class FormChangeLog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtChangeLog;
		private System.Windows.Forms.Button butZamknij;

		public FormChangeLog()
		{
			InitializeComponent();

			// This runs after InitializeComponent, because txtChangeLog exists only from then on.
			using(StreamReader reader = new StreamReader(typeof(FormChangeLog).Assembly.GetManifestResourceStream("ChangeLog.txt")))
			{
				txtChangeLog.Text = reader.ReadToEnd();
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtChangeLog = new System.Windows.Forms.TextBox();
			this.butZamknij = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtChangeLog
			// 
			this.txtChangeLog.Location = new System.Drawing.Point(16, 16);
			this.txtChangeLog.Multiline = true;
			this.txtChangeLog.Name = "txtChangeLog";
			this.txtChangeLog.ReadOnly = true;
			this.txtChangeLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtChangeLog.Size = new System.Drawing.Size(528, 368);
			this.txtChangeLog.TabIndex = 1;
			this.txtChangeLog.TabStop = false;
			// 
			// butZamknij
			// 
			this.butZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butZamknij.Location = new System.Drawing.Point(240, 400);
			this.butZamknij.Name = "butZamknij";
			this.butZamknij.TabIndex = 0;
			this.butZamknij.Text = "&Zamknij";
			// 
			// FormChangeLog
			// 
			this.AcceptButton = this.butZamknij;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butZamknij;
			this.ClientSize = new System.Drawing.Size(560, 437);
			this.Controls.Add(this.butZamknij);
			this.Controls.Add(this.txtChangeLog);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormChangeLog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ChangeLog";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
