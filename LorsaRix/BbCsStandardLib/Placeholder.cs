namespace LorsaRix { public abstract class DbOperations { protected System.Data.IDbConnection connection; protected string connectionString;
public DbOperations(string c){connectionString=c;} public DbOperations(System.Data.IDbConnection c){connection=c;}
public abstract void Connect(); protected abstract System.Data.IDbCommand CreateCommandSpecific(string q, System.Collections.Generic.Dictionary<string,object> p=null); protected abstract long? GetLastId();
public T GetElement<T>(string q, T d=default, System.Collections.Generic.Dictionary<string,object> p=null){ var c=CreateCommandSpecific(q,p); var r=c.ExecuteScalar(); return r==null||r is System.DBNull? d : (T)System.Convert.ChangeType(r,typeof(T)); } } }
namespace LorsaRix.BbCsStandardLib { static class Dummy {} }
