using System.Threading;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    /// <summary>The C# 9 module-initializer marker, which net48 does not define (the compiler needs only the name).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Tests
{
    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext posts every continuation to one control, made on the
    /// thread that first uses the class. When that is a step's thread that showed a dialog and ended,
    /// later "await" continuations in dialogs of other threads never run. Before any test, this thread
    /// makes that control and keeps a message loop for it, as an application's UI thread would.
    /// Mono's X input method is turned off first: a dialog that takes the focus on a step's thread moves
    /// the input-method focus without the X lock and frees an event filter that this loop may be reading.
    /// </summary>
    internal static class WinFormsContextThread
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            System.Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                System.GC.KeepAlive(new WindowsFormsSynchronizationContext());
                ready.Set();
                Application.Run();
            }) { IsBackground = true, Name = "WinForms context" };
            thread.Start();
            ready.Wait();
        }
    }
}
