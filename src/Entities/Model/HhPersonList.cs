/*
 * Holds household members as a list and can set AhvNr8 and AhvNr3 of each member to null in one
 * call.
 */
using System.Collections.Generic;

namespace EVSARA.Entities.Model
{
    public class HhPersonList : List<HhPerson>
    {
        // the household members' old AHV numbers: empty
        public void ResetAhvNr()
        {
            foreach (HhPerson hhPerson in this)
            {
                // Both fields are cleared together, so no member is left with only one of the two.
                hhPerson.AhvNr8 = null;
                hhPerson.AhvNr3 = null;
            }
        }
    }
}
