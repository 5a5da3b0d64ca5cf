/*
 * Holds CDbRow rows by integer key; the dictionary is null until set.
 */
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    public class AntragstellerBedarfList
    {
        public Dictionary<int, CDbRow> DbRow { get; set; }
    }
}
