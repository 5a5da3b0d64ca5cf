// Stand-in for the UPI person register (a web service that can't be had here): the persons of its data file
// upi-register.xml, beside this library, and the user and password that it accepts (the file's settings). A search
// needs the last name, the first name and the birth date or year; sex and nationality narrow it where given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace UPIQuery
{
    internal class UPIRegister
    {
        internal const string c_sAnmeldungAbgelehnt = "UPI: Benutzer oder Passwort ist falsch.";
        private const string c_sZuWenigeKriterien = "UPI: Die Suche braucht Name, Vorname und Geburtsdatum (oder Geburtsjahr).";
        private const string c_sNichtBekannt = "UPI: Die Versichertennummer {0} ist nicht bekannt.";

        private readonly XElement m_register;

        private UPIRegister(XElement register)
        {
            m_register = register;
        }

        internal static UPIRegister Load()
        {
            // the library's own folder (CodeBase: also where a test runner loads a shadow copy)
            string sFolder = Path.GetDirectoryName(new Uri(typeof(UPIRegister).Assembly.CodeBase).LocalPath);
            return new UPIRegister(XElement.Load(Path.Combine(sFolder, "upi-register.xml")));
        }

        internal bool Accepts(string sUser, string sPassword)
        {
            return !string.IsNullOrEmpty(sUser) && sUser == (string)m_register.Attribute("benutzer")
                && sPassword == (string)m_register.Attribute("passwort");
        }

        internal ISearchPersonResult Search(UPISearchCriteria criteria)
        {
            if (string.IsNullOrWhiteSpace(criteria.Nachname) || string.IsNullOrWhiteSpace(criteria.Vorname)
                || (criteria.Geburtsdatum == null && criteria.Geburtsjahr == null))
            {
                return new SearchPersonResult(UPISearchPersonResponseType.Refused) { RefusedReason = c_sZuWenigeKriterien };
            }
            List<UPIPerson> found = Persons().Where(p =>
                (SameText(p.Nachname, criteria.Nachname) || SameText(p.FruehererName, criteria.Nachname))
                && (SameText(p.Vorname, criteria.Vorname) || p.Vorname.Split(' ', '-').Any(s => SameText(s, criteria.Vorname)))
                && (criteria.Geburtsdatum == null ? p.Geburtsdatum?.Year == criteria.Geburtsjahr : p.Geburtsdatum == criteria.Geburtsdatum.Value.Date)
                && (string.IsNullOrEmpty(criteria.Geschlecht) || p.Geschlecht == criteria.Geschlecht)
                && (string.IsNullOrEmpty(criteria.NationalitaetCode) || p.NationalitaetCode == criteria.NationalitaetCode)).ToList();
            SearchPersonResult result = new SearchPersonResult(found.Count == 0 ? UPISearchPersonResponseType.NoPersonFound
                : found.Count == 1 ? UPISearchPersonResponseType.OK : UPISearchPersonResponseType.MultiplePersonsFound);
            result.PersonList.AddRange(found);
            return result;
        }

        internal UPIInfoPerson GetInfoPerson(string sVersichertennummer)
        {
            string sNummer = new string((sVersichertennummer ?? string.Empty).Where(char.IsDigit).ToArray());
            UPIPerson person = Persons().FirstOrDefault(p => p.Versichertennummer == sNummer);
            if (person == null)
            {
                return new UPIInfoPerson { RefusedReason = string.Format(c_sNichtBekannt, sVersichertennummer) };
            }
            return new UPIInfoPerson
            {
                Accepted = true,
                Versichertennummer = person.Versichertennummer,
                Nachname = person.Nachname,
                Vorname = person.Vorname,
                FruehererName = person.FruehererName,
                Geschlecht = person.Geschlecht,
                Geburtsdatum = person.Geburtsdatum,
                Geburtsort = person.Geburtsort,
                GeburtslandCode = person.GeburtslandCode,
                NationalitaetCode = person.NationalitaetCode
            };
        }

        private IEnumerable<UPIPerson> Persons()
        {
            return m_register.Elements("person").Select(e => new UPIPerson
            {
                Versichertennummer = (string)e.Attribute("versichertennummer"),
                Nachname = (string)e.Attribute("nachname"),
                Vorname = (string)e.Attribute("vorname"),
                FruehererName = (string)e.Attribute("frueherername"),
                Geschlecht = (string)e.Attribute("geschlecht"),
                Geburtsdatum = (DateTime?)e.Attribute("geburtsdatum"),
                Geburtsort = (string)e.Attribute("geburtsort"),
                GeburtslandCode = (string)e.Attribute("geburtsland"),
                NationalitaetCode = (string)e.Attribute("nationalitaet")
            });
        }

        // names compare without case and accents
        private static bool SameText(string sA, string sB)
        {
            return sA != null && sB != null
                && CultureInfo.InvariantCulture.CompareInfo.Compare(sA.Trim(), sB.Trim(), CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0;
        }
    }
}
