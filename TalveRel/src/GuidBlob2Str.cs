using System;
using System.Data.SQLite;
using System.Data.SqlClient;

namespace TalveRel
{
/// <summary>
/// This class maps a SQL GuidBlob (16 bytes) to a string with the uuid value (36 characters)
/// </summary>
 [SQLiteFunction(Name = "GuidBlob2Str", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class GuidBlob2Str : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            byte[] b = null;
            if (args != null && args.Length > 0) b = args[0] as byte[];
            if (b != null)
            {
                try
                {
                    return new Guid(b).ToString();
                }
                catch
                {
                    return "";
                }
            }
            return "";
        }
    }
}
