using System.Data.SQLite;

namespace TalveRel
{
    /// <summary>
    /// Replaces SQLite's NOCASE collation, which folds only ASCII letters, with one that folds the
    /// case of every letter; the tables of CreateDB use NOCASE for names. Lower-casing then
    /// comparing ordinally keeps ASCII text in the order the built-in NOCASE gives it.
    /// </summary>
    [SQLiteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
    public class SQLiteCaseInsensitiveCollation : SQLiteFunction
    {
        public override int Compare(string param1, string param2)
        {
            return string.CompareOrdinal(param1.ToLowerInvariant(), param2.ToLowerInvariant());
        }
    }
}
