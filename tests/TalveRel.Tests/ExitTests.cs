using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TalveRel.Tests
{
    /// <summary>
    /// Exit: Data > Exit, the tray Exit and Application.Restart raise FormClosing, whose ExitAction
    /// disconnects, while Mono's Application.Exit holds the open-form list.
    /// </summary>
    [Collection("TalveRel program")]
    public sealed class ExitTests : IDisposable
    {
        private readonly ProgramFolder folder = new ProgramFolder();

        public void Dispose() => folder.Dispose();

        /// <summary>
        /// Dialogs shown with ShowDialog and message boxes are left undisposed; their finalizers
        /// take the open-form list, so Disconnect must not wait for them there.
        /// </summary>
        [Fact]
        public void DisconnectEndsWhileApplicationExitHoldsTheFormList()
        {
            LeaveUndisposedForms();
            var closing = new Thread(() =>
            {
                lock (Application.OpenForms)
                {
                    Program.TrEnt.Disconnect();
                }
            }) { IsBackground = true };
            closing.Start();
            Assert.True(closing.Join(TimeSpan.FromSeconds(10)), "Disconnect waits for a form finalizer that waits for Application.OpenForms");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LeaveUndisposedForms()
        {
            for (int i = 0; i < 3; i++)
            {
                new Form();
            }
        }
    }
}
