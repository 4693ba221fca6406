// TEMPORARY: minimal signatures of lib2's LorsaRix.BbCsStandardLib members used here; removed before the merge.
namespace LorsaRix.BbCsStandardLib
{
    public static class Alerts
    {
        public static void Log(System.Exception exc) { }
    }
}
