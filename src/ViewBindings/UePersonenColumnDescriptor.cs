/*
 * Defines the columns for a list of persons attached to a dossier, read from ue_person with gender
 * and relationship descriptions from two views. The static array is built once, and the property
 * returns that same instance.
 */
using Concevis.Windows.Controls.Db;
using EVSARA.Properties;
using System;
using System.Windows.Forms;

namespace EVSARA.ViewBindings
{
    public class UePersonenColumnDescriptor
    {
        /// <summary>
        /// Three entries have true as their last argument: the person id, the dossier id and the
        /// version. The person id and version use their literal column names as captions instead of
        /// resource strings. The IDS_MITGLIED and IDS_NACHNAME entries both read
        /// ue_person.nachname, so the surname fills two columns.
        /// </summary>
        protected static CColumnDescriptorEx[] s_MitgliederUeColumnDescriptors =
        {
            new CColumnDescriptorEx("ue_person_id",                               typeof(String),     HorizontalAlignment.Left,       true,   @"ue_person.ue_person_id",                                  true),
            new CColumnDescriptorEx(Resources.IDS_ID,                             typeof(Int32),      HorizontalAlignment.Right,      false,  @"ue_person.sh_dossier_id",                                true),
            new CColumnDescriptorEx("version",                                    typeof(String),     HorizontalAlignment.Left,       true,   @"ue_person.version",                                      true),
            new CColumnDescriptorEx(Resources.IDS_MITGLIED,                       typeof(String),     HorizontalAlignment.Left,       true,   @"ue_person.nachname",                                     false),
            new CColumnDescriptorEx(Resources.IDS_NACHNAME,                       typeof(String),     HorizontalAlignment.Left,       true,   @"ue_person.nachname",                                     false),
            new CColumnDescriptorEx(Resources.IDS_VORNAME,                        typeof(String),     HorizontalAlignment.Left,       true,   @"ue_person.vorname",                                      false),
            new CColumnDescriptorEx(Resources.IDS_GESCHLECHT,                     typeof(String),     HorizontalAlignment.Left,       true,   @"v_geschlecht_bez.bezeichnung",                           false),
            new CColumnDescriptorEx(Resources.IDS_BEZIEHUNGSTYP,                  typeof(String),     HorizontalAlignment.Left,       true,   @"v_verwandtschaftsgrad_bez.bezeichnung",                  false),
        };

        public static CColumnDescriptorEx[] ColumnDescriptor
        {
            // Returns the shared array itself, so edits to its elements affect every user.
            get { return s_MitgliederUeColumnDescriptors; }
        }
    }
}
