/*
 * Wraps the autoupdate client library in simple yes/no queries and one reset, each offered once
 * for program updates and once for database updates. Every public pair passes a fixed update kind
 * to a private worker. The worker builds a fresh client, calls InitApplication, sets Updateart and
 * then calls GetAutoupdateParameter before it reads or writes any setting, and every worker keeps
 * that order. No state is kept between calls, so each query loads the parameters again. Every
 * exception is swallowed, so any failure, including a library that cannot be loaded, shows up only
 * as false.
 */
using System;
using System.Windows.Forms;

namespace EVSARA.UIHelpers
{
    public static class AutoupdateHelper
    {
        /// <summary>
        /// Only checks that the client library can be loaded and constructed; nothing is
        /// initialised or read. A load or construction failure reaches the empty catch and yields
        /// false.
        /// </summary>
        public static bool IsAutoupdateInstalledCorrectly()
        {
            bool bResult = false;
            try
            {
                // The instance is not used afterwards; all that matters is whether construction
                // throws.
                AutoupdateClient.EVSARAAutoupdateLib autoupdateClient = new AutoupdateClient.EVSARAAutoupdateLib();
                bResult = true;
            }
            catch
            {

            }
            return bResult;
        }

        public static bool IsProgramAutoupdateInProcess()
        {
            return IsAutoupdateInProcess(AutoupdateLib.eUpdateart.eProgramupdate);
        }

        public static bool IsDatabaseAutoupdateInProcess()
        {
            return IsAutoupdateInProcess(AutoupdateLib.eUpdateart.eDatenbankupdate);
        }

