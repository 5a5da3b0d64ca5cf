/*
 * Binds one row of per-person values to database-aware controls and re-raises user edits as typed
 * events. InitPanel registers each control against a column of a fresh UePersonEx. InitEntity then
 * loads a concrete entity's values into the controls, retags them with that person's id, fills
 * both comboboxes and caches the first payment date. The cached date is shared with the Leave
 * handler and suppresses the first-payment event when the value has not changed. InitComboboxes
 * reads Entity, ShDossierEx and m_eDbOperation, so it only fills the lists once an entity has been
 * set.
 */
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Services;
using EVSARA.Services.Utils;
using EVSARA.UIHelpers;

namespace EVSARA.EntityPanels
{
    public partial class UCEntityPanelUePersonAlbv : UCEntityPanelBase
    {
        /// <summary>
        /// Carries the parsed first payment date; the Leave handler raises it only after parsing
        /// succeeds, so the value is never null.
        /// </summary>
        public class DatumErsteZahlungChangedArgs : EventArgs
        {
            public DatumErsteZahlungChangedArgs(DateTime value)
            {
                DatErsteZahlung = value;
            }

            public DateTime DatErsteZahlung { get; set; }
        }

        public event EventHandler<DatumErsteZahlungChangedArgs> DatumErsteZahlungChanged;

        /// <summary>
        /// Nullable because the last-payment handler also raises when the text does not parse, and
        /// then passes null.
        /// </summary>
        public class DatumLetzteZahlungChangedArgs : EventArgs
        {
            public DatumLetzteZahlungChangedArgs(DateTime? value)
            {
                DatLetzteZahlung = value;
            }

            public DateTime? DatLetzteZahlung { get; set; }
        }

        public event EventHandler<DatumLetzteZahlungChangedArgs> DatumLetzteZahlungChanged;

        /// <summary>
        /// Carries the int value of the item selected in the reference-date combobox.
        /// </summary>
        public class BezugStichtagChangedArgs : EventArgs
        {
            public BezugStichtagChangedArgs(int value)
            {
                BezugStichtag = value;
            }

            public int BezugStichtag { get; set; }
        }

        public event EventHandler<BezugStichtagChangedArgs> BezugStichtagChanged;

        /// <summary>
        /// Raised with EventArgs.Empty when the checkbox changes, and again from EnableControls
        /// while it is checked, so subscribers can reapply their dependent state.
        /// </summary>
        public event EventHandler<EventArgs> KeineLeistungsChanged;

        /// <summary>
        /// Null when nothing is selected; otherwise the item's DbValue is cast to CDbValueInt32, so
        /// an item holding another value type throws InvalidCastException.
        /// </summary>
        public int? BezugStichtag
        {
            get
            {
                if (comboBoxBezugStichtag.SelectedItem == null) return null;
                return (int?)((CDbValueInt32)((CDbComboBox.CDbComboBoxItem)comboBoxBezugStichtag.SelectedItem).DbValue).Value;
            }
        }

        /// <summary>
        /// Parses CurrentValueAsString with the current culture; empty or unparseable text yields
        /// null instead of an exception.
        /// </summary>
        public DateTime? DatumLetzteZahlung
        {
            get
            {
                DateTime letzteZahlung;
                if (DateTime.TryParse(dateControlDatumLetzteZahlung.CurrentValueAsString, out letzteZahlung))
                {
                    return letzteZahlung;
                }

                return null;
            }
        }

        public bool KeineLeistung
        {
            get { return checkBoxKeineLeistung.Checked; }
        }

        /// <summary>
        /// Wires the last-payment change event and attaches the mouse-wheel handler to the
        /// comboboxes.
        /// </summary>
        public UCEntityPanelUePersonAlbv()
        {
            InitializeComponent();

            dateControlDatumErsteZahlung.ShowEditorButtonTabStop = false;
            dateControlDatumErsteZahlung.PerformLayout();
            dateControlDatumLetzteZahlung.ShowEditorButtonTabStop = false;
            dateControlDatumLetzteZahlung.PerformLayout();

            // TextChanged fires on every edit, so subscribers may receive several null dates while
            // a partial date is typed.
            dateControlDatumLetzteZahlung.TextChanged += dateControlDatumLetzteZahlungChanged;

            // Bind this handler to all comboboxes
            Controls.OfType<CDbEvsaraComboBox>().Select(c =>
            {
                c.MouseWheel += this.comboBox_MouseWheel;
                // ToList forces the lazy Select to run; without it no handler would be attached.
                // Only direct children of this panel are covered.
                return c;
            }).ToList();
        }

