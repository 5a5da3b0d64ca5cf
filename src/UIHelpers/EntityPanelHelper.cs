/*
 * Rewrites the middle part of a three-part dotted tag to a person index. It either returns the new
 * string or stores it back into a control's Tag.
 */
using System;
using System.Windows.Forms;

namespace EVSARA.UIHelpers
{
    public static class EntityPanelHelper
    {
        /// <summary>
        /// Example: tag "a.0.b" with index 2 gives "a.2.b". Tags with any other number of parts
        /// come back unchanged, and a tag that is not a string throws InvalidCastException.
        /// </summary>
        public static string GetEntityTag(object tag, int nPersonenIndex)
        {
            string s = (string)tag;
            String[] sa = s.Split('.');
            if (sa.Length == 3)
            {
                s = String.Format("{0}.{1}.{2}", sa[0], nPersonenIndex, sa[2]);
            }
            return s;
        }

        internal static void ChangeControlTag(this Control control, int nPersonenIndex)
        {
            // A Tag that is null or not a string makes the as cast yield null, so Split throws
            // NullReferenceException.
            String[] sa = (control.Tag as String).Split('.');
            if (sa.Length == 3)
            {
                control.Tag = String.Format("{0}.{1}.{2}", sa[0], nPersonenIndex, sa[2]);
            }
        }
    }
}
