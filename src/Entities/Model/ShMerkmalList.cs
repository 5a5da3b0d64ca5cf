using System;

namespace EVSARA.Entities.Model
{
    public class ShMerkmalList
    {
        public void DeleteGesamtvermoegen()
        {
            throw new NotImplementedException("ShMerkmalList.DeleteGesamtvermoegen");
        }
    }
}
