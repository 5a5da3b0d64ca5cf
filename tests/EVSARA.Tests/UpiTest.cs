using System;
using System.Collections.Generic;
using EVSARA.Forms;
using EVSARA.Services;
using EVSARA.Services.UPI;
using EVSARA.Services.Utils;
using UPIQuery;
using Xunit;

namespace EVSARA.Tests
{
    // The UPI person register (stand-in register upi-register.xml, user evsara, password upi2024) through UPIService,
    // and the comparison dialog's ApplyValues, as the sections' UPI buttons use them.
    [Collection("db")]
    public class UpiTest
    {
        public UpiTest()
        {
            Program.s_dbObjectFactory = Db.Factory();
        }

        private static UPIService SignedIn(string sPassword)
        {
            UPIService upiService = new UPIService(Program.s_sUserConfigKeyName + "\\user", Program.s_dbObjectFactory, null);
            upiService.Authenticate("evsara", AESHelper.EncryptString(sPassword));
            return upiService;
        }

        private static ShDossierEx Dossier(string sNachname, string sVorname, DateTime? datGeburt)
        {
            ShDossierEx dossier = new ShDossierEx(false) { Jahr = 2024 };
            dossier.Adresse.Nachname = sNachname;
            dossier.Adresse.Vorname = sVorname;
            dossier.Antragsteller.DatGeburt = datGeburt;
            return dossier;
        }

        // name and birth date find the one register person; taken into an applicant with the name only, the
        // register's birth date and number land in the applicant and are announced to the sections
        [Fact]
        public void SearchByNameAndBirthDateFindsThePersonAndApplyValuesWritesItsBirthDate()
        {
            ISearchPersonResult result = SignedIn("upi2024").SearchPersons(Dossier("Meier", "Hans", new DateTime(1975, 3, 14)), Program.s_SpracheId, 2024, Program.s_dbObjectFactory).Result;
            Assert.Equal(UPISearchPersonResponseType.PERSON_FOUND, result.SearchResult);
            IUPIPerson person = Assert.Single(result.PersonList);

            ShDossierEx dossier = Dossier("Meier", "Hans", null);
            List<string> changed = new List<string>();
            dossier.Antragsteller.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            using (UPIVergleichDlg dlg = new UPIVergleichDlg(dossier, person))
            {
                dlg.ValueComparer.ApplyValues();
            }
            Assert.Equal(new DateTime(1975, 3, 14), dossier.Antragsteller.DatGeburt);
            Assert.Equal("7561234567804", dossier.Antragsteller.Versichertennummer);
            Assert.Equal(8100, dossier.Antragsteller.NationalitaetLandId);
            Assert.Contains("DatGeburt", changed);
        }

        // two persons of the same name and birth date: multiple; the sex tells them apart; a UE member is searched by
        // its birth year and day
        [Fact]
        public void SeveralMatchesGiveTheMultipleResult()
        {
            UPIService upiService = SignedIn("upi2024");
            ShDossierEx dossier = Dossier("Rossi", "Andrea", new DateTime(1980, 5, 12));
            ISearchPersonResult result = upiService.SearchPersons(dossier, Program.s_SpracheId, 2024, Program.s_dbObjectFactory).Result;
            Assert.Equal(UPISearchPersonResponseType.MultiplePersonsFound, result.SearchResult);
            Assert.Equal(2, result.PersonList.Count);

            dossier.Antragsteller.GeschlechtId = 2;
            result = upiService.SearchPersons(dossier, Program.s_SpracheId, 2024, Program.s_dbObjectFactory).Result;
            Assert.Equal("7565678901248", Assert.Single(result.PersonList).Versichertennummer);

            UePersonEx uePerson = dossier.AddUePersonEx();
            uePerson.Nachname = "Meier";
            uePerson.Vorname = "Lukas";
            uePerson.Geburtsjahr = 2008;
            result = upiService.SearchPersons(uePerson, Program.s_SpracheId, 2024, Program.s_dbObjectFactory).Result;
            Assert.Equal("7563456789026", Assert.Single(result.PersonList).Versichertennummer);
        }
    }
}
