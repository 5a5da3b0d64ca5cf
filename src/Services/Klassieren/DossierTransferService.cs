/*
 * Copies one dossier's benefit data for a survey year into sh_klientel inside the caller's
 * transaction. Transfer never adds a second row for the same dossier and year: it either keeps the
 * existing row or deletes it and inserts a new one. Database errors are traced and returned as
 * false.
 */
using System.Data.Common;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Entities.Model;
using EVSARA.Services.Repository;

namespace EVSARA.Services.Klassieren
{
    /// <summary>
    /// The takeover of a dossier's benefit of a survey year into sh_klientel (one row per dossier and year).
    /// </summary>
    public class DossierTransferService
    {
        private CDbObjectFactory m_dbObjectFactory;

        public DossierTransferService(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        /// <summary>
        /// Writes the dossier's benefit of the year; a row already taken over for that year is replaced when
        /// bUebernehmen, else kept. False on a database error.
        /// </summary>
        public bool Transfer(ShDossierEx dossier, int nJahr, bool bUebernehmen, DbTransaction dbTransaction)
        {
            try
            {
                // Scalar yields null when no row matches, so any non-null result means the year
                // was already taken over.
                if (DbCommandHelper.Scalar(m_dbObjectFactory, dbTransaction, "SELECT 1 FROM sh_klientel WHERE sh_dossier_id = @p0 AND jahr = @p1", dossier.ShDossierId, nJahr) != null)
                {
                    if (!bUebernehmen)
                    {
                        // Keeping the existing row still counts as success, so the caller can't
                        // tell a skip from a write.
                        return true;
                    }
                    DbCommandHelper.Execute(m_dbObjectFactory, dbTransaction, "DELETE FROM sh_klientel WHERE sh_dossier_id = @p0 AND jahr = @p1", dossier.ShDossierId, nJahr);
                }

                CDbKey dbKey = new CDbKey();
                dbKey.AddKeyElement("sh_klientel_id", typeof(int));
                // GetDbValue(0) below reads this single key element as the new sh_klientel_id.
                dbKey.QueryNewKey("sh_klientel", m_dbObjectFactory);
                // Values bind in order to @p0 through @p11, while ins_dat and mut_dat take the
                // server's GETDATE().
                DbCommandHelper.Execute(m_dbObjectFactory, dbTransaction,
                    "INSERT INTO sh_klientel (sh_klientel_id, sh_dossier_id, jahr, dossiernummer, sozialleistungstraeger_id, gemeinde_id, sh_leistungsart_id, " +
                    "dat_erste_auszahlung, dat_letzte_zahlung, dat_abgeschlossen, betrag_zugesprochen, ins_dat, mut_dat, mut_usr) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, GETDATE(), GETDATE(), @p11)",
                    dbKey.GetDbValue(0).Value, dossier.ShDossierId, nJahr, dossier.Dossiernummer, dossier.SozialleistungstraegerId, dossier.GemeindeId,
                    dossier.ShLeistungsartId, dossier.DatErsteAuszahlung, dossier.DatLetzteZahlung, dossier.DatAbgeschlossen, dossier.BetragZugesprochen, dossier.MutUsr);
                return true;
            }
            catch (DbException ex)
            {
                // Only DbException is caught here, so other exceptions still reach the caller.
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                return false;
            }
        }
    }
}
