using Instrument;
using System.Collections.Generic;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Data
{
    /// <summary>
    /// Data structure for the global configuration for QXInstrument Simulator
    /// </summary>
    public class InstrumentControlConfig
    {
        /// <summary>
        /// Gets the serial number of the instrument.
        /// </summary>
        ///
        /// <value>
        /// The instrument serial number.
        /// </value>
        public string InstrumentSerialNumber { get; }

        /// <summary>
        /// Gets the serial number of the Digital Gauntlet module.
        /// </summary>
        ///
        /// <value>
        /// The dg module serial number.
        /// </value>
        public string DgModuleSerialNumber { get; }

        /// <summary>
        /// Gets the serial number of the thermocycler module.
        /// </summary>
        ///
        /// <value>
        /// The tc module serial number.
        /// </value>
        public string TcModuleSerialNumber { get; }

        /// <summary>
        /// Gets the serial number of the Droplet Reader module.
        /// </summary>
        ///
        /// <value>
        /// The dr module serial number.
        /// </value>
        public string DrModuleSerialNumber { get; }

        /// <summary>
        /// Gets the current firmware version of the instrument.
        /// </summary>
        ///
        /// <value>
        /// The firmware version.
        /// </value>
        public string FirmwareVersion { get; }

        /// <summary>
        /// Gets the files folder location.
        /// </summary>
        ///
        /// <value>
        /// The data files location.
        /// </value>
        public string DataFilesLocation { get; }

        /// <summary>
        /// Gets the value for if Droplet Reader is present.
        /// </summary>
        ///
        /// <value>
        /// The isdrpresent.
        /// </value>
        public byte DRPresent { get; }

        /// <summary>
        /// Gets the value for if Gauntlet is present.
        /// </summary>
        ///
        /// <value>
        /// The isdgpresent.
        /// </value>
        public byte DGPresent { get; }

        /// <summary>
        /// Gets the value for if Thermocyler is present.
        /// </summary>
        ///
        /// <value>
        /// The istcpresent.
        /// </value>
        public byte TCPresent { get; }

        /// <summary>
        /// Gets the value for if Pump Head is present.
        /// </summary>
        ///
        /// <value>
        /// The isphpresent.
        /// </value>
        public byte PHPresent { get; }

        /// <summary>
        /// Gets time to wait when plate scanning.
        /// </summary>
        ///
        /// <value>
        /// The time to wait when plate scanning
        /// </value>
        public int PlateScanWaitTime { get; }

        /// <summary>
        /// Gets time to wait when plate load.
        /// </summary>
        ///
        /// <value>
        /// The time to wait when plate load.
        /// </value>
        public int PlateLoadWaitTime { get; }

        /// <summary>
        /// Gets time to wait when Gauntlet is processing.
        /// </summary>
        ///
        /// <value>
        /// The time to wait when Gauntlet is processing.
        /// </value>
        public int DGProcessingTime { get; }

        /// <summary>
        /// Gets time to wait when thermocycler is processing.
        /// </summary>
        ///
        /// <value>
        /// The time to wait when thermocycler is processing.
        /// </value>
        public int TCProcessingTime { get; }

        /// <summary>
        /// Gets value indicating whether the tc real processing should be done.
        /// </summary>
        ///
        /// <value>
        /// True if tc real processing, false if not.
        /// </value>
        public bool TcRealProcessing { get; }

        /// <summary>
        /// Gets the maximum time to wait when TC real processing.
        /// </summary>
        ///
        /// <value>
        ///     The maximum time when TC real processing.
        /// </value>
        public int TcMaxRealProcessingTime { get; }

        /// <summary>
        /// Gets time to wait when RFID is processing.
        /// </summary>
        ///
        /// <value>
        /// The time to wait when RFID is processing.
        /// </value>
        public int RFIDProcessingTime { get; }

        /// <summary>
        /// Gets time to wait after each chunk sent to RedBox.
        /// </summary>
        ///
        /// <value>
        /// The time to wait after each chunk sent to RedBox.
        /// </value>
        public int PerChunkWaitTime { get; }

        /// <summary>
        /// Gets chunks to send before waiting.
        /// <p>
        /// Chunk is a group of bytes.
        /// </p>
        /// </summary>
        ///
        /// <value>
        /// The chunks to send before waiting.
        /// </value>
        public int NumberOfChunksBeforeWait { get; }

        /// <summary>
        /// Gets the size of the chunk that simulator will send to redbox.
        /// <p>
        /// Chunk is a group of bytes.
        /// </p>
        /// </summary>
        ///
        /// <value>
        /// The size of the chunk.
        /// </value>
        public int ChunkSize { get; }

        /// <summary>
        /// Gets time to wait before next well read.
        /// </summary>
        ///
        /// <value>
        /// The time to wait per well.
        /// </value>
        public int WaitTimePerWell { get; }

        /// <summary>
        /// Gets the time it takes for a plate to load.
        /// </summary>
        ///
        /// <value>
        /// The time to wait for the plate to load.
        /// </value>
        public int PlateLoadingTime { get; }
        
        /// <summary>
        /// Gets the time it takes for the drawer to open and allow the plate to be taken.
        /// </summary>
        /// 
        /// <value>
        /// The time it waits to unload the plate
        /// </value>
        public int InboxDoorOpenTime { get; }

        /// <summary>
        /// Gets the time it takes for the drawer to move away and allow the plate to be taken.
        /// </summary>
        ///
        /// <value>
        /// The time it waits to unload the plate
        /// </value>
        public int PlateUnloadingTime { get; }

        /// <summary>
        /// Gets the time to wait while plate is outside.
        /// </summary>
        /// <value>
        /// The time the plate is outside.
        /// </value>
        public int PlateOutboxTime { get; }

        /// <summary>
        /// Set from inboxDoorsAvailable; unlike the outbox flag, this carries no summary.
        /// </summary>
        public bool InboxDoorsAvailable { get; }

        /// <summary>
        /// Gets the time to wait after reseting the drawers (allow any unplanned delay for the tests).
        /// </summary>
        /// <value>
        /// The time the wait for the inbox of a plate.
        /// </value>
        public int InboxDoorWaitTime { get; }

        /// <summary>
        /// Gets the time to wait for the inbox door opening.
        /// </summary>
        /// <value>
        /// The time the wait for the opening of a inbox door.
        /// </value>
        public int InboxDoorOpeningTime { get; }

        /// <summary>
        /// Gets the time to wait for the inbox door closing.
        /// </summary>
        /// <value>
        /// The time the wait for the closing of a inbox door.
        /// </value>
        public int InboxDoorClosingTime { get; }

        /// <summary>
        /// Gets a value indicating whether the open/close of the outbox door are sent.
        /// </summary>
        /// <value>
        /// True if the outbox door events are sent.
        /// </value>
        public bool OutboxDoorsAvailable { get; }

        /// <summary>
        /// Gets the time to wait after reseting the outbox drawers (allow any unplanned delay for the tests).
        /// </summary>
        /// <value>
        /// The time the wait for the outbox door.
        /// </value>
        public int OutboxDoorWaitTime { get; }

        /// <summary>
        /// Gets the time to wait for the outbox door opening.
        /// </summary>
        /// <value>
        /// The time the wait for the opening of a outbox door.
        /// </value>
        public int OutboxDoorOpeningTime { get; }

        /// <summary>
        /// Gets the time to wait for the outbox door closing.
        /// </summary>
        /// <value>
        /// The time the wait for the closing of a outbox door.
        /// </value>
        public int OutboxDoorClosingTime { get; }

        /// <summary>
        /// Gets the error simulation.
        /// </summary>
        ///
        /// <value>
        /// The error simulation.
        /// </value>
        public ErrorSimulation ErrorSimulation { get; }

        /// <summary>
        /// Gets information describing the plate.
        /// </summary>
        ///
        /// <value>
        /// Information describing the plate.
        /// </value>
        public IDictionary<Slots, PlateInfo> PlateInfos { get; }
        
        /// <summary>
        /// Gets an information class containing the microfluidic cartridge and its bottles.
        /// </summary>
        /// <value>
        /// The Bottle Group info
        /// </value>
        public BottleGroupInfo Bottles { get; }
        
        /// <summary>
        /// Gets a collection describing the instrument nodes.
        /// </summary>
        ///
        /// <value>
        ///     A list of node infos.
        /// </value>
        public List<NodeInfo> Nodes { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentControlConfig"/> class.
        /// </summary>
        ///
        /// <param name="instrumentSerialNumber">           The instrument serial number.</param>
        /// <param name="dgModuleSerialNumber">             The dg module serial number.</param>
        /// <param name="tcModuleSerialNumber">             The tc module serial number.</param>
        /// <param name="drModuleSerialNumber">             The dr module serial number.</param>
        /// <param name="firmwareVersion">                  The firmware version.</param>
        /// <param name="dataFilesLocation">                The data files location.</param>
        /// <param name="isDRPresent">                      Indicates if Droplet Reader is present.</param>
        /// <param name="isDGPresent">                      Indicates if Gauntlet is present.</param>
        /// <param name="isTCPresent">                      Indicates if Thermocyler is present.</param>
        /// <param name="isPHPresent">                      Indicates if Pump Head is present.</param>
        /// <param name="plateScanWaitTime">                Time to wait during plate scan.</param>
        /// <param name="plateLoadWaitTime">                Time to wait during plate loading.</param>
        /// <param name="dgProcessingTime">                 Time to wait when Gauntlet is processing.</param>
        /// <param name="tcProcessingTime">                 Time to wait when thermocycler is processing.</param>
        /// <param name="tcRealProcessing">                 Indicates if the actual TC protocol should be run.</param>
        /// <param name="tcMaxRealProcessingTime"></param>
        /// <param name="rfidProcessingTime">               Time to wait when rfid is processing.</param>
        /// <param name="perChunkWaitTime">                 Time to wait after each chunk.</param>
        /// <param name="numberOfChunksBeforeWait">         Chunks to send before each waiting.</param>
        /// <param name="chunkSize">                        Size of the chunk.</param>
        /// <param name="waitTimePerWell">                  Time to wait before next well read.</param>
        /// <param name="plateLoadingTime">                 Time it takes for a plate to load.</param>
        /// <param name="plateUnloadingTime">               Time it takes for a plate to unload.</param>
        /// <param name="plateOutboxTime">                  Time to wait while plate is outside.</param>
        /// <param name="inboxDoorsAvailable">              Specifies if the open/close of the inbox door are sent.</param>
        /// <param name="outboxDoorsAvailable">             Specifies if the open/close of the outbox door are sent.</param>
        /// <param name="inboxDoorWaitTime"></param>
        /// <param name="inboxDoorOpeningTime"></param>
        /// <param name="inboxDoorClosingTime"></param>
        /// <param name="outboxDoorWaitTime"></param>
        /// <param name="outboxDoorOpeningTime"></param>
        /// <param name="outboxDoorClosingTime"></param>
        /// <param name="errorSimulation">                  The error simulation.</param>
        /// <param name="plateInfos">                       Information describing the plate.</param>
        /// <param name="bottles">                          The BottleGroupInfo describing the cartridge and its status</param>
        /// <param name="nodes">                            A list of node infos.</param>
        public InstrumentControlConfig(string instrumentSerialNumber, string dgModuleSerialNumber,
            string tcModuleSerialNumber, string drModuleSerialNumber, string firmwareVersion, string dataFilesLocation,
            byte isDRPresent, byte isDGPresent, byte isTCPresent, byte isPHPresent, int plateScanWaitTime,
            int plateLoadWaitTime,
            int dgProcessingTime, int tcProcessingTime, bool tcRealProcessing, int tcMaxRealProcessingTime, int rfidProcessingTime, int perChunkWaitTime,
            int numberOfChunksBeforeWait, int chunkSize, int waitTimePerWell, int plateLoadingTime,
            int plateUnloadingTime, int plateOutboxTime, bool inboxDoorsAvailable,
            bool outboxDoorsAvailable, int inboxDoorWaitTime, int inboxDoorOpeningTime, int inboxDoorClosingTime, 
            int outboxDoorWaitTime, int outboxDoorOpeningTime, int outboxDoorClosingTime, ErrorSimulation errorSimulation, IDictionary<Slots, PlateInfo> plateInfos, BottleGroupInfo bottles, List<NodeInfo> nodes)
        {
            InstrumentSerialNumber = instrumentSerialNumber;
            DgModuleSerialNumber = dgModuleSerialNumber;
            TcModuleSerialNumber = tcModuleSerialNumber;
            DrModuleSerialNumber = drModuleSerialNumber;
            FirmwareVersion = firmwareVersion;
            DataFilesLocation = dataFilesLocation;
            DRPresent = isDRPresent;
            DGPresent = isDGPresent;
            TCPresent = isTCPresent;
            PHPresent = isPHPresent;
            PlateScanWaitTime = plateScanWaitTime;
            PlateLoadWaitTime = plateLoadWaitTime;
            DGProcessingTime = dgProcessingTime;
            TCProcessingTime = tcProcessingTime;
            TcRealProcessing = tcRealProcessing;
            TcMaxRealProcessingTime = tcMaxRealProcessingTime;
            RFIDProcessingTime = rfidProcessingTime;
            PerChunkWaitTime = perChunkWaitTime;
            NumberOfChunksBeforeWait = numberOfChunksBeforeWait;
            ChunkSize = chunkSize;
            WaitTimePerWell = waitTimePerWell;
            PlateLoadingTime = plateLoadingTime;
            PlateUnloadingTime = plateUnloadingTime;
            PlateOutboxTime = plateOutboxTime;
            PlateInfos = plateInfos;
            Bottles = bottles;
            // The inbox door open time is fixed at 3000 and is not taken from any constructor
            // argument.
            InboxDoorOpenTime = 3000;
            InboxDoorsAvailable = inboxDoorsAvailable;
            OutboxDoorsAvailable = outboxDoorsAvailable;
            InboxDoorWaitTime = inboxDoorWaitTime;
            InboxDoorOpeningTime = inboxDoorOpeningTime;
            InboxDoorClosingTime = inboxDoorClosingTime;
            OutboxDoorWaitTime = outboxDoorWaitTime;
            OutboxDoorOpeningTime = outboxDoorOpeningTime;
            OutboxDoorClosingTime = outboxDoorClosingTime;
            ErrorSimulation = errorSimulation;
            Nodes = nodes;
        }
    }

}
