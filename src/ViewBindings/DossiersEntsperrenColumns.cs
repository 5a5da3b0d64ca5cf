/*
 * Defines the fixed column descriptors for a dossier grid that also shows who currently holds a
 * record lock. Each entry pairs a resource caption with a value type, alignment, two flags and the
 * SQL expression that supplies the column. The array is built once, when the class is first used,
 * and is handed out unchanged through the static property.
 */
using Concevis.Windows.Controls.Db;
using EVSARA.Properties;
using System;
using System.Windows.Forms;

namespace EVSARA.ViewBindings
{
    public class DossiersEntsperrenColumns
    {
        /// <summary>
        /// The first two entries both use the IDS_ID caption, have false as their fourth argument,
        /// and are the only entries whose last argument is true. They map the dossier id and its
        /// version, and sh_dossier.version appears again further down as an ordinary entry with the
        /// other flags. The final entry is an SQL function call rather than a plain column. Any
        /// query built from these descriptors must therefore expose the record_locking table under
        /// that name.
        /// </summary>
        protected static CColumnDescriptorEx[] s_DossiersEntsperrenColumnDescriptors =
        {
            new CColumnDescriptorEx(Resources.IDS_ID,                                       typeof(Int32),      HorizontalAlignment.Right,      false,  "sh_dossier.sh_dossier_id",                                                 true),
            new CColumnDescriptorEx(Resources.IDS_ID,                                       typeof(Int32),      HorizontalAlignment.Right,      false,  "sh_dossier.version",                                                      true),
            new CColumnDescriptorEx(Resources.IDS_DOSSIERNUMMER,                            typeof(Int32),      HorizontalAlignment.Right,      true,   "sh_dossier.dossiernummer",                                                 false),
            new CColumnDescriptorEx(Resources.IDS_VERSION,                                  typeof(Int32),      HorizontalAlignment.Right,      true,   "sh_dossier.version",                                                       false),
            new CColumnDescriptorEx(Resources.IDS_JAHR,                                     typeof(Int32),      HorizontalAlignment.Right,      true,   "sh_dossier.jahr",                                                          false),
            new CColumnDescriptorEx(Resources.IDS_NACHNAME,                                 typeof(String),     HorizontalAlignment.Left,       true,   "adresse.nachname",                                                         false),
            new CColumnDescriptorEx(Resources.IDS_VORNAME,                                  typeof(String),     HorizontalAlignment.Left,       true,   "adresse.vorname",                                                          false),
            new CColumnDescriptorEx(Resources.IDS_GEMEINDE,                                 typeof(String),     HorizontalAlignment.Left,       true,   "v_gemeinde.name",                                                          false),
            new CColumnDescriptorEx(Resources.IDS_DIENSTNUMMER,                             typeof(Int32),      HorizontalAlignment.Right,      true,   "sh_dossier.sozialleistungstraeger_id",                                     false),
            new CColumnDescriptorEx(Resources.IDS_LEISTUNGSART,                             typeof(String),     HorizontalAlignment.Left,       true,   "v_sh_leistungsart_bez.bezeichnung",                                        false),
            new CColumnDescriptorEx(Resources.IDS_NEUBEZUEGER,                              typeof(String),     HorizontalAlignment.Left,       true,   "v_neubezuegerrecord_bez.bezeichnung",                                      false),
            new CColumnDescriptorEx(Resources.IDS_SOZIALARBEITER,                           typeof(String),     HorizontalAlignment.Left,       true,   "benutzer.benutzer_bez",                                                    false),
            new CColumnDescriptorEx(Resources.IDS_IN_BEARBEITUNG_VON,                       typeof(String),     HorizontalAlignment.Left,       true,   "dbo.fc_get_locking_user(record_locking.username, record_locking.db_username)", false),
        };

        public static CColumnDescriptorEx[] ColumnDescriptor
        {
            // Returns the same static array instance on every call, so a caller that changes an
            // element changes it for every other user of this class.
            get { return s_DossiersEntsperrenColumnDescriptors; }
        }
    }
}
