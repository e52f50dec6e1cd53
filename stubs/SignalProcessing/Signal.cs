// Stand-in for the maker's signal-processing library PriviNor.ddPCR.ZENLERA.SignalProcessing
// (not available): callback registration, configuration and the raw-data listener.
using System;
using System.IO;
using Newtonsoft.Json;

namespace PriviNor.ddPCR.ZENLERA.SignalProcessing
{
    public static class Signal
    {
        private static CallbackLog s_AcquisitionLog;
        private static CallbackDataReceived s_DataReceived;
        private static CallbackPlateDone s_PlateDone;
        private static RawDataListener s_Listener;

        public static SignalConfig Config { get; private set; } = new SignalConfig();

        public static void CallbackAcquisitionLog(CallbackLog callback) { s_AcquisitionLog = callback; }
        public static void CallbackAcquisitionLogDelete() { s_AcquisitionLog = null; }
        public static void CallbackDataReceivedSet(CallbackDataReceived callback) { s_DataReceived = callback; }
        public static void CallbackDataReceivedDelete() { s_DataReceived = null; }
        public static void CallbackPlateDoneSet(CallbackPlateDone callback) { s_PlateDone = callback; }
        public static void CallbackPlateDoneDelete() { s_PlateDone = null; }

        // This stand-in does no droplet analysis, so it has no signal-processing log or
        // processing-done callback to hold: there is nothing to delete.
        public static void CallbackSignalProcessingLogDelete() { }
        public static void CallbackProcessingDoneDelete() { }

        /// <summary>
        /// Reads the configuration file; a missing or unreadable file is logged and leaves an
        /// empty configuration.
        /// </summary>
        public static void LoadConfig(string configFilePath)
        {
            try
            {
                Config = JsonConvert.DeserializeObject<SignalConfig>(File.ReadAllText(configFilePath)) ?? new SignalConfig();
                Log(string.Format("Loaded {0}: ZynqPort {1}, EdgeTime {2} ms", configFilePath, Config.ZynqPort, Config.EdgeTime), null, null);
            }
            catch (Exception ex)
            {
                Config = new SignalConfig();
                Log(string.Format("Cannot load {0}: {1}", configFilePath, ex.Message), null, null);
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1:port for the instrument's raw data, replacing any earlier listener.
        /// </summary>
        public static void ListenForRawData(int port, double edgeTimeMs)
        {
            s_Listener?.Stop();
            s_Listener = new RawDataListener(port, edgeTimeMs);
            s_Listener.Start();
        }

        internal static void Log(string message, string wellName, string ripFolder)
        {
            s_AcquisitionLog?.Invoke(message, wellName, ripFolder);
        }

        internal static void DataReceived(string qlbFileFullPath)
        {
            s_DataReceived?.Invoke(qlbFileFullPath);
        }

        internal static void PlateDone(string ripFolderPath)
        {
            s_PlateDone?.Invoke(ripFolderPath);
        }
    }
}
