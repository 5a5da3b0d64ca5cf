/*
 * A plain record of one change to a section of a dossier version: the dossier, the institution,
 * the user and the section, with an optional change time.
 */
using System;

namespace EVSARA.Entities.SektionMutation
{
    public class SektionMutation
    {
        public int ShDossierId { get; set; }
        public int Version { get; set; }
        public int Dossiernummer { get; set; }
        public int? SozialleistungstraegerId { get; set; }
        public int UserId { get; set; }
        public string Username { get; set; }
        public string Sektion { get; set; }
        public DateTime? MutDat { get; set; }
    }
}
