/*
 * Extends CDbDateControlValueString with separate Day, Month and Year integers, each 0 until set.
 */
namespace EVSARA.DbControls
{
    public class CDbFormattedDateControlValueString : CDbDateControlValueString
    {
        public CDbFormattedDateControlValueString()
        {
        }

        public int Day { get; set; }

        public int Month { get; set; }

        public int Year { get; set; }
    }
}
