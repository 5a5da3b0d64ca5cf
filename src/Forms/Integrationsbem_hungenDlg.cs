/*
 * Edits two combo box values and a read-only birth year for the applicant, and adds one
 * runtime-built panel per entry of UePersonList inside the flow layout, but only when the
 * per-person table is allowed for the dossier's Leistungsart. InitNew or InitEdit binds the
 * controls to row values, loads the combo items and rebuilds the panels. After that, every
 * lifecycle step (collect, remove, update, enable, validate, modified check, save) runs on each
 * panel in the flow layout and on the base dialog. Load collects db controls, applies colors and
 * labels, and may jump to GotoVarNo; FormClosing removes the db controls again.
 */
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;
using EVSARA.EntityPanels;
using EVSARA.Entities.Model;
using EVSARA.Sections;
using EVSARA.Services;
using EVSARA.Services.Extensions;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;

namespace EVSARA.Forms;

public partial class IntegrationsbemühungenDlg : ControlFilterDlg
{
    private readonly TableToLeistungsart m_tableToLeistungsart = new();
    private ShDossierEx m_ShdossierEx;
    private UCSectionManager m_sectionManager;
    private SectionID m_sectionID;
    /// <summary>
    /// Recomputed only inside IsModified, so Modified returns the last computed result and stays
    /// false until IsModified has run.
    /// </summary>
    private bool m_bModified;

    public bool Modified => m_bModified;

    public IntegrationsbemühungenDlg()
    {
    }

    /// <summary>
    /// This constructor stores the dossier, section manager and section id that InitDialog and the
    /// panel methods read; the parameterless constructor leaves these fields null and skips
    /// InitializeComponent.
    /// </summary>
    public IntegrationsbemühungenDlg(ShDossierEx dossierEx, UCSectionManager sectionManager, SectionID sectionID) :
        base(sectionManager, sectionID)
    {
        m_ShdossierEx = dossierEx;
        m_sectionManager = sectionManager;
        m_sectionID = sectionID;
        InitializeComponent();
    }

    protected void InitDialog()
    {
        // The dialog's own row is entry 21 of AntragstellerBedarfList, and both combo boxes bind
        // to columns of that same entry; the birth year binds to Antragsteller instead.
        m_DbRow = m_ShdossierEx.AntragstellerBedarfList.DbRow[21];
        m_DbRow.DbObjectFactory = DbObjectFactory;

        AddControl(comboBoxInAbklaerung, m_ShdossierEx.AntragstellerBedarfList.DbRow[21].GetDbValue("b_in_abklaerung"));
        AddControl(comboBoxGrundMassnahme, m_ShdossierEx.AntragstellerBedarfList.DbRow[21].GetDbValue("massnahme_grund_id"));
        AddControl(textBoxGeburtsjahr, m_ShdossierEx.Antragsteller.GetDbValue("dat_geburt"));
        textBoxGeburtsjahr.NoUserInput = true;
    }

    internal override void CollectDbControls()
    {
        // The variable list is read before the base collection; each panel receives the list
        // returned by the previous panel, so the list is threaded through the panels in flow
        // order.
        var parentVariableList = m_sectionManager.DossierDetailDlg.VariableList;
        base.CollectDbControls();
        // The foreach casts every child, so any control in the flow layout that is not this panel
        // type throws InvalidCastException.
        foreach (UCEntityPanelUePersonIntegrationszulage ctrl in flowLayoutUePersonIntegrationszulage.Controls)
            parentVariableList = ctrl.CollectDbControls(parentVariableList);
    }

    internal override void RemoveDbControls()
    {
        base.RemoveDbControls();
        foreach (UCEntityPanelUePersonIntegrationszulage ctrl in flowLayoutUePersonIntegrationszulage.Controls)
            ctrl.RemoveDbControls();
    }

    protected override bool OnAfterInitNew()
    {
        InitComboboxes();
        DisplayUePersonen();
        return base.OnAfterInitNew();
    }

    protected override bool OnAfterInitEdit()
    {
        InitComboboxes();
        DisplayUePersonen();
        return base.OnAfterInitEdit();
    }

