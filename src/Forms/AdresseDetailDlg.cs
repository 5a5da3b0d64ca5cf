/*
 * Lets the user create or edit one address record. For both new and edit, a fresh Adresse is
 * created and its DbRow becomes m_DbRow, and the text boxes are bound to that row's columns. In
 * edit mode the record key is first copied from the dialog's DbKey, and optimistic locking is
 * enabled. Each control refresh also looks up the address group's display name. The email button
 * opens a mail window asynchronously, and any errors are shown on the form's thread.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Concevis.Data;
using Concevis.Windows.Forms;
using Concevis.Office;

using EVSARA.Services;
using EVSARA.Services.Repository;
using EVSARA.Entities.Model;

namespace EVSARA.Forms
{
	public partial class AdresseDetailDlg : Concevis.Windows.Forms.Db.CDbBrowseDialog
	{
		private Adresse m_adresse = null;
		
		public AdresseDetailDlg()
		{
			InitializeComponent();
		}

		protected override bool InitNew()
		{
			m_adresse = new Adresse();
			InitDialog();
			return base.InitNew();
		}

		protected override bool InitEdit()
		{
			m_adresse = new Adresse();

			// db-Key belegen(EVSARA verwendet aber eigentlich immer eine zusätzliche PK-Spalte(PK ist hier gleich DbKey))
			this.m_adresse.DbKey.GetDbValue(0).Value = this.DbKey.GetDbValue(0).Value;

			InitDialog();
			// Runs after InitDialog, so m_DbRow already holds the address row when locking on the
			// mut_dat column is switched on.
			this.EnableOptimisticLocking(String.Empty, "mut_dat");
			return base.InitEdit();
		}

		protected override bool OnAfterInitNew()
		{
			InitComboboxes();
			return base.OnAfterInitNew();
		}

		protected override bool OnAfterInitEdit()
		{
			InitComboboxes();
			return base.OnAfterInitEdit();
		}

		protected void InitDialog()
		{
			// The AddControl calls below bind to this row, so it is set first and given the
			// dialog's object factory.
			m_DbRow = m_adresse.DbRow;
			m_DbRow.DbObjectFactory = this.DbObjectFactory;

			// Felder anbinden
			AddControl(textBoxAdresse1, "adresse1");
			AddControl(textBoxAdresse2, "adresse2");
			AddControl(textBoxPlz, "plz");
			AddControl(textBoxOrt, "ort");
			AddControl(textBoxTitelFunktion, "titel_funktion");
			AddControl(textBoxFruehererName, "frueherer_name");
			AddControl(textBoxFirmaAmt, "firma_amt");
			AddControl(textBoxNachname, "nachname");
			AddControl(textBoxVorname, "vorname");
			AddControl(textBoxAnrede, "anrede");
			AddControl(textBoxAdresseId, "adresse.adresse_id");
			AddControl(this.textBoxTelefonGeschaeft, "telefon_gesch");
			AddControl(this.textBoxTelefonZentrale, "telefon_zentr");
			AddControl(this.textBoxTelefonPrivat, "telefon_privat");
			AddControl(this.textBoxTelefonMobil, "telefon_mobil");
			AddControl(this.textBoxEmail, "email");
			AddControl(this.textBoxFax, "fax");
			AddControl(this.textBoxKommentar, "kommentar");
			this.textBoxAdresseId.NoUserInput = true; // Control kann nie editiert werden
		}

		protected override void UpdateControls()
		{
			base.UpdateControls();

			// Runs after the base refresh, so the group name always matches the current
			// m_adresse.AdressgruppeId, for example after browsing to another record.
			DisplayAdressgruppe();
		}

		private void InitComboboxes()
		{
		}

		/* Zeigt Bezeichnung der aktuellen Adressgruppe */
		private void DisplayAdressgruppe()
		{
			// This box has no binding; its text comes from a lookup by group id in the current
			// language.
			this.textBoxAdressgruppe.Text = BoAdresse.GetAdressgruppeBez(this.m_adresse.AdressgruppeId,
					(int)Program.s_SpracheId.Value, Program.s_dbObjectFactory);
		}
		#region Events

		private void AdresseDetailDlg_Load(object sender, EventArgs e)
		{
			// Ok and SaveAndEdit are both enabled only when the user holds the iZugehoerigeDaten
			// permission.
			this.buttonSaveAndEdit.Enabled = Program.s_UserPermissions.HasPermission(Services.Administration.Permission.iZugehoerigeDaten);
			this.buttonOk.Enabled = this.buttonSaveAndEdit.Enabled;
		}

		#endregion

		private void buttonEmail_Click(object sender, EventArgs e)
		{
			// An empty address does nothing; no mail window opens.
			if (textBoxEmail.Text.Length > 0)
			{
				CMapiWrapper mapi = new Concevis.Office.CMapiWrapper();
				// Anschluss des ANs an den Event-Handler:
				mapi.SendMailError += new EventHandler<EventArgs>(OnSendMailError);
				mapi.AddRecipientTo(textBoxEmail.Text);
				// The subject and body are empty; failures are reported later through
				// SendMailError.
				mapi.SendMailPopupAsynch(string.Empty, string.Empty);
			}
		}

		/// <summary>
		/// Performs cross thread call from mapi instance to display possible error message on the form's thread.
		/// </summary>
		private void OnSendMailError(object sender, EventArgs e)
		{
			CMapiWrapper mapi = sender as CMapiWrapper;

			// LastErrorCode = 1 => Abbrechen
			if (mapi.LastErrorMessage != String.Empty && mapi.LastErrorCode > 1)
			{
				// Reached only for a non-empty message with a code of 2 or higher; BeginInvoke
				// queues the box on the form's thread without blocking the caller.
				Action action = () => { MessageBox.Show(this, mapi.LastErrorMessage); };
				this.BeginInvoke(action);
			}
		}

	}
}
