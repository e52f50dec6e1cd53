/*
 * Gathers the string keys used to look up simulator settings: instrument identity and module
 * presence, plate scan and load waits, per-module processing times and chunking, inbox and outbox
 * door timings, and the PlateInfos, BottleGroup and Nodes entries. Each constant's value, not its
 * C# name, is the text that is matched. Keys collects every constant so callers can iterate over
 * the whole set.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data
{
    public static class InstrumentControlConfigKeys
    {
        /// <summary>
        /// The value can differ from the name: FirmwareVersion maps to "InstrumentFWVersion" and
        /// DgProcessingTime to "DGProcessingTime", so search by value when tracing a setting.
        /// </summary>
        public const string FirmwareVersion = "InstrumentFWVersion";
        public const string DataFilesLocation = "DataFilesLocation";
        public const string InstrumentSerialNumber = "InstrumentSerialNumber";
        public const string DgModuleSerialNumber = "DgModuleSerialNumber";
        public const string TcModuleSerialNumber = "TcModuleSerialNumber";
        public const string DrModuleSerialNumber = "DrModuleSerialNumber";
        public const string IsDrPresent = "IsDrPresent";
        public const string IsDgPresent = "IsDgPresent";
        public const string IsTcPresent = "IsTcPresent";
        public const string IsPhPresent = "IsPhPresent";

        /// <summary>
        /// Plate scan and load wait times, kept apart from the per-step times below.
        /// </summary>
        public const string PlateScanWaitTime = "PlateScanWaitTime";
        public const string PlateLoadWaitTime = "PlateLoadWaitTime";

        public const string DgProcessingTime = "DGProcessingTime";
        public const string TcProcessingTime = "TCProcessingTime";
        public const string TcRealProcessing = "TcRealProcessing";
        public const string TcMaxRealProcessingTime = "TcMaxRealProcessingTime";
        public const string PerChunkWaitTime = "PerChunkWaitTime";
        public const string NumberOfChunksBeforeWait = "NumberOfChunksBeforeWait";
        public const string ChunkSize = "ChunkSize";
        public const string WaitTimePerWell = "WaitTimePerWell";
        public const string RFIDProcessingTime = "RFIDProcessingTime";
        public const string PlateUnloadingTime = "PlateUnloadingTime";
        public const string PlateLoadingTime = "PlateLoadingTime";
        public const string PlateOutboxTime = "PlateOutboxTime";

        /// <summary>
        /// Door counts and opening, waiting and closing times, kept as separate inbox and outbox
        /// sets of four.
        /// </summary>
        public const string InboxDoorsAvailable = "InboxDoorsAvailble";
        public const string InboxDoorWaitTime = "InboxDoorWaitTime";
        public const string InboxDoorOpeningTime = "InboxDoorOpeningTime";
        public const string InboxDoorClosingTime = "InboxDoorClosingTime";      
        public const string OutboxDoorsAvailable = "OutboxDoorsAvailable";
        public const string OutboxDoorWaitTime = "OutboxDoorWaitTime";
        public const string OutboxDoorOpeningTime = "OutboxDoorOpeningTime";
        public const string OutboxDoorClosingTime = "OutboxDoorClosingTime";

        public const string ErrorSimulation = "ErrorSimulation";
        public const string PlateInfos = "PlateInfos";
        public const string BottleGroup = "BottleGroup";
        public const string Nodes = "Nodes";

        /// <summary>
        /// Holds all 36 constants once each, grouped but not in declaration order; a new key must
        /// be added here as well, or code walking Keys will not see it.
        /// </summary>
        public static readonly string[] Keys = 
        {
            FirmwareVersion, DataFilesLocation, InstrumentSerialNumber, 
            DgModuleSerialNumber, TcModuleSerialNumber, DrModuleSerialNumber,
            IsDrPresent, IsDgPresent, IsTcPresent, IsPhPresent  ,
            PlateScanWaitTime, PlateLoadWaitTime,

            DgProcessingTime, TcProcessingTime, TcRealProcessing, TcMaxRealProcessingTime, RFIDProcessingTime, PerChunkWaitTime,
            NumberOfChunksBeforeWait, ChunkSize, WaitTimePerWell, PlateUnloadingTime, PlateLoadingTime, PlateOutboxTime,

            InboxDoorsAvailable, InboxDoorOpeningTime, InboxDoorWaitTime, InboxDoorClosingTime,
            OutboxDoorsAvailable, OutboxDoorOpeningTime, OutboxDoorWaitTime, OutboxDoorClosingTime,
            ErrorSimulation, PlateInfos, BottleGroup, Nodes
        };
    }
}