    protected override bool InitNew()
    {
        // DisplayUePersonen inside OnAfterInitNew calls InitComboboxes again before it rebuilds
        // the panels.
        InitDialog();
        var result = OnAfterInitNew();

        UpdateControls();
        return result;
    }

    protected override bool InitEdit()
    {
        InitDialog();
        var result = OnAfterInitEdit();
        UpdateControls();

        // Only the edit path calls EnableControls after the refresh.
        EnableControls();
        return result;
    }

    protected override bool IsModified()
    {
        m_bModified = false;
        // The non-short-circuit |= calls IsModified on every panel, even after an earlier panel
        // has returned true.
        foreach (UCEntityPanelUePersonIntegrationszulage ctrl in flowLayoutUePersonIntegrationszulage.Controls)
            m_bModified |= ctrl.IsModified();

        m_bModified |= base.IsModified();
        return m_bModified;
    }

    protected override void UpdateControls()
    {
        foreach (UCEntityPanelUePersonIntegrationszulage ucEntityPanel in flowLayoutUePersonIntegrationszulage.Controls)
            ucEntityPanel.UpdateControls();

        base.UpdateControls();
        // The base refresh runs first, then the text is overwritten with only the year part of
        // DatGeburt, or an empty string when no date is set.
        textBoxGeburtsjahr.Text = m_ShdossierEx.Antragsteller.DatGeburt != null
            ? m_ShdossierEx.Antragsteller.DatGeburt.Value.Year.ToString()
            : string.Empty;
    }

    protected override void EnableControls()
    {
        foreach (UCEntityPanelUePersonIntegrationszulage c in flowLayoutUePersonIntegrationszulage.Controls) c.EnableControls();
        base.EnableControls();
    }

    protected override bool ValidateControls()
    {
        var isValid = true;
        // &= does not short-circuit, so ValidateControls runs on every panel and on the base, even
        // after a failure.
        foreach (UCEntityPanelUePersonIntegrationszulage c in flowLayoutUePersonIntegrationszulage.Controls) isValid &= c.ValidateControls();
        isValid &= base.ValidateControls();
        return isValid;
    }

    protected override bool UpdateData()
    {
        var result = true;

        // Panels write their data before the base dialog does; every UpdateData is called, and any
        // false makes the whole result false.
        foreach (UCEntityPanelUePersonIntegrationszulage c in flowLayoutUePersonIntegrationszulage.Controls) result &= c.UpdateData();

        result &= base.UpdateData();
        return result;
    }

    /// <summary>
    /// Without write permission this returns false and nothing is validated or written. For an
    /// update, IsModified only refreshes m_bModified and its return value is ignored. The result is
    /// true only if validation passes and UpdateData succeeds.
    /// </summary>
    protected override bool SaveDb()
    {
        var result = false;
        if (!HasWritePermission) return false;

        if (m_eDbOperation == DbOperation.Update)
        {
            IsModified();
        }

        if (ValidateControls())
        {
            result = UpdateData();
        }

        return result;
    }

    public override bool ContainsVarno(string sVarno)
    {
        var contains = base.ContainsVarno(sVarno);

        if (!contains)
        {
            // If the base does not know the variable, a person number n is looked up at flow index
            // n-1, guarded by n >= 1 and Count >= n; for example n = 1 with one panel checks index
            // 0, and n = 3 with two panels is skipped.
            var iPersonNumber = sVarno.GetPersonNumberFromVarNo();
            if (iPersonNumber >= 1 && flowLayoutUePersonIntegrationszulage.Controls.Count >= iPersonNumber)
            {
                var uePersonPanel = (UCEntityPanelUePersonIntegrationszulage)flowLayoutUePersonIntegrationszulage.Controls[iPersonNumber - 1];
                var varNo = sVarno.Varno2Feldnr();
                contains = uePersonPanel.ContainsVarno(varNo);
            }
        }

        return contains;
    }

    public override bool GotoControl(string sVarno)
    {
        // Uses the same person-number-to-index lookup as ContainsVarno and passes the converted
        // field number to the panel.
        var found = base.GotoControl(sVarno);
        if (!found)
        {
            var iPersonNumber = sVarno.GetPersonNumberFromVarNo();

            if (iPersonNumber >= 1 && flowLayoutUePersonIntegrationszulage.Controls.Count >= iPersonNumber)
            {
                var uePersonPanel = (UCEntityPanelUePersonIntegrationszulage)flowLayoutUePersonIntegrationszulage.Controls[iPersonNumber - 1];
                var varNo = sVarno.Varno2Feldnr();
                found = uePersonPanel.GotoControl(varNo);
            }
        }

        return found;
    }

