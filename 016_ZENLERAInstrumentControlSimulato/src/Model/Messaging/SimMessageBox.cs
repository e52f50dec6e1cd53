using System;
using System.Runtime.InteropServices;

namespace ZENLERA.InstrumentControl.Simulator.Model.Messaging
{
    /// <summary>
    /// Simple library to create Windows MessageBox Dialogs
    /// </summary>
   
    public static class SimMessageBox
    {
        /// <summary>
        /// Calls the Win32 MessageBox with no owner window. It blocks until closed and returns the
        /// button id.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        public static extern int MessageBox(IntPtr h, string message, string caption, int type);

        public static int Display(string output)
        {
            // Type 0 gives a plain OK box with an empty caption.
            return MessageBox((IntPtr)0, output, String.Empty, 0);
        }

        public static int Display(string output, string caption)
        {
            return MessageBox((IntPtr)0, output, caption, 0);
        }

        public static int Display(string output, int type)
        {
            return MessageBox((IntPtr) 0, output, String.Empty, type);
        }

        public static int Display(string output, string caption, int type)
        {
            return MessageBox((IntPtr) 0, output, caption, type);
        }

    }
}
