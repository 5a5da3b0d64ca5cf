/*
 * A list of the members, with a flag for further incomes of the unit and methods that empty one
 * column of every member.
 */
using System.Collections.Generic;
using Concevis.Data.Common;
using EVSARA.Services;

namespace EVSARA.Entities.Model
{
    public class UePersonList : List<UePersonEx>
    {
        public bool WeitereUEEinkommen { get; set; }

        // the members' residence status, year in Switzerland, education, work situations, employment grade: empty
        public void ResetAufenthaltstatus()
        {
            Reset("aufenthaltsstatus_id");
        }

        public void ResetInChSeitJahr()
        {
            Reset("in_ch_seit_jahr");
        }

        public void ResetAusbildung()
        {
            Reset("ausbildung_id");
        }

        /// <summary>
        /// Work situations live in each member's separate UePersonErwerbsiteDbRow rows, not in the
        /// member row, so every one of those rows is cleared.
        /// </summary>
        public void ResetErwerbsituation()
        {
            foreach (UePersonEx uePerson in this)
            {
                foreach (CDbRow dbRow in uePerson.UePersonErwerbsiteDbRow.Values)
                {
                    dbRow.GetDbValue("erwerbsituation_id").Value = null;
                }
            }
        }

        public void ResetBeschaeftigungsgrad()
        {
            Reset("beschaeftigungsgrad_id");
        }

        /// <summary>
        /// Sets the column to null in each member's own DbRow; on an empty list nothing happens.
        /// </summary>
        private void Reset(string sColumn)
        {
            foreach (UePersonEx uePerson in this)
            {
                uePerson.DbRow.GetDbValue(sColumn).Value = null;
            }
        }
    }
}