        /// <summary>
        /// The temporary UePersonEx only supplies the column DbValues the controls are registered
        /// against; InitDependentEntities runs before UePersonAlbv is read.
        /// </summary>
        public override void InitPanel()
        {
            base.InitPanel();

            var uePersonEx = new UePersonEx(Program.s_bIsDalrivikVersion);
            uePersonEx.InitDependentEntities();

            AddControl(checkBoxKeineLeistung, uePersonEx.UePersonAlbv.GetDbValue("b_keine_leistung"));
            AddControl(comboBoxAntragsart, uePersonEx.UePersonAlbv.GetDbValue("antragsart_id"));
            AddControl(textBoxBetragZugesprochen, uePersonEx.UePersonAlbv.GetDbValue("betrag_zugesprochen"));
            AddControl(dateControlDatumErsteZahlung, uePersonEx.UePersonAlbv.GetDbValue("dat_erste_auszahlung"));
            AddControl(textBoxBetragGesamterAuszahlungsbetrag, uePersonEx.UePersonAlbv.GetDbValue("betrag_tot_auszahlungen"));
            AddControl(comboBoxBezugStichtag, uePersonEx.UePersonAlbv.GetDbValue("b_bezug_stichtag"));
            AddControl(dateControlDatumLetzteZahlung, uePersonEx.UePersonAlbv.GetDbValue("dat_letzte_zahlung"));

            dateControlDatumErsteZahlung.Format = "dd.MM.yyyy";
            dateControlDatumLetzteZahlung.Format = "dd.MM.yyyy";
        }

        /// <summary>
        /// Shows nPersonenIndex unchanged, while UpdatePersonenLabel adds 1, so the two callers
        /// must pass differently based indexes. InitComboboxes must follow base.InitEntity because
        /// it reads Entity; UpdateControls runs last to cache the first payment date.
        /// </summary>
        public void InitEntity(UePersonEx uePersonEx, int nPersonenIndex)
        {
            base.InitEntity(uePersonEx);

            labelUePerson.Text = string.Format(Properties.Resources.IDS_UE_PERSON_ALBV, nPersonenIndex, uePersonEx.Nachname, uePersonEx.Vorname);

            SetControlDbValue(checkBoxKeineLeistung, uePersonEx.UePersonAlbv.GetDbValue("b_keine_leistung"));
            EntityPanelHelper.ChangeControlTag(checkBoxKeineLeistung, uePersonEx.UePersonId);

            SetControlDbValue(comboBoxAntragsart, uePersonEx.UePersonAlbv.GetDbValue("antragsart_id"));
            EntityPanelHelper.ChangeControlTag(comboBoxAntragsart, uePersonEx.UePersonId);

            SetControlDbValue(textBoxBetragZugesprochen, uePersonEx.UePersonAlbv.GetDbValue("betrag_zugesprochen"));
            EntityPanelHelper.ChangeControlTag(textBoxBetragZugesprochen, uePersonEx.UePersonId);

            SetControlDbValue(dateControlDatumErsteZahlung, uePersonEx.UePersonAlbv.GetDbValue("dat_erste_auszahlung"));
            EntityPanelHelper.ChangeControlTag(dateControlDatumErsteZahlung, uePersonEx.UePersonId);

            SetControlDbValue(textBoxBetragGesamterAuszahlungsbetrag, uePersonEx.UePersonAlbv.GetDbValue("betrag_tot_auszahlungen"));
            EntityPanelHelper.ChangeControlTag(textBoxBetragGesamterAuszahlungsbetrag, uePersonEx.UePersonId);

            SetControlDbValue(comboBoxBezugStichtag, uePersonEx.UePersonAlbv.GetDbValue("b_bezug_stichtag"));
            EntityPanelHelper.ChangeControlTag(comboBoxBezugStichtag, uePersonEx.UePersonId);

            SetControlDbValue(dateControlDatumLetzteZahlung, uePersonEx.UePersonAlbv.GetDbValue("dat_letzte_zahlung"));
            EntityPanelHelper.ChangeControlTag(dateControlDatumLetzteZahlung, uePersonEx.UePersonId);

            InitComboboxes();

            UpdateControls();
        }

        public override bool OnAfterInitNew()
        {
            InitComboboxes();

            return base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            InitComboboxes();

            return base.OnAfterInitEdit();
        }
        /// <summary>
        /// Last first-payment date seen, taken from the entity in UpdateControls and refreshed
        /// after each raised event. It starts null, and null never equals a parsed date, so the
        /// first valid Leave always raises.
        /// </summary>
        private System.DateTime? m_dtDatErsteAuszahlung;

