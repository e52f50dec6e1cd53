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
        /// Shows a message box with no owner window, as Win32's MessageBox does (Windows Forms,
        /// so it also shows where user32 is absent). It blocks until closed and returns the
        /// button id; type holds the Win32 button and icon flags, which Windows Forms numbers alike.
        /// </summary>
        public static int MessageBox(IntPtr h, string message, string caption, int type)
        {
            return (int)System.Windows.Forms.MessageBox.Show(message, caption,
                (System.Windows.Forms.MessageBoxButtons)(type & 0xF), (System.Windows.Forms.MessageBoxIcon)(type & 0xF0));
        }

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
