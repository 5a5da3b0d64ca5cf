using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using EVSARA.Entities.Model;
using EVSARA.Services;
using EVSARA.Services.Utils;
using UPIQuery;

namespace EVSARA.Forms
{
    /// <summary>
    /// A person of the UPI register beside the dossier's person (applicant, UE or HH member), field by field. A field
    /// whose register value differs from the dossier's is ticked; ValueComparer.ApplyValues takes the ticked values
    /// into the person, through its properties, so the sections show them.
    /// </summary>
    public partial class UPIVergleichDlg : Form
    {
        public class UPIValueComparer
        {
            private readonly List<KeyValuePair<CheckBox, Action>> m_values = new List<KeyValuePair<CheckBox, Action>>();

            internal void Add(CheckBox checkBox, Action apply)
            {
                m_values.Add(new KeyValuePair<CheckBox, Action>(checkBox, apply));
            }

            public void ApplyValues()
            {
                foreach (KeyValuePair<CheckBox, Action> value in m_values)
                {
                    if (value.Key.Checked)
                    {
                        value.Value();
                    }
                }
            }
        }

        private int? m_nErhebungsjahr;

        // the applicant: names of the dossier's address, the other values of the applicant
        public UPIVergleichDlg(ShDossierEx shDossierEx, IUPIPerson upiPerson)
            : this(upiPerson, shDossierEx.Jahr, shDossierEx.Adresse, shDossierEx.Antragsteller)
        {
        }

        public UPIVergleichDlg(HhPerson hhPerson, IUPIPerson upiPerson, int? nErhebungsjahr)
            : this(upiPerson, nErhebungsjahr, hhPerson, hhPerson)
        {
        }

        public UPIVergleichDlg(UePersonEx uePersonEx, IUPIPerson upiPerson, int? nErhebungsjahr)
            : this(upiPerson, nErhebungsjahr, uePersonEx, uePersonEx)
        {
        }

        private UPIVergleichDlg(IUPIPerson upiPerson, int? nErhebungsjahr, CEntityBase names, CEntityBase person)
        {
            InitializeComponent();
            m_nErhebungsjahr = nErhebungsjahr;
            ValueComparer = new UPIValueComparer();

            Compare(checkBoxVersichertennummer, labelDossierVersichertennummer, person, "Versichertennummer", upiPerson.Versichertennummer, null);
            Compare(checkBoxNachname, labelDossierNachname, names, "Nachname", upiPerson.Nachname, null);
            Compare(checkBoxVorname, labelDossierVorname, names, "Vorname", upiPerson.Vorname, null);
            Compare(checkBoxFruehererName, labelDossierFruehererName, names, "FruehererName", upiPerson.FruehererName, null);
            Compare(checkBoxGeschlecht, labelDossierGeschlecht, person, "GeschlechtId", upiPerson.Geschlecht, "v_geschlecht");
            DateTime? datGeburt = upiPerson.Geburtsdatum;
            if (person is UePerson uePerson)
            {
                // a UE member holds its birth year and day and month (dd.MM)
                string sDossier = uePerson.Geburtsjahr == null ? string.Empty : (string.IsNullOrEmpty(uePerson.Tagmonat) ? string.Empty : uePerson.Tagmonat + ".") + uePerson.Geburtsjahr;
                string sRegister = datGeburt?.ToString("dd.MM.yyyy") ?? string.Empty;
                ShowField(checkBoxGeburtsdatum, labelDossierGeburtsdatum, sRegister, sDossier, datGeburt != null && sRegister != sDossier, () =>
                {
                    uePerson.Geburtsjahr = datGeburt.Value.Year;
                    uePerson.Tagmonat = datGeburt.Value.ToString("dd.MM");
                });
            }
            else
            {
                Compare(checkBoxGeburtsdatum, labelDossierGeburtsdatum, person, "DatGeburt", datGeburt, null);
            }
            Compare(checkBoxNationalitaet, labelDossierNationalitaet, person, "NationalitaetLandId", upiPerson.NationalitaetCode, "v_land");
            Compare(checkBoxGeburtsort, labelDossierGeburtsort, person, "Geburtsort", upiPerson.Geburtsort, null);
            Compare(checkBoxGeburtsland, labelDossierGeburtsland, person, "GeburtsortLandId", upiPerson.GeburtslandCode, "v_land");
        }

        public UPIValueComparer ValueComparer { get; set; }

        // the register's value beside the person's property; with a code table, the register's code is the table's
        // code and the property holds the row's id
        private void Compare(CheckBox checkBox, Label labelDossier, CEntityBase entity, string sProperty, object registerValue, string sCodeView)
        {
            System.Reflection.PropertyInfo property = entity.GetType().GetProperty(sProperty);
            object dossierValue = property.GetValue(entity);
            string sRegister = registerValue is DateTime date ? date.ToString("dd.MM.yyyy") : Convert.ToString(registerValue);
            string sDossier = dossierValue is DateTime datDossier ? datDossier.ToString("dd.MM.yyyy") : Convert.ToString(dossierValue);
            if (sCodeView != null)
            {
                registerValue = string.IsNullOrEmpty(sRegister) ? null : LabelQueryHelper.GetIdByCode(sCodeView, sRegister, Program.s_dbObjectFactory, (int?)dossierValue, m_nErhebungsjahr);
                sRegister = registerValue == null ? sRegister : Bezeichnung(sCodeView, (int?)registerValue, m_nErhebungsjahr);
                sDossier = Bezeichnung(sCodeView, (int?)dossierValue, m_nErhebungsjahr);
            }
            ShowField(checkBox, labelDossier, sRegister, sDossier, registerValue != null && !Equals(registerValue, dossierValue), () => property.SetValue(entity, registerValue));
        }

        // a field that differs is ticked and may be unticked; one that doesn't can't be ticked
        private void ShowField(CheckBox checkBox, Label labelDossier, string sRegister, string sDossier, bool bDiffers, Action apply)
        {
            checkBox.Text = sRegister;
            checkBox.Checked = bDiffers;
            checkBox.Enabled = bDiffers;
            labelDossier.Text = sDossier;
            ValueComparer.Add(checkBox, apply);
        }

        // the label of a code table's row in the year; empty for none
        private static string Bezeichnung(string sCodeView, int? nId, int? nErhebungsjahr)
        {
            return nId == null ? string.Empty : LabelQueryHelper.GetBezeichnung(sCodeView, new CDbValueInt32(sCodeView.Substring(2) + "_id", nId.Value), Program.s_SpracheId, Program.s_dbObjectFactory, nErhebungsjahr);
        }

        // the label of a register code in the year; the code itself if the table doesn't know it
        internal static string CodeBezeichnung(string sCodeView, string sCode, int? nErhebungsjahr)
        {
            int? nId = string.IsNullOrEmpty(sCode) ? null : LabelQueryHelper.GetIdByCode(sCodeView, sCode, Program.s_dbObjectFactory, null, nErhebungsjahr);
            return nId == null ? sCode : Bezeichnung(sCodeView, nId, nErhebungsjahr);
        }
    }
}
