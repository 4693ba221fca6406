using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace LorsaRix
{
    /// <summary>
    /// Database independent operations on one connection; a derived class makes the connection
    /// and the commands of its provider.
    /// </summary>
    public abstract class DbOperations
    {
        protected IDbConnection connection;
        protected string connectionString;

        public DbOperations(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbOperations(IDbConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Opens the connection.
        /// </summary>
        public abstract void Connect();

        /// <summary>
        /// Makes a command of the query on the connection, with its parameters.
        /// </summary>
        protected abstract IDbCommand CreateCommandSpecific(string query, Dictionary<string, object> parameters = null);

        /// <summary>
        /// Id of the last inserted row.
        /// </summary>
        protected abstract long? GetLastId();

        /// <summary>
        /// State of the connection (Closed when there is none).
        /// </summary>
        public ConnectionState ConnectionState => connection?.State ?? ConnectionState.Closed;

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Disconnect()
        {
            connection?.Close();
        }

        /// <summary>
        /// Runs a statement.
        /// </summary>
        /// <returns>Number of rows affected</returns>
        public int Execute(string query, Dictionary<string, object> parameters = null)
        {
            using (var cmd = CreateCommandSpecific(query, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// First column of the first row, converted to T; defaultValue when there is no row or it is NULL.
        /// </summary>
        public T GetElement<T>(string query, T defaultValue = default, Dictionary<string, object> parameters = null)
        {
            using (var cmd = CreateCommandSpecific(query, parameters))
            {
                return ConvertTo(cmd.ExecuteScalar(), defaultValue);
            }
        }

        /// <summary>
        /// First column of the first row as text; null when there is no row or it is NULL.
        /// </summary>
        public string GetElement(string query, Dictionary<string, object> parameters = null)
        {
            return GetElement<string>(query, null, parameters);
        }

        /// <summary>
        /// First row as column name - text; an empty dictionary when there is no row.
        /// </summary>
        public Dictionary<string, string> GetRow(string query, Dictionary<string, object> parameters = null)
        {
            return Query(query, parameters).Select(RowAsString).FirstOrDefault() ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// All rows, each as column name - text.
        /// </summary>
        public List<Dictionary<string, string>> GetMatrix(string query, Dictionary<string, object> parameters = null)
        {
            return QueryAsString(query, parameters);
        }

        /// <summary>
        /// All rows, each as column name - text (NULL as null).
        /// </summary>
        public List<Dictionary<string, string>> QueryAsString(string query, Dictionary<string, object> parameters = null)
        {
            return Query(query, parameters).Select(RowAsString).ToList();
        }

        /// <summary>
        /// First column of all rows as text.
        /// </summary>
        public List<string> GetColumn(string query, Dictionary<string, object> parameters = null)
        {
            return Query(query, parameters).Select(r => AsString(r.GetValue(0))).ToList();
        }

        /// <summary>
        /// First column (text) as key, second column converted to T as value (defaultValue for NULL).
        /// </summary>
        public Dictionary<string, T> GetKeyVal<T>(string query, T defaultValue = default, Dictionary<string, object> parameters = null)
        {
            return Query(query, parameters).ToDictionary(r => AsString(r.GetValue(0)), r => ConvertTo(r.GetValue(1), defaultValue));
        }

        /// <summary>
        /// One object per row, whose properties are filled from the columns of the same name.
        /// </summary>
        public List<T> BuildFromMatrix<T>(string query, Dictionary<string, object> parameters = null) where T : new()
        {
            var result = new List<T>();
            foreach (var record in Query(query, parameters))
            {
                var item = new T();
                for (int i = 0; i < record.FieldCount; ++i)
                {
                    var prop = typeof(T).GetProperty(record.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    var value = record.GetValue(i);
                    if (prop != null && prop.CanWrite && !(value is DBNull))
                    {
                        prop.SetValue(item, ChangeType(value, prop.PropertyType));
                    }
                }
                result.Add(item);
            }
            return result;
        }

        private IEnumerable<IDataRecord> Query(string query, Dictionary<string, object> parameters)
        {
            using (var cmd = CreateCommandSpecific(query, parameters))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    yield return reader;
                }
            }
        }

        private static Dictionary<string, string> RowAsString(IDataRecord record)
        {
            var row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < record.FieldCount; ++i)
            {
                row[record.GetName(i)] = AsString(record.GetValue(i));
            }
            return row;
        }

        private static string AsString(object value)
        {
            return value is DBNull ? null : Convert.ToString(value);
        }

        private static T ConvertTo<T>(object value, T defaultValue)
        {
            return value == null || value is DBNull ? defaultValue : (T)ChangeType(value, typeof(T));
        }

        /// <summary>
        /// Converts a value as SQLite gives it (long for integers, text for dates) to the wanted type.
        /// </summary>
        private static object ChangeType(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
