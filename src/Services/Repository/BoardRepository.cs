using System;
using System.Collections.Generic;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Repository
{
    public class BoardRepository
    {
        private readonly CDbObjectFactory m_dbObjectFactory;

        public BoardRepository(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public List<Etappe> GetEtappen(int nBoardId)
        {
            throw new NotImplementedException("BoardRepository.GetEtappen");
        }

        public List<Phase> GetPhasen(int nBoardId)
        {
            throw new NotImplementedException("BoardRepository.GetPhasen");
        }
    }
}
