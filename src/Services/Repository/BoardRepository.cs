/*
 * Reads the steps of one board entry and derives a status per phase, both ordered by phase number.
 * Both queries go through Read, which runs the SQL with the board id as @p0 and hands each row to
 * a callback that builds the entity.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The phases and steps (table etappe) of a board entry, as the central service reported them; status 1 = done.
    /// </summary>
    public class BoardRepository
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public BoardRepository(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public List<Etappe> GetEtappen(int nBoardId)
        {
            List<Etappe> etappen = new List<Etappe>();
            Read("SELECT phase_nr, etappe_nr, etappe_status FROM etappe WHERE board_id = @p0 ORDER BY phase_nr, etappe_nr", nBoardId,
                reader => etappen.Add(new Etappe { PhaseNr = reader.GetInt32(0), EtappeNr = reader.GetInt32(1), EtappeStatus = reader.IsDBNull(2) ? 0 : reader.GetInt32(2) }));
            return etappen;
        }

        /// <summary>
        /// A phase is done (1) when all its steps are.
        /// </summary>
        public List<Phase> GetPhasen(int nBoardId)
        {
            List<Phase> phasen = new List<Phase>();
            // MIN over the steps: with statuses 1, 1 and NULL the phase gets 0, and it gets 1 only
            // when no step is below 1.
            Read("SELECT phase_nr, MIN(ISNULL(etappe_status, 0)) FROM etappe WHERE board_id = @p0 GROUP BY phase_nr ORDER BY phase_nr", nBoardId,
                reader => phasen.Add(new Phase { PhaseNr = reader.GetInt32(0), PhaseStatus = reader.GetInt32(1) }));
            return phasen;
        }

        private void Read(string sSql, int nBoardId, Action<DbDataReader> readRow)
        {
            using (DbCommand command = DbCommandHelper.Command(m_dbObjectFactory, null, sSql, nBoardId))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                // The command's connection is disposed by the using above once every row has been
                // handed on.
                while (reader.Read())
                {
                    readRow(reader);
                }
            }
        }
    }
}
