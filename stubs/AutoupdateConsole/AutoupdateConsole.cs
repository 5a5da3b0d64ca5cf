// Stand-in for the autoupdate program EVSARA.AutoupdateConsole.exe: reads the autoupdate parameters that EVSARA's
// options saved (through the autoupdate client library) and records in autoupdate.log, in its working folder, what
// the autoupdate would do now. It downloads and installs nothing.
using System;
using System.IO;
using AutoupdateClient;
using AutoupdateLib;

namespace AutoupdateConsoleStandIn
{
    /// <summary>
    /// Usage: EVSARA.AutoupdateConsole.exe application programVersion databaseVersion ffsVersion (as EVSARA starts
    /// it at exit). Per update kind: switched off, not due (last autoupdate + periodicity in days lies ahead), or due:
    /// then it would look for a new version (download version, if one is set and not the installed one) and install
    /// it if automatic installation is on; the last autoupdate becomes now.
    /// </summary>
    public static class AutoupdateConsole
    {
        public static int Main(string[] args)
        {
            string sApplication = args.Length > 0 ? args[0] : string.Empty;
            string[] saVersions = { args.Length > 1 ? args[1] : string.Empty, args.Length > 2 ? args[2] : string.Empty };
            string sLog = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", args) + Environment.NewLine;

            EVSARAAutoupdateLib autoupdateLib = new EVSARAAutoupdateLib();
            eUpdateart[] updatearten = { eUpdateart.eProgramupdate, eUpdateart.eDatenbankupdate };
            string[] saUpdatearten = { "Programmupdate", "Datenbankupdate" };
            for (int i = 0; i < updatearten.Length; i++)
            {
                autoupdateLib.Updateart = updatearten[i];
                sLog += "  " + sApplication + " " + saUpdatearten[i] + ": " + Decide(autoupdateLib, saVersions[i]) + Environment.NewLine;
            }

            File.AppendAllText("autoupdate.log", sLog);
            Console.Write(sLog);
            return 0;
        }

        private static string Decide(EVSARAAutoupdateLib autoupdateLib, string sRunningVersion)
        {
            if (!autoupdateLib.InitApplication() || !autoupdateLib.GetAutoupdateParameter())
            {
                return "keine Parameter (" + autoupdateLib.LastError + ")";
            }
            if (!autoupdateLib.AutomatischerUpdate)
            {
                return "automatischer Update ausgeschaltet";
            }
            DateTime dtFaellig = autoupdateLib.LetzterAutoupdate.AddDays(autoupdateLib.Periodizitaet);
            if (dtFaellig > DateTime.Now)
            {
                return "nicht fällig bis " + dtFaellig.ToString("dd.MM.yyyy HH:mm");
            }

            string sAction = "fällig: prüft auf eine neue Version als " + sRunningVersion;
            if (!string.IsNullOrEmpty(autoupdateLib.DownloadVersion) && autoupdateLib.DownloadVersion != sRunningVersion)
            {
                sAction += ", würde Version " + autoupdateLib.DownloadVersion + " herunterladen"
                    + (autoupdateLib.AutomatischeInstallation ? " und installieren" : " (Installation von Hand)");
            }
            else
            {
                sAction += ", keine andere Version angegeben";
            }
            autoupdateLib.LetzterAutoupdate = DateTime.Now;
            return sAction + (autoupdateLib.SetAutoupdateParameter() ? string.Empty : " (Parameter nicht gespeichert: " + autoupdateLib.LastError + ")");
        }
    }
}
