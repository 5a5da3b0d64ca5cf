// Stand-in for the vendor framework Concevis (data layer): CEntityBase, an entity that holds one row (DbRow) and its key.
using System;
using System.ComponentModel;

namespace Concevis.Data.Common.Entities
{
    public class CEntityBase
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public CDbRow DbRow { get; set; }

        private CDbKey m_DbKey;

        // the key of the entity is the key of its row
        public CDbKey DbKey
        {
            get { return m_DbKey; }
            set
            {
                m_DbKey = value;
                if (DbRow != null)
                {
                    DbRow.DbKey = value;
                }
            }
        }

        public bool IsNew { get; set; }

        public bool Modified { get; set; }

        public bool Deleted { get; set; }

        public CDbValueBase GetDbValue(string sAttributeName)
        {
            return DbRow.GetDbValue(sAttributeName);
        }

        protected void OnPropertyChanged(string sPropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(sPropertyName));
        }
    }
}
