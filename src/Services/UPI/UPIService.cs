using System;
using System.Threading.Tasks;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Windows;
using EVSARA.Entities.Model;
using EVSARA.Services.Interfaces;
using EVSARA.Services.PlausexCentral;
using EVSARA.Services.Utils;
using UPIQuery;

namespace EVSARA.Services.UPI
{
    /// <summary>
    /// The UPI person register through its client library: sign-in with the user and the AES-encrypted password of
    /// the options, search of a dossier's person (applicant, UE or HH member) by its names, birth date, sex and
    /// nationality, and lookup by social-insurance number.
    /// </summary>
    public class UPIService : IUpi
    {
        private string m_sRegKey;
        private UPIClient m_upiClient = new UPIClient(string.Empty, string.Empty);

        public UPIService(string sRegKey, CDbObjectFactory dbObjectFactory, SedexSettings sedexSettings)
        {
            m_sRegKey = sRegKey;
        }

        public bool IsAuthenticated { get; set; }

        // with the credentials stored in the options (UpiBenutzer, UpiPasswort encrypted); none stored: not authenticated
        public bool Authenticate()
        {
            string sUser = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.ConfigProgram, m_sRegKey, "UpiBenutzer");
            string sPassword = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.ConfigProgram, m_sRegKey, "UpiPasswort");
            IsAuthenticated = !string.IsNullOrEmpty(sUser) && !string.IsNullOrEmpty(sPassword) && Authenticate(sUser, sPassword);
            return IsAuthenticated;
        }

        public bool Authenticate(string sUser, string sEncryptedPassword)
        {
            m_upiClient = new UPIClient(sUser, AESHelper.DecryptString(sEncryptedPassword));
            IsAuthenticated = m_upiClient.Authenticate();
            return IsAuthenticated;
        }

        public Task<ISearchPersonResult> SearchPersons(CEntityBase entity, CDbValueInt32 spracheId, int? nJahr, CDbObjectFactory dbObjectFactory)
        {
            if (nJahr == null)
            {
                return Task.FromResult<ISearchPersonResult>(new SearchPersonResult(UPISearchPersonResponseType.ERHEBUNGSJAHR_FEHLT));
            }
            UPISearchCriteria criteria = GetSearchCriteria(entity, spracheId, dbObjectFactory);
            if (string.IsNullOrWhiteSpace(criteria.Nachname) && string.IsNullOrWhiteSpace(criteria.Vorname) && criteria.Geburtsjahr == null)
            {
                return Task.FromResult<ISearchPersonResult>(new SearchPersonResult(UPISearchPersonResponseType.NoSearchCriteria));
            }
            UPIClient upiClient = m_upiClient;
            return Task.Run(() => upiClient.SearchPerson(criteria));
        }

        public Task<UPIInfoPerson> GetInfoPerson(string sVersichertennummer, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            UPIClient upiClient = m_upiClient;
            return Task.Run(() => upiClient.GetInfoPerson(sVersichertennummer));
        }

        // the register's criteria from the person's values: the applicant's name is that of the dossier's address; a
        // UE member has its birth year and day and month (dd.MM); sex and nationality as the codes of their tables
        private static UPISearchCriteria GetSearchCriteria(CEntityBase entity, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            UPISearchCriteria criteria = new UPISearchCriteria();
            CEntityBase person = entity;
            if (entity is ShDossierEx shDossierEx)
            {
                criteria.Nachname = shDossierEx.Adresse.Nachname;
                criteria.Vorname = shDossierEx.Adresse.Vorname;
                person = shDossierEx.Antragsteller;
            }
            else
            {
                criteria.Nachname = (string)entity.GetDbValue("nachname").Value;
                criteria.Vorname = (string)entity.GetDbValue("vorname").Value;
            }
            if (person is UePerson uePerson)
            {
                criteria.Geburtsjahr = uePerson.Geburtsjahr;
                DateTime datGeburt;
                if (uePerson.Geburtsjahr != null && DateTime.TryParseExact(uePerson.Tagmonat + "." + uePerson.Geburtsjahr, "dd.MM.yyyy", null, System.Globalization.DateTimeStyles.None, out datGeburt))
                {
                    criteria.Geburtsdatum = datGeburt;
                }
            }
            else
            {
                criteria.Geburtsdatum = (DateTime?)person.GetDbValue("dat_geburt").Value;
                criteria.Geburtsjahr = criteria.Geburtsdatum?.Year;
            }
            CDbValueBase geschlechtId = person.GetDbValue("geschlecht_id");
            criteria.Geschlecht = geschlechtId.IsNull ? null : LabelQueryHelper.GetCode("v_geschlecht", geschlechtId, spracheId, dbObjectFactory);
            CDbValueBase nationalitaetLandId = person.GetDbValue("nationalitaet_land_id");
            criteria.NationalitaetCode = nationalitaetLandId.IsNull ? null : LabelQueryHelper.GetCode("v_land", nationalitaetLandId, spracheId, dbObjectFactory);
            return criteria;
        }
    }
}
