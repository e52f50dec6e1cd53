// Stand-in for the native instrument library (dna2Instrument): the instrument that
// InstrumentFactory.GetInstrument creates. There is no instrument here and no link to one, so it
// connects to nothing: every Connect fails, reports NotConnected and says so in the instrument log
// (the LogCallback, and a log file when a logs folder was given). Other commands are logged as
// refused because the instrument is not connected.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Dna2InstrumentNative
{
    public sealed class InstrumentDevice
    {
        // Numbers of the native enums and callback methods this class uses.
        private const int LogInfo = 2, LogWarn = 3, LogError = 4;
        private const int InstrumentStatusUpdateMethod = 1, InstrumentStatusNotConnected = 0;
        private const int OnMessageMethod = 0;
        private static readonly string[] s_LevelNames = { "Trace", "Debug", "Info", "Warn", "Error", "Fatal", "Off" };

        private readonly string m_LogFile;
        private IntPtr m_StatusCallback;
        private IntPtr m_LogCallback;

        private InstrumentDevice(IntPtr statusCallback, string logsDirectory)
        {
            m_StatusCallback = statusCallback;
            if (!string.IsNullOrEmpty(logsDirectory))
                m_LogFile = Path.Combine(logsDirectory, "dna2Instrument.log");
        }

        public static IntPtr Create(HandleRef statusCallback)
        {
            return NativeHeap.AddressOf(new InstrumentDevice(statusCallback.Handle, null));
        }

        public static IntPtr Create(HandleRef statusCallback, string logsDirectory)
        {
            if (logsDirectory == null)
            {
                Pending.Set(new ArgumentNullException("null string"));
                return IntPtr.Zero;
            }
            return NativeHeap.AddressOf(new InstrumentDevice(statusCallback.Handle, logsDirectory));
        }

        public static InstrumentDevice Of(HandleRef self)
        {
            return NativeHeap.Get<InstrumentDevice>(self);
        }

        public bool Connect()
        {
            return Connect("the default port", 0, true);
        }

        public bool Connect(string comport)
        {
            return Connect(comport, 0, true);
        }

        public bool Connect(string comport, ushort portnum)
        {
            return Connect(comport, portnum, true);
        }

        public bool Connect(string comport, ushort portnum, bool checkdataConnection)
        {
            Log(LogError, string.Format("Connect to {0} (port {1}) failed: no instrument is attached to this library stand-in, nothing was opened.", comport, portnum));
            if (m_StatusCallback != IntPtr.Zero)
                Directors.Call(m_StatusCallback, InstrumentStatusUpdateMethod, InstrumentStatusNotConnected);
            return false;
        }

        public bool ConnectDefault()
        {
            return Connect();
        }

        public void SetCallbackLog(HandleRef cb)
        {
            m_LogCallback = cb.Handle;
        }

        public void SetCallBackStatus(HandleRef cb)
        {
            m_StatusCallback = cb.Handle;
        }

        public string GetInstrumentVersion()
        {
            NotConnected("GetInstrumentVersion");
            return string.Empty;
        }

        public void GetInstrumentInfo(HandleRef info) { NotConnected("GetInstrumentInfo"); }
        public void SetCalInfo(HandleRef calinfo) { NotConnected("SetCalInfo"); }
        public void GetCalInfo() { NotConnected("GetCalInfo"); }
        public void AddPlate(HandleRef plate) { NotConnected("AddPlate"); }
        public void AbortPlate(int slot) { NotConnected("AbortPlate"); }
        public void NewPlate() { NotConnected("NewPlate"); }
        public void CancelNewPlate(int slot) { NotConnected("CancelNewPlate"); }
        public void ReserveVolumes(int egChips, int probeChips, int egWells, int probeWells, int slot) { NotConnected("ReserveVolumes"); }
        public void UnreserveVolumes() { NotConnected("UnreserveVolumes"); }
        public void EntryDoorControl(int state) { NotConnected("EntryDoorControl"); }
        public void ExitDoorControl(int state) { NotConnected("ExitDoorControl"); }
        public void SetPriority(HandleRef priorityList) { NotConnected("SetPriority"); }
        public void GetSlotStatus() { NotConnected("GetSlotStatus"); }
        public void GoToStandby() { NotConnected("GoToStandby"); }

        public void DisposeInstrument()
        {
            Log(LogInfo, "DisposeInstrument: no instrument connection to close.");
        }

        private void NotConnected(string command)
        {
            Log(LogWarn, command + ": the instrument is not connected.");
        }

        private void Log(int level, string message, [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            string fileName = Path.GetFileName(file);
            if (m_LogFile != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(m_LogFile));
                File.AppendAllText(m_LogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}({3}): {4}{5}", DateTime.Now, s_LevelNames[level], fileName, line, message, Environment.NewLine));
            }
            if (m_LogCallback != IntPtr.Zero)
                Directors.Call(m_LogCallback, OnMessageMethod, level, fileName, line, message);
        }
    }
}
