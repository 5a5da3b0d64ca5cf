// Stand-in for the vendor framework Concevis (controls): DescriptionAttribute, declared from its callers in src/.
using System;

namespace Concevis.Windows.Controls
{
    [AttributeUsage(AttributeTargets.All)]
    public class DescriptionAttribute : Attribute
    {
        private readonly string m_sDescription;

        public DescriptionAttribute(string sDescription)
        {
            m_sDescription = sDescription;
        }
    }
}
