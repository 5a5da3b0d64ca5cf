using System;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls;

namespace EVSARA.Forms
{
    public class FilterDlg : Form
    {
        public class Filter
        {
            public string SqlFrom { get; set; }

            public string SqlWhere { get; set; }
        }

        public class FilterInfo
        {
            public string FilterAnzeige { get; set; }
        }

        private CDbObjectFactory m_dbObjectFactory;
        private string m_sTopicName;
        private string m_sUserConfigKeyName;

        public FilterDlg(CDbObjectFactory dbObjectFactory, string sTopicName, string sUserConfigKeyName)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_sTopicName = sTopicName;
            m_sUserConfigKeyName = sUserConfigKeyName;
        }

        public RenderStyle Renderer { get; set; }

        public CDbValueInt32 SpracheId { get; set; }

        public bool DrillDown { get; set; }

        public Filter GetFilter()
        {
            throw new NotImplementedException("FilterDlg.GetFilter");
        }

        public FilterInfo GetFilterInfo()
        {
            throw new NotImplementedException("FilterDlg.GetFilterInfo");
        }
    }
}
