// Stand-in for the autoupdate client library AutoupdateClient: EVSARAAutoupdateLib, declared from its callers in src/.
using System;
using AutoupdateLib;

namespace AutoupdateClient
{
    public class EVSARAAutoupdateLib
    {
        public eUpdateart Updateart { get; set; }
        public bool InstallationAktiv { get; set; }
        public bool AutomatischerUpdate { get; set; }
        public bool AutomatischeInstallation { get; set; }
        public int Periodizitaet { get; set; }
        public string DownloadVersion { get; set; }
        public DateTime LetzterAutoupdate { get; set; }
        public DateTime InstallationAktivSeit { get; set; }
        public DateTime LetzterUpdate { get; set; }
        public int Status { get; set; }
        public string InstallVersion { get; set; }
        public string LastError { get; set; }

        public bool InitApplication()
        {
            throw new NotImplementedException("EVSARAAutoupdateLib.InitApplication");
        }

        public bool IsAutoupdateAktiv()
        {
            throw new NotImplementedException("EVSARAAutoupdateLib.IsAutoupdateAktiv");
        }

        public bool ExistsUsersRegistryKey()
        {
            throw new NotImplementedException("EVSARAAutoupdateLib.ExistsUsersRegistryKey");
        }

        public bool GetAutoupdateParameter()
        {
            throw new NotImplementedException("EVSARAAutoupdateLib.GetAutoupdateParameter");
        }

        public bool SetAutoupdateParameter()
        {
            throw new NotImplementedException("EVSARAAutoupdateLib.SetAutoupdateParameter");
        }

        public string GetAutoupdateStatusDescription(int status)
        {
            throw new NotImplementedException("EVSARAAutoupdateLib.GetAutoupdateStatusDescription");
        }

        public bool IsLastUser()
        {
            throw new NotImplementedException("EVSARAAutoupdateLib.IsLastUser");
        }

        public bool WasLetzterAutoupdateToday()
        {
            throw new NotImplementedException("EVSARAAutoupdateLib.WasLetzterAutoupdateToday");
        }
    }
}
