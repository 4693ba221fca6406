using Xunit;
using LorsaRix;
public class SmokeTests { [Fact] public void Sqlite() { var d=new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString("")); d.Connect(); Assert.Equal(3L, d.GetElement<long>("select 1+2")); } }
