/*
 * Wraps a column name, fixed at construction, in a read-only property.
 */
namespace EVSARA.Entities.Model
{
    public class DbTableField
    {
        public DbTableField(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
