/*
 * A topmost window without a close button that restores its size, position and window state for
 * the current user on load and writes them back on closing. Both directions use the key formed
 * from the user configuration key and the form name. Load fixes the minimum size first, so the
 * restored size is never smaller than the designer size.
 */
using Concevis.Windows;
using EVSARA.UIHelpers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVSARA.Forms
{
	public partial class HelpForm : Form
	{
		#region Variablen.

		/// <summary>
		/// The Win32 CS_NOCLOSE class style, which disables the window menu's close command and the
		/// caption's close button.
		/// </summary>
		private const int CP_NOCLOSE_BUTTON = 0x200;

		#endregion

		// *******************************************************************
		#region Spezieller Objekt-Lebenszyklus.

		public HelpForm()
		{
			InitializeComponent();
		}

		#endregion

		// *******************************************************************
		#region Deaktiviert die X-Taste zum Schließen des Forms.

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams myCp = base.CreateParams;
				// OR keeps the base class styles and adds the no-close bit.
				myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
				return myCp;
			}
		}

		#endregion

		// *******************************************************************
		#region Window-Eventhandler.	

		private void HelpForm_Load(object sender, EventArgs e)
		{
			// Setzt die minimale FormSize.
			this.MinimumSize = this.Size;

			// MinimumSize is already set, so a stored size below it is clamped by the form.
			LoadSettings();
		}

		private void HelpForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.SaveSettings();
		}

		#endregion

		// *******************************************************************
		#region Private Methoden.

		private void LoadSettings()
		{
			// Konfigurationsdaten für den aktuellen Benutzer.
			string sConfigKey = Program.s_sUserConfigKeyName;

			// Fenster Größe.
			this.Size = (Size)CConfigurationManager.ReadConfigPoint(CConfigurationManager.Scope.eUser,
				sConfigKey + @"\" + this.Name,
				"FormSize",
				(Point)this.Size);

			// Fensterposition.
			this.Location = CConfigurationManager.ReadConfigPoint(CConfigurationManager.Scope.eUser,
				sConfigKey + @"\" + this.Name,
				"FormPosition",
				this.Location);

			// Check setting against screen and overwrite if needed.
			this.CheckPositionAndSize();

			// Fenster Status.
			this.WindowState = (FormWindowState)CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.eUser,
				sConfigKey + @"\" + this.Name,
				"FormState",
				(int)FormWindowState.Normal);

			// Set after Location is restored, so the position read from the configuration is the
			// one used.
			this.StartPosition = FormStartPosition.Manual;
		}

		// Speichert die Einstellungen.
		private void SaveSettings()
		{
			// Konfigurationsdaten für den aktuellen Benutzer.
			string sConfigKey = Program.s_sUserConfigKeyName;

			// Fenster Status.
			CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.eUser,
				sConfigKey + @"\" + this.Name,
				"FormState",
				(int)this.WindowState);

			// Fensterposition.
			CConfigurationManager.WriteConfigPoint(CConfigurationManager.Scope.eUser,
				sConfigKey + @"\" + this.Name,
				"FormPosition",
				this.Location);

			// Fenster Größe.
			CConfigurationManager.WriteConfigPoint(CConfigurationManager.Scope.eUser,
				sConfigKey + @"\" + this.Name,
				"FormSize",
				(Point)this.Size);
		}

		#endregion
	}
}
