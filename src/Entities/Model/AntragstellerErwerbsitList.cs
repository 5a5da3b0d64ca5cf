using System;

namespace EVSARA.Entities.Model
{
    public class AntragstellerErwerbsitList
    {
        public void ChangeErwerbsituation(int nErwerbsituationId)
        {
            throw new NotImplementedException("AntragstellerErwerbsitList.ChangeErwerbsituation");
        }

        public void ResetErwerbsituation()
        {
            throw new NotImplementedException("AntragstellerErwerbsitList.ResetErwerbsituation");
        }

        public void ResetErwerbsituation(int nIndex)
        {
            throw new NotImplementedException("AntragstellerErwerbsitList.ResetErwerbsituation");
        }
    }
}