        public override void UpdateControls()
        {
            base.UpdateControls();
            UePersonEx eEntity = (UePersonEx)Entity;
            if (eEntity != null)
            {
                m_dtDatErsteAuszahlung = eEntity.UePersonAlbv.DatErsteAuszahlung;
            }
        }

        public void UpdatePersonenLabel(UePersonEx uePersonEx, int nPersonenIndex)
        {
            labelUePerson.Text = string.Format(Properties.Resources.IDS_UE_PERSON_ALBV, nPersonenIndex + 1, uePersonEx.Nachname, uePersonEx.Vorname);
        }

        /// <summary>
        /// Replays the checkbox handler after the base enables controls, so subscribers can disable
        /// their fields again for a checked box; an unchecked box raises nothing here.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            if (checkBoxKeineLeistung.Checked)
            {
                OnKeineLeistungCheckedChanged(null, null);
            }

        }

        public override bool IsModified()
        {
            bool bModified = base.IsModified();


            return bModified;
        }

        public override bool UpdateData()
        {
            bool bSuccess = false;
            if (base.UpdateData())
            {
                bSuccess = true;
            }

            return bSuccess;
        }
        /// <summary>
        /// The application-type list is filtered by the dossier's sh_leistungsart_id. Both queries
        /// receive the current column value and m_eDbOperation. Without an entity, nothing is
        /// queried and the lists keep their old items.
        /// </summary>
        public void InitComboboxes()
        {
            UePersonEx eEntity = (UePersonEx)Entity;
            if (eEntity != null)
            {
                comboBoxAntragsart.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetLAKCodetableQuery("v_antragsart", ShDossierEx.DbRow.GetDbValue("sh_leistungsart_id"), m_eDbOperation, eEntity.UePersonAlbv.GetDbValue("antragsart_id"),
                    true, Program.s_dbObjectFactory, Program.s_SpracheId));

                comboBoxBezugStichtag.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, eEntity.UePersonAlbv.GetDbValue("b_bezug_stichtag"),
                     true, Program.s_dbObjectFactory, Program.s_SpracheId));
            }
        }

        /// <summary>
        /// Clears only the total payout text; the awarded amount is left as it is.
        /// </summary>
        internal void DeleteBetraege()
        {
            textBoxBetragGesamterAuszahlungsbetrag.Text = "";
        }

        private void OnKeineLeistungCheckedChanged(object sender, EventArgs e)
        {
            if (KeineLeistungsChanged != null)
            {
                KeineLeistungsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns silently when the dossier has no year. Any exception is traced and swallowed, so
        /// leaving the field never fails. Example: if the cache holds date X and the user leaves
        /// with X unchanged, no event is raised; if the user enters Y, the event carries Y and the
        /// cache becomes Y.
        /// </summary>
        private void dateControlDatumErsteZahlung_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (!ShDossierEx.Jahr.HasValue) return;

                DateTime datumErsteZahlung;
                if (DateTime.TryParse(dateControlDatumErsteZahlung.CurrentValueAsString, out datumErsteZahlung))
                {
                    if (m_dtDatErsteAuszahlung != datumErsteZahlung)
                    {
                        if (DatumErsteZahlungChanged != null)
                        {
                            DatumErsteZahlungChanged(this, new DatumErsteZahlungChangedArgs(datumErsteZahlung));
                        }
                        m_dtDatErsteAuszahlung = datumErsteZahlung;
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
        }

        /// <summary>
        /// m_bIsUpdateControls suppresses the event while values are loaded programmatically, so
        /// only user selections are reported.
        /// </summary>
        private void comboBoxBezugStichtag_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bIsUpdateControls && comboBoxBezugStichtag != null && comboBoxBezugStichtag.SelectedItem != null)
            {
                var value = (CDbValueInt32)((CDbComboBox.CDbComboBoxItem)comboBoxBezugStichtag.SelectedItem).DbValue;

                if (BezugStichtagChanged != null)
                {
                    BezugStichtagChanged(this, new BezugStichtagChangedArgs((int)value.Value));
                }
            }
        }

        /// <summary>
        /// Reads Text rather than the CurrentValueAsString used by the DatumLetzteZahlung property.
        /// Parsing only happens when there are subscribers.
        /// </summary>
        private void dateControlDatumLetzteZahlungChanged(object sender, EventArgs e)
        {
            if (DatumLetzteZahlungChanged != null)
            {
                DateTime? datumLetzteZahlung = null;
                DateTime letzteZahlung;
                if (DateTime.TryParse(dateControlDatumLetzteZahlung.Text, out letzteZahlung))
                {
                    datumLetzteZahlung = letzteZahlung;
                }

                DatumLetzteZahlungChanged(this, new DatumLetzteZahlungChangedArgs(datumLetzteZahlung));
            }
        }

    }
}