    protected void DisplayUePersonen()
    {
        // Panels are numbered from 2 upward, increasing by one per entry of UePersonList.
        var iPersonNumber = 2;
        InitComboboxes();
        // Old panels are removed first; if the context check fails, the layout stays empty and
        // every per-panel loop does nothing.
        flowLayoutUePersonIntegrationszulage.Controls.Clear();

        if (m_tableToLeistungsart.IsAllowedInContext(UePersonBedarf.StaticTableName, m_ShdossierEx.ShLeistungsartId))
        {
            foreach (var uePersonDossier in m_ShdossierEx.UePersonList)
            {
                var uePersonIntegrationszulagePanel = new UCEntityPanelUePersonIntegrationszulage();
                // Each panel is added to the layout before Initialize, InitPanel and InitEntity
                // run on it, in that order.
                flowLayoutUePersonIntegrationszulage.Controls.Add(uePersonIntegrationszulagePanel);
                uePersonIntegrationszulagePanel.Initialize(m_sectionManager, SectionID.AntragstellerIntegrationInteraktivBemühungenUePerson, string.Empty);
                uePersonIntegrationszulagePanel.InitPanel();
                uePersonIntegrationszulagePanel.InitEntity(uePersonDossier, iPersonNumber);
                iPersonNumber++;
            }
        }
    }

    private void InitComboboxes()
    {
        // Each query receives the current operation and the row's current value, together with the
        // program-wide factory and language id.
        comboBoxInAbklaerung.QueryItems(DbObjectFactory,
            ComboBoxQueryHelper.GetCodetableQuery("v_antwort1",
                m_eDbOperation, m_ShdossierEx.AntragstellerBedarfList.DbRow[21].GetDbValue("b_in_abklaerung"), true,
                Program.s_dbObjectFactory, Program.s_SpracheId));
        comboBoxGrundMassnahme.QueryItems(DbObjectFactory,
            ComboBoxQueryHelper.GetMassnahmeGrundQuery("3",
                m_eDbOperation, m_ShdossierEx.AntragstellerBedarfList.DbRow[21].GetDbValue("massnahme_grund_id"), true,
                Program.s_dbObjectFactory, Program.s_SpracheId));
    }

    private void OnAlleZulagenLöschen(object sender, System.EventArgs e)
    {
        // Selects the entry with value 2, clears the reason combo box, then calls ZulageLoeschen
        // on every panel.
        var comboboxItem = new CDbValueInt32("b_in_abklaerung", 2);
        comboBoxInAbklaerung.SelectItem(comboboxItem);

        comboBoxGrundMassnahme.SelectedItem = null;

        foreach (UCEntityPanelUePersonIntegrationszulage ucEntityPanel in flowLayoutUePersonIntegrationszulage.Controls)
            ucEntityPanel.ZulageLoeschen();
    }

    private void IntegrationszulagenDlg_Load(object sender, System.EventArgs e)
    {
        // Controls are collected before colors and labels are applied, so the per-panel colors and
        // labels work on panels that are already registered.
        CollectDbControls();
        SetBackColors();
        SetLabels();
        foreach (UCEntityPanelUePersonIntegrationszulage ucEntityPanel in flowLayoutUePersonIntegrationszulage.Controls)
        {
            ucEntityPanel.SetBackColors();
            ucEntityPanel.SetLabels();
        }

        // When a GotoVarNo is set but neither the dialog nor any panel contains it, the dialog
        // closes right after loading.
        if (!string.IsNullOrEmpty(GotoVarNo))
        {
            if (ContainsVarno(GotoVarNo))
            {
                GotoControl(GotoVarNo);
            }
            else
            {
                Close();
            }
        }
    }

    private void IntegrationsbemühungenDlg_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Undoes the CollectDbControls call from Load for the dialog and for every panel.
        RemoveDbControls();
    }
}
