/*
 * Collects an export year and a case worker, or all workers, and on OK turns them into SQL text
 * for a dossier filter. The constructor binds two value holders to the controls. The Load handler
 * fills the user list and preselects the connected user. buttonOK_Click validates the input,
 * copies it into the holders and appends the year and user conditions to the where clause, which a
 * caller reads through FilterWhereClause once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.Services.Utils;

namespace EVSARA.Forms
{
  public partial class DossierPlausibilisierungDlg : Form
  {
    /// <summary>
    /// Join list over the dossier version, its address, the applicant, lookup views, the user and
    /// the record lock; the #sprache_id# markers in this text are not replaced anywhere in this
    /// class.
    /// </summary>
    private string m_sFilterTables =
      "sh_dossier " +
      "INNER JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id " +
      "AND sh_dossier_adresse.version = sh_dossier.version " +
      "INNER JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id " +
      "INNER JOIN antragsteller ON antragsteller.sh_dossier_id = sh_dossier.sh_dossier_id " +
      "AND antragsteller.version = sh_dossier.version " +
      "LEFT OUTER JOIN v_gemeinde ON v_gemeinde.gemeinde_id = sh_dossier.gemeinde_id " +
      "LEFT OUTER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id " +
      "LEFT OUTER JOIN v_neubezuegerrecord_bez ON v_neubezuegerrecord_bez.neubezuegerrecord_id = sh_dossier.b_neubezuegerrecord " +
      "LEFT OUTER JOIN v_aufenthaltsstatus_bez ON v_aufenthaltsstatus_bez.aufenthaltsstatus_id = antragsteller.aufenthaltsstatus_id  " +
      "AND v_aufenthaltsstatus_bez.sprache_id = #sprache_id#  " +
      "LEFT OUTER JOIN v_zivilstand_bez ON v_zivilstand_bez.zivilstand_id = antragsteller.zivilstand_id " +
      "AND v_zivilstand_bez.sprache_id = #sprache_id# " +
      "LEFT OUTER JOIN benutzer ON benutzer.benutzer_nr = sh_dossier.mut_usr " +
      "LEFT OUTER JOIN record_locking ON record_locking.id1 = sh_dossier.sh_dossier_id " +
      "AND record_locking.id2 = sh_dossier.version ";
    /// <summary>
    /// Base condition; buttonOK_Click substitutes the language id and appends the year and, unless
    /// all users are chosen, the user number.
    /// </summary>
    private string m_sWhereClause =
      @"sh_dossier.version = 0 AND v_sh_leistungsart_bez.sprache_id = #sprache_id# AND v_neubezuegerrecord_bez.sprache_id = #sprache_id# ";


    /// <summary>
    /// Value holders bound to the controls in the constructor; UpdateData writes the entered year
    /// and the selected user number into them, and buttonOK_Click reads them from there.
    /// </summary>
    CDbValueInt32 m_dbJahr = new CDbValueInt32();
    CDbValueInt32 m_dbBenutzer = new CDbValueInt32();


    public string FilterTables
    {
      get { return m_sFilterTables; }
    }

    public string FilterWhereClause
    {
      get { return m_sWhereClause; }
    }

    public DossierPlausibilisierungDlg()
    {
      InitializeComponent();

      textBoxShDossierJahr.DbValue = m_dbJahr;
      comboBoxBenutzer.DbValue = m_dbBenutzer;

      textBoxShDossierJahr.AllowSeparator = false;
    }

    #region Protected methods
    /// <summary>
    /// Validates the year and user controls of the form.
    /// </summary>
    /// <returns>When this method returns false the data is not valid and must not be saved.</returns>
    private bool ValidateData()
    {
      bool bIsValid = true;
      // &= instead of && so the combo box is still validated when the year check fails.
      bIsValid &= this.textBoxShDossierJahr.ValidateControl();
      bIsValid &= this.comboBoxBenutzer.ValidateControl();
      return bIsValid;
    }

    #endregion
    #region Event handling
    private void DossierPlausibilisierungDlg_Load(object sender, EventArgs e)
    {
      this.comboBoxBenutzer.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetSozialarbeiterQuery(
        CDbDialog.DbOperation.dbUpdate, Program.s_dbConnectedBenutzerNr, Program.s_dbObjectFactory));

      // Extra entry labeled as all users, carrying the marker -100 that buttonOK_Click reads as no
      // user filter; afterwards the connected user is preselected and shown through UpdateControl.
      CDbComboBox.CDbComboBoxItem item = new CDbComboBox.CDbComboBoxItem(new CDbValueInt32("mut_usr", -100), Properties.Resources.IDS_ALLE);
      this.comboBoxBenutzer.Items.Add(item);
      m_dbBenutzer.Value = Program.s_dbConnectedBenutzerNr.Value;
      this.comboBoxBenutzer.UpdateControl();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // On invalid input DialogResult None keeps the dialog open, overriding the OK button's own
      // DialogResult.
      if(ValidateData())
      {
        if(UpdateData())
        {
          // Example: language 1, year 2023 and user 5 give "... sprache_id = 1 ... AND
          // sh_dossier.jahr = 2023 AND sh_dossier.mut_usr = 5"; with the -100 entry the user
          // condition is left out.
          m_sWhereClause = m_sWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

          m_sWhereClause += " AND sh_dossier.jahr = " + m_dbJahr.Value.ToString();
   
          if((int)this.comboBoxBenutzer.DbValue.Value != -100)
            m_sWhereClause += " AND sh_dossier.mut_usr = " + this.comboBoxBenutzer.DbValue.Value.ToString();
        }
      }
      else
        this.DialogResult = DialogResult.None;
    }
    #endregion

    private bool UpdateData()
    {
      bool bIsSuccess = true;
      bIsSuccess &= this.textBoxShDossierJahr.UpdateData();
      bIsSuccess &= this.comboBoxBenutzer.UpdateData();
     
      return bIsSuccess;
    }
  }
}
