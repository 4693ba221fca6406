using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TalveRel.Tests
{
    /// <summary>
    /// The private fields and handlers of the program's forms, through which the tests drive the
    /// first-commit code (<c>using static TalveRel.Tests.Private;</c>).
    /// </summary>
    internal static class Private
    {
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The value of a private field of the object's type (static ones too).</summary>
        public static T Get<T>(object o, string field) =>
            (T)o.GetType().GetField(field, Flags | BindingFlags.Static).GetValue(o);

        public static void Set(object o, string field, object value) =>
            o.GetType().GetField(field, Flags).SetValue(o, value);

        /// <summary>Calls a private method of the object's type and returns what it returns.</summary>
        public static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, Flags).Invoke(o, args);

        /// <summary>Runs an event handler of the object with the object as sender.</summary>
        public static void Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);

        /// <summary>Answers the next dialog of type T that a handler shows modally, once its loop is idle.</summary>
        public static void OnDialog<T>(Action<T> answer) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dlg != null)
                {
                    Application.Idle -= idle;
                    answer(dlg);
                }
            };
            Application.Idle += idle;
        }
    }
}