        /// <summary>
        /// Returns the InstallationAktiv flag for the given update kind. Unlike the other workers,
        /// a failed InitApplication shows the client's LastError in a message box titled with the
        /// application name, then returns false. A failed parameter load returns false without a
        /// message.
        /// </summary>
        private static bool IsAutoupdateInProcess(AutoupdateLib.eUpdateart Updateart)
        {
            bool bResult = false;

            try
            {
                AutoupdateClient.EVSARAAutoupdateLib autoupdateClient = new AutoupdateClient.EVSARAAutoupdateLib();
                if (autoupdateClient.InitApplication())
                {
                    // The kind is set before the parameters are loaded, the same order every
                    // worker in this class uses.
                    autoupdateClient.Updateart = Updateart;
                    if (autoupdateClient.GetAutoupdateParameter())
                    {
                        bResult = autoupdateClient.InstallationAktiv;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(autoupdateClient.LastError, EVSARA.Properties.Resources.IDS_APP_NAME);
                }
            }
            catch
            {

            }
            return bResult;
        }

        public static bool IsProgramInstallationAktivSeitMehrAls(int nHours)
        {
            return IsInstallationAktivSeitMehrAls(AutoupdateLib.eUpdateart.eProgramupdate, nHours);
        }

        public static bool IsDatabaseInstallationAktivSeitMehrAls(int nHours)
        {
            return IsInstallationAktivSeitMehrAls(AutoupdateLib.eUpdateart.eDatenbankupdate, nHours);
        }

        /// <summary>
        /// True when an installation has been marked active for longer than nHours. Example: active
        /// since 08:00 with nHours 3 gives a limit of 11:00, so at 12:00 the result is true and at
        /// 10:30 it is false. After ResetAutoupdate has written its fixed early date, almost any
        /// nHours gives true.
        /// </summary>
        private static bool IsInstallationAktivSeitMehrAls(AutoupdateLib.eUpdateart updateart, int nHours)
        {
            bool bResult = false;

            try
            {
                AutoupdateClient.EVSARAAutoupdateLib autoupdateClient = new AutoupdateClient.EVSARAAutoupdateLib();
                if (autoupdateClient.InitApplication())
                {
                    autoupdateClient.Updateart = updateart;
                    if (autoupdateClient.GetAutoupdateParameter())
                    {
                        DateTime dtInstallationAktivSeit = autoupdateClient.InstallationAktivSeit;
                        // Compares against local DateTime.Now. A negative nHours moves the limit
                        // to before the start time.
                        bResult = dtInstallationAktivSeit.AddHours(nHours) < DateTime.Now;
                    }
                }
                else
                {
                    // This exception is caught by the empty catch just below, so the caller sees
                    // only false and gets no message.
                    throw new ApplicationException(Application.ProductName + ".UIAutoupdateHelper: " + autoupdateClient.LastError);
                }
            }
            catch
            {

            }
            return bResult;
        }

        public static bool ResetProgramAutoupdate()
        {
            return ResetAutoupdate(AutoupdateLib.eUpdateart.eProgramupdate);
        }

        public static bool ResetDatabaseAutoupdate()
        {
            return ResetAutoupdate(AutoupdateLib.eUpdateart.eDatenbankupdate);
        }

        /// <summary>
        /// Clears the stored state for one update kind. Both timestamps are set to a fixed early
        /// date, the active flag is cleared, and the result of SetAutoupdateParameter is returned.
        /// </summary>
        private static bool ResetAutoupdate(AutoupdateLib.eUpdateart Updateart)
        {
            bool bResult = false;

            try
            {
                AutoupdateClient.EVSARAAutoupdateLib autoupdateClient = new AutoupdateClient.EVSARAAutoupdateLib();
                if (autoupdateClient.InitApplication())
                {
                    autoupdateClient.Updateart = Updateart;
                    if (autoupdateClient.GetAutoupdateParameter())
                    {
                        // Parsed with the current culture. A parse failure ends in the empty
                        // catch, and the reset then returns false without writing anything.
                        DateTime dt1900 = Convert.ToDateTime("01.01.1900");
                        autoupdateClient.InstallationAktivSeit = dt1900;
                        autoupdateClient.LetzterUpdate = dt1900;
                        autoupdateClient.InstallationAktiv = false;

                        // The overall result is the result of the write. A failure at any earlier
                        // step leaves false.
                        bResult = autoupdateClient.SetAutoupdateParameter();
                    }
                }
                else
                {
                    throw new ApplicationException(Application.ProductName + ".UIAutoupdateHelper: " + autoupdateClient.LastError);
                }
            }
            catch
            {

            }
            return bResult;
        }

        public static bool IsProgramLastUser()
        {
            return IsLastUser(AutoupdateLib.eUpdateart.eProgramupdate);
        }

        public static bool IsDatabaseLastUser()
        {
            return IsLastUser(AutoupdateLib.eUpdateart.eDatenbankupdate);
        }

        /// <summary>
        /// Returns the client's IsLastUser answer for the given kind. An init, load or call failure
        /// gives false.
        /// </summary>
        private static bool IsLastUser(AutoupdateLib.eUpdateart Updateart)
        {
            bool bResult = false;

            try
            {
                AutoupdateClient.EVSARAAutoupdateLib autoupdateClient = new AutoupdateClient.EVSARAAutoupdateLib();
                if (autoupdateClient.InitApplication())
                {
                    autoupdateClient.Updateart = Updateart;
                    if (autoupdateClient.GetAutoupdateParameter())
                    {
                        bResult = autoupdateClient.IsLastUser();
                    }
                }
                else
                {
                    throw new ApplicationException(Application.ProductName + ".UIAutoupdateHelper: " + autoupdateClient.LastError);
                }
            }
            catch
            {

            }
            return bResult;
        }

        /// <summary>
        /// True when either kind has AutomatischerUpdate set. Because || short-circuits, the
        /// database query is skipped when the program query already returns true.
        /// </summary>
        private static bool IsAnyAutomatischerUpdate()
        {
            return IsAutomatischerProgrammUpdate() || IsAutomatischerDatenbankUpdate();
        }

        private static bool IsAutomatischerProgrammUpdate()
        {
            return IsAutomatischerUpdate(AutoupdateLib.eUpdateart.eProgramupdate);
        }

        private static bool IsAutomatischerDatenbankUpdate()
        {
            return IsAutomatischerUpdate(AutoupdateLib.eUpdateart.eDatenbankupdate);
        }

        /// <summary>
        /// Reads only the AutomatischerUpdate flag; IsAutoupdateReady additionally requires
        /// AutomatischeInstallation.
        /// </summary>
        private static bool IsAutomatischerUpdate(AutoupdateLib.eUpdateart Updateart)
        {
            bool bResult = false;

            try
            {
                AutoupdateClient.EVSARAAutoupdateLib autoupdateClient = new AutoupdateClient.EVSARAAutoupdateLib();
                if (autoupdateClient.InitApplication())
                {
                    autoupdateClient.Updateart = Updateart;
                    if (autoupdateClient.GetAutoupdateParameter())
                    {
                        bResult = autoupdateClient.AutomatischerUpdate;
                    }
                }
                else
                {
                    throw new ApplicationException(Application.ProductName + ".UIAutoupdateHelper: " + autoupdateClient.LastError);
                }
            }
            catch
            {

            }
            return bResult;
        }

        public static bool WasLastProgramAutoupdateToday()
        {
            return WasLastAutoupdateToday(AutoupdateLib.eUpdateart.eProgramupdate);
        }

        public static bool WasLastDatabaseAutoupdateToday()
        {
            return WasLastAutoupdateToday(AutoupdateLib.eUpdateart.eDatenbankupdate);
        }

        /// <summary>
        /// The date comparison is left to the client's WasLetzterAutoupdateToday. Any failure along
        /// the way gives false.
        /// </summary>
        private static bool WasLastAutoupdateToday(AutoupdateLib.eUpdateart Updateart)
        {
            bool bResult = false;

            try
            {
                AutoupdateClient.EVSARAAutoupdateLib autoupdateClient = new AutoupdateClient.EVSARAAutoupdateLib();
                if (autoupdateClient.InitApplication())
                {
                    autoupdateClient.Updateart = Updateart;
                    if (autoupdateClient.GetAutoupdateParameter())
                    {
                        bResult = autoupdateClient.WasLetzterAutoupdateToday();
                    }
                }
                else
                {
                    throw new ApplicationException(Application.ProductName + ".UIAutoupdateHelper: " + autoupdateClient.LastError);
                }
            }
            catch
            {

            }
            return bResult;
        }

        public static bool IsProgramAutoupdateReady()
        {
            return IsAutoupdateReady(AutoupdateLib.eUpdateart.eProgramupdate);
        }

        public static bool IsDatabaseAutoupdateReady()
        {
            return IsAutoupdateReady(AutoupdateLib.eUpdateart.eDatenbankupdate);
        }

        /// <summary>
        /// Ready means both AutomatischeInstallation and AutomatischerUpdate are set for the kind.
        /// If either flag is off, or any step fails, the result is false.
        /// </summary>
        private static bool IsAutoupdateReady(AutoupdateLib.eUpdateart Updateart)
        {
            bool bResult = false;

            try
            {
                AutoupdateClient.EVSARAAutoupdateLib autoupdateClient = new AutoupdateClient.EVSARAAutoupdateLib();
                if (autoupdateClient.InitApplication())
                {
                    autoupdateClient.Updateart = Updateart;
                    if (autoupdateClient.GetAutoupdateParameter())
                    {
                        bResult = autoupdateClient.AutomatischeInstallation && autoupdateClient.AutomatischerUpdate;
                    }
                }
                else
                {
                    throw new ApplicationException(Application.ProductName + ".UIAutoupdateHelper: " + autoupdateClient.LastError);
                }
            }
            catch
            {

            }
            return bResult;
        }
    }
}
