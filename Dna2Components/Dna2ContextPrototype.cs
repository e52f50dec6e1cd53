/*
 * Describes one Dna2 system as an editable, XML-persisted prototype and turns it into a live
 * device context. The MEF-exported Dna2DeviceContextFactory either builds a prototype with default
 * settings or reads one back from XML. Either way the prototype's constructor runs first, so it
 * holds the step factories and its _dna2 reference. Its public properties carry the connection
 * choices (configuration file, interface kind, network, RS232 and CAN-bus groups), and the
 * attributes on them shape how a property grid shows them. Instantiate hands the current values to
 * a new Dna2DeviceContext, and Serialize writes them back out as XML.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.Composition;
using System.Windows.Forms.Design;
using System.Drawing.Design;

using StepInterfaces;
using StepInterfaces.Attributes;
using DotNet.Utils;

using Dna2Components.PowerCanDist;
using Dna2Components.Hotel;
using Dna2Components.FrontDoor;
using Dna2Components.Handler;
using Dna2Components.BottleFanController;
using Dna2Components.DG;
using Dna2Components.DR;
using Dna2Components.Motor;
using Dna2Components.TC;
using Dna2Components.Instrument;

namespace Dna2Components
{
    /// <summary>
    /// Prototype the host keeps and edits before it creates a context. It owns the step factories,
    /// and Instantiate reads its settings at the moment it is called, so edits made before that
    /// call are the ones the new context gets.
    /// </summary>
    public class Dna2ContextPrototype : IDeviceContextPrototype
    {
        /// <summary>
        /// Fetched once in the constructor from SingletonBase&lt;Dna2&gt;.Instance. Every step
        /// factory and every context made by Instantiate receives this same reference. It is
        /// protected, so XmlSerializer, which writes only public members, never stores it.
        /// </summary>
        protected Dna2 _dna2;

        /// <summary>
        /// Filled only in the constructor and never reassigned. The array is built again for each
        /// prototype object, including those created by XmlSerializer during Deserialize.
        /// </summary>
        [NonSerialized] IEnumerable<IStepFactory> _stepFactories;
        /// <summary>
        /// Hidden from the property grid by Browsable(false) and read-only, so an editor cannot
        /// replace the factory list.
        /// </summary>
        [Browsable(false)]                public IEnumerable<IStepFactory> StepFactories { get { return _stepFactories; } }

        /// <summary>
        /// FileNameEditor gives the grid a file-picker button for this string. The default set in
        /// the constructor is a bare file name with no folder.
        /// </summary>
        [DisplayName("Configuration file")]
        [Editor(typeof(FileNameEditor), typeof(UITypeEditor))] 
        public string ConfigurationFile { get; set; }
        /// <summary>
        /// Chooses which transport the device context uses. The constructor defaults it to Network,
        /// and the three parameter groups below stay in the prototype whichever value is picked.
        /// </summary>
        [DisplayName("Dna2 Interface")]    public Dna2Interfaces Interface { get; set; }
        /// <summary>
        /// Settings for the CAN-bus connection, shown under the name as it stands.
        /// ExpandableObjectConverter on KomodoParams lets the grid open it into its own rows.
        /// </summary>
        [DisplayName("Komodo")] public KomodoParams KomodoParams { get; set; }
        [DisplayName("Network")] public NetParams NetParams { get; set; }
        [DisplayName("RS232")] public SerialParams SerialParams { get; set; }
        /// <summary>
        /// Passed unchanged to Dna2DeviceContext as its seventh constructor argument. It defaults
        /// to false.
        /// </summary>
        [DisplayName("Enable Manual Selection")] public bool EnableManualSelection { get; set; }

        /// <summary>
        /// Marked with SimulationFlag as well as a display name. It is not set in the constructor,
        /// so a new prototype starts at the bool default of false.
        /// </summary>
        [SimulationFlag]
        [DisplayName("Simulation")]        public bool Simulation { get; set; }

        /// <summary>
        /// XmlSerializer also uses this parameterless constructor when it deserializes. The
        /// defaults below therefore stay in place for any element the XML lacks, and the XML values
        /// then overwrite the rest.
        /// </summary>
        public Dna2ContextPrototype()
        {
            // Must run before the factory array is built, because every factory constructor below
            // receives _dna2 as its only argument.
            _dna2 = SingletonBase<Dna2>.Instance;
            // Each parameter group is created here so the grid and Instantiate never see a null
            // group on a new prototype.
            KomodoParams = new KomodoParams();
            SerialParams = new SerialParams();
            NetParams = new NetParams();
            // Network is the starting transport, so NetParams holds the connection values a new
            // prototype uses.
            Interface = Dna2Interfaces.Network;
            ConfigurationFile = "config.json";
            EnableManualSelection = false;


            // Each entry is built with the same _dna2, and the list is fixed once the constructor
            // returns. The comment lines inside only group entries by subsystem. Adding a step
            // type means adding its factory here, since nothing else in this document fills
            // _stepFactories.
            _stepFactories = new IStepFactory[]
            {

                //Step Categories
                new ReadApiVersionStepFactory(_dna2),
                new VerifyApiVersionStepFactory(_dna2),
                new GetUserConfigurationStepFactory(_dna2),
                new CheckNodePresenceStepFactory(_dna2),
                new TestForNodePresenceStepFactory(_dna2),
                new GetConfigValueStepFactory(_dna2),
                new ConfigValueSetFactory(_dna2),
                new SetConfigValueTempSetStepFactory(_dna2),
                new LoadConfigToNodeStepFactory(_dna2),
                new LoadBackupConfigToNodeStepFactory(_dna2),
                new VerifyNodeConfigStepFactory(_dna2),
                new UpdateNodeConfigFromFileStepFactory(_dna2),
                new SaveNodeConfigToCsvPdfStepFactory(_dna2),
                new DisplayConfigValueStepFactory(_dna2),
                new SaveCalibrationValuesToFileStepFactory(_dna2),
                new SetConfigValueByPercentageStepFactory(_dna2),
                new SetConfigValueFromUserInputStepFactory(_dna2),
                new SetConfigValueStepFactory(_dna2),
                new MakeConfigChangesPermanentStepFactory(_dna2),
                new UpdateNodeToStdConfigValuesStepFactory(_dna2),
                new BackupNodeConfigAndCalValuesStepFactory(_dna2),
                new ResetAllNodesIntoBootloaderStepFactory(_dna2),
                new InjectEventStepFactory(_dna2),
                new HomeMotorStepFactory(_dna2),
                new MoveMotorStepFactory(_dna2),
                new HomeAxisStepFactory(_dna2),
                new MoveAxisStepFactory(_dna2),
                new GetCurrentPositionStepFactory(_dna2),
                new GetMinimumSpeedStepFactory(_dna2),
                new ReinitAxisDeviceStepFactory(_dna2),
                new StepperMotorFrictionTestStepFactory(_dna2),
                new MfgStepperMotorFrictionTestStepFactory(_dna2),
                //Handler
                new CalibrateHandlerStepFactory(_dna2),
                new ComputeHotelPositionsFactory(_dna2),
                new GotoPositionStepFactory(_dna2),
                new MovePlateStepFactory(_dna2),
                new HomeHandlerStepFactory(_dna2),
                new HandlerLifetimeTestStepFactory(_dna2),
                new HomeHandlerTestStepFactory(_dna2),
                new MoveHandlerStepFactory(_dna2),
                new HandlerLifetimeMotionTestStepFactory(_dna2),
                new CheckForPlatePresenceStepFactory(_dna2),
                new GripperActuationStepFactory(_dna2),
                new GripperFingerActuationStepFactory(_dna2),

                //DGcan
                new DGCalibrationStepFactory(_dna2),
                new DGCalibrationVerificationStepFactory(_dna2),
                new SetHeaterKillSwitchStepFactory(_dna2),
                new ReadHeaterKillSwitchThresholdStepFactory(_dna2),
                new ReadWiperValueStepFactory(_dna2),
                new ControlOilTrimmingPressureVacuumSelectorStepFactory(_dna2),
                new VentDGWhenNoOilInReserviorStepFactory(_dna2),
                new CompareCoarsePressureStepStepFactory(_dna2),
                new ComparePressuresStepFactory(_dna2),
                new ControlAirPumpStepFactory(_dna2),
                new ControlDgHeadStepFactory(_dna2),
                new ControlFineVacuumRegulationStepFactory(_dna2),
                new ControlPressureValveStepFactory(_dna2),
                new ControlVacuumValveStepFactory(_dna2),
                new CreateVacuumStepFactory(_dna2),
                new DgOneChipStepFactory(_dna2),
                new DisplayDGConfigurationStepFactory(_dna2),
                new GetAirflowStepFactory(_dna2),
                new GetCoarsePressureStepFactory(_dna2),
                new GetCoarseVacuumStepFactory(_dna2),
                new GetFineVacuumStepFactory(_dna2),
                new GetLiquidLevelSensorStateStepFactory(_dna2),
                new HomePlateAndIdleDgStepFactory(_dna2),
                new HsOneChipStepFactory(_dna2),
                new LowerHsHeadStepFactory(_dna2),
                new MaintainCoarsePressureStepFactory(_dna2),
                new PrimeDgOilStepFactory(_dna2),
                new RaiseHsHeadStepFactory(_dna2),
                new SaveDGLocalControllerConfigurationStepFactory(_dna2),
                new SetDgLocalControllerConfigParameterStepFactory(_dna2),
                new SetDgMasterConfigParameterStepFactory(_dna2),
                new GetDgLocalControllerConfigParameterStepFactory(_dna2),
                new GetDgMasterConfigParameterStepFactory(_dna2),
                new StartFineVacuumRegulationStepFactory(_dna2),
                new StartHeaterAndPressureRegStepFactory(_dna2),
                new StopFineVacuumRegulationStepFactory(_dna2),
                new TeachLiquidLevelSensorStepFactory(_dna2),
                new TurnOffStageHoldStepFactory(_dna2),
                new ReadCatchSensorStateStepFactory(_dna2),
                new VerifyDgHeadPositionStepFactory(_dna2),
                new VerifyHsHeadPositionStepFactory(_dna2),
                new VerifyPlateSensorStateStepFactory(_dna2),
                new HeaterTestStepFactory(_dna2),
                new OilTrimmingPressureOrVacuumStepFactory(_dna2),
                new MoveStageStepFactory(_dna2),
                new CloseAllValvesStepFactory(_dna2),
                new StartOilTrimmingStepFactory(_dna2),
                new StopOilTrimmingStepFactory(_dna2),
                new StopCoarsePressureRegulationStepFactory(_dna2),
                new GetOilTrimmingPressureStepFactory(_dna2),
                new PressureDecayChartStepFactory(_dna2),
                new ChartCoarseVacuumStepFactory(_dna2),
                new ControlOilBottlePressureValveStepFactory(_dna2),
                new ControlHeadVacuumValveStepFactory(_dna2),
                new ControlHeadOilValveStepFactory(_dna2),
                new ControlChipVentValveStepFactory(_dna2),
                new PositionOilPassthroughUnderHeadStepFactory(_dna2),
                new ChartOilTrimmingPressureStepFactory(_dna2),
                new FillDGOilReservoirStepFactory(_dna2),
                new FillDGOilReservoir_NoBottleCheckStepFactory(_dna2),
                new EmptyDGOilReservoirStepFactory(_dna2),
                new EmptyDGWasteReservoirStepFactory(_dna2),
                new DgStageLifetimeMotionTestStepFactory(_dna2),
                
                //DRcan
                
                new TeachDrLiquidLevelSensorStepFactory(_dna2),
                new GetDrLiquidLevelSensorStateStepFactory(_dna2),
                new PrimePump1LinesStepFactory(_dna2),
                new PrimePump2SelectorValvePathsStep1StepFactory(_dna2),
                new PrimePump2SelectorValvePathsStep2StepFactory(_dna2),
                new PrimePump2SelectorValvePathsStep3StepFactory(_dna2),
                new PrimePump2SelectorValvePathsStep4StepFactory(_dna2),
                new StartOilPumpStepFactory(_dna2),
                new StopOilPumpStepFactory(_dna2),
                new ControlAmbientOilValveStepFactory(_dna2),
                new ControlPump1ValveStepFactory(_dna2),
                new ControlSelectorValveStepFactory(_dna2),
                new ControlWasteValveStepFactory(_dna2),
                new ResetValvesStepFactory(_dna2),
                new CalibrateStageStepFactory(_dna2),
                new VerifyStageCalibrationStepFactory(_dna2),
                new TestForContinuityStepFactory(_dna2),
                new GetReadyForPlateExchangeStepFactory(_dna2),
                new PlateExchangeDoneStepFactory(_dna2),
                new StartWastePumpStepFactory(_dna2),
                new StopWastePumpStepFactory(_dna2),
                new GetDrWiperValueStepFactory(_dna2),
                new ReadLoadCellVoltageStepFactory(_dna2),
                new ReadLoadCellLbsStepFactory(_dna2),
                new ReadLoadCellStepFactory(_dna2),
                new SetVoltsPerLbStepFactory(_dna2),
                new ComputeVoltsPerLbSlopeStepFactory(_dna2),
                new ComputeVoltsPerLbSlopeFromWeightsStepFactory(_dna2),
                new ComputeAndSetVoltsPerPoundStepFactory(_dna2),
                //Topcap and loadcell
                new LoadCellTestStepFactory(_dna2),
                new LoadCellWithZMotionTestStepFactory(_dna2),
                new SetKillSwitchByVoltageStepFactory(_dna2),
                new SetKillSwitchByWeightStepFactory(_dna2),
                new SetKillSwitchStepFactory(_dna2),
                new LoadCellWithZFootLiftTestStepFactory(_dna2),
                new GetFootAndStageWeightStepFactory(_dna2),
                //DEtect
                new SetLedDacStepFactory(_dna2),
                new TurnLedsOffStepFactory(_dna2),
                new TurnLedsOnStepFactory(_dna2),
                new AlignMppcInputSignalStepFactory(_dna2),
                new TelescopeAlignmentStepSetFactory(_dna2),
                new GoToWasteWellStepFactory(_dna2),
                new MonitorMppcDataChannelsStepFactory(_dna2),
                new HandTestDrLoadCellStepFactory(_dna2),
                new AverageChannelDataStepFactory(_dna2),
                new RunLedPidStepFactory(_dna2),
                new InitializeDrStepFactory (_dna2),
                new DRStepsFromCSVFactory(_dna2),
                new HandTestLoadCellStepFactory (_dna2),
                new LidForceCalibrationAtWeightStepFactory (_dna2),
                new ComputeAndSaveVoltsPerPoundStepFactory(_dna2),
                new OpenTCLidStepFactory (_dna2),
                new CloseLidStepFactory (_dna2),
                new SetVoltsPerPoundStepFactory(_dna2),
                new SetKillSwitchVoltsStepFactory(_dna2),
                new SetTemporaryApproachDistanceStepFactory (_dna2),
                new GetKillSwitchVoltsStepFactory(_dna2),
                new GetCurrentKillSwitchVoltsStepFactory(_dna2),
                new GetWiperValueStepFactory(_dna2),
                new GetVoltsPerPoundStepFactory(_dna2),
                new FindPlatePositionStepFactory (_dna2),
                new TCLidLifetimeTestStepFactory(_dna2),
                new GetCurrentLoadCellVoltsStepFactory(_dna2),
                new RunTcProtocolStepFactory(_dna2),
                new RunTcProtocolMultipleTimesStepFactory(_dna2),
                new CalibrateLoadCellStepFactory(_dna2),
                new CloseLidAndMaintainForceStepFactory(_dna2),
                //BFC 
                new RequestDgVentEvagreenStepFactory(_dna2),
                new ReleaseDgVentEvagreenStepFactory(_dna2),
                new RequestDgVentProbesStepFactory(_dna2),
                new ReleaseDgVentProbesStepFactory(_dna2),
                new RequestDrOilStepFactory(_dna2),
                new ReleaseDrOilStepFactory(_dna2),
                new RequestEvagreenOilStepFactory(_dna2),
                new ReleaseEvagreenOilStepFactory(_dna2),
                new RequestProbesOilStepFactory(_dna2),
                new ReleaseProbesOilStepFactory(_dna2),
                new RequestWasteForDgStepFactory(_dna2),
                new ReleaseWasteForDgStepFactory(_dna2),
                new RequestWasteForDrStepFactory(_dna2),
                new ReleaseWasteForDrStepFactory(_dna2),
                new GetCurrentRotatorValvePositionStepFactory(_dna2),
                new ReleaseOnTimeoutDrOilStepFactory(_dna2),
                new ReleaseOnTimeoutEvagreenOilStepFactory(_dna2),
                new ReleaseOnTimeoutProbesOilStepFactory(_dna2),
                new SetFansStepFactory(_dna2),
                new SetLiquidLevelSensorTeachStepFactory(_dna2),
                new SetValveStateStepFactory(_dna2),
                new ControlBfcValveStepFactory(_dna2),
                new CloseAllBfcValvesStepFactory(_dna2),
                new ControlDgSelectorValveStepFactory(_dna2),
                new StartPeristalticPumpStepFactory(_dna2),
                new StopPeristalticPumpStepFactory(_dna2),
                new GetWasteReservoirLevelStepFactory(_dna2),
                new TeachWasteLevelSensorStepFactory(_dna2),
                //Hotel
                new ReadWasteBottleVolumeStepFactory(_dna2),
                new ReadOilBottleVolumeStepFactory(_dna2),
                new IterativelyReadWasteBottleVolumeStepFactory(_dna2),
                new SetEntryHotelSensorPowerStepFactory(_dna2),
                new SetExitHotelSensorPowerStepFactory(_dna2),
                new ReadEntryHotelSensorPowerStepFactory(_dna2),
                new ReadExitHotelSensorPowerStepFactory(_dna2),
                new RfidReadIterationTestStepFactory(_dna2),
                new ReadWriteOilBottleVolumeStepFactory(_dna2),
                new ReadWriteWasteBottleVolumeStepFactory(_dna2),
                new WriteWasteBottleVolumeStepFactory(_dna2),
                new WriteOilBottleVolumeStepFactory(_dna2),

                new ControlEntryHotelBottleLedStepFactory(_dna2),
                new ControlExitHotelBottleLedStepFactory(_dna2),
                new TuneHotelPlateSensorsStepFactory(_dna2),
                new WaitForOilBottleStateChangeStepFactory(_dna2),
                
                //front Door
                new FrontDoorCalibrationStepFactory(_dna2),
                new OpenDoorStepFactory(_dna2),
                new CloseDoorStepFactory(_dna2),
                new HomeDoorStepFactory(_dna2),
                new MoveDoorStepFactory(_dna2),
                new MoveDoorBasicStepFactory(_dna2),
                new SetDoorLockStepFactory(_dna2),
                new SetFrontDoorLedStepFactory(_dna2),
                new GetDoorStateStepFactory(_dna2),
                new FrontDoorMotionRfidInterferenceTestStepFactory(_dna2),
                new FrontDoorLifetimeTestStepFactory(_dna2),
                
                //PowerCanDist
                new PutPowerInStandbyStepFactory(_dna2),
                new SetLedStatusToErrorStepFactory(_dna2),
                new SetLedStatusToPostStepFactory(_dna2),
                new SetLedStatusToReadyStepFactory(_dna2),
                new Set24VoltPowerCmdStepFactory(_dna2),
                new SetBoardErrorLedCmdStepFactory(_dna2),
                new SetEsPowerCmdCmdStepFactory(_dna2),
                new Set24VoltPowerStepFactory(_dna2),
                new SetBoardErrorLedStepFactory(_dna2),
                //Instrument
                new RoleCallStepFactory (_dna2),
                new GetBoardIdentStepFactory(_dna2),
                new SetZenleRaInfoStepFactory(_dna2),
                new ShowZenleRaInfoStepFactory(_dna2),
                new SerialNumberReportStepFactory(_dna2),
                new PlateRfidTagReadStepFactory(_dna2),
                new OtpWriteAllStepFactory(_dna2),
                new OtpWriteStepFactory(_dna2),
                new OtpReadStepFactory(_dna2),
                new OtpCheckContentStepFactory(_dna2),
                new OtpUpdateCanIdStepFactory(_dna2),
                new OtpVerifyCanIdStepFactory(_dna2),
                new GetStatusAndAssertInfoStepFactory(_dna2),
                new GenerateOverlappingTrafficStepFactory(_dna2),
            };
        }

        /// <summary>
        /// Builds a new live context on each call from the prototype's current property values.
        /// Nothing here caches the result.
        /// </summary>
        public IDeviceContext Instantiate()
        {
            // The argument order must match Dna2DeviceContext's constructor: the shared Dna2, the
            // file name, the interface, then the network, CAN and serial groups, then the two
            // flags. The groups are passed as object references, not copied here.
            return new Dna2DeviceContext(_dna2, ConfigurationFile, Interface, NetParams, KomodoParams, SerialParams,EnableManualSelection, Simulation);
        }

        /// <summary>
        /// The inverse of Dna2DeviceContextFactory.Deserialize, which reads this same XML shape
        /// back.
        /// </summary>
        public void Serialize(Stream dataStream, ISerializeFileService fileServices)
        {
            // The serializer is built for the concrete prototype type. It writes public read/write
            // properties, including the nested parameter groups, as child elements.
            XmlSerializer serializer = new XmlSerializer(typeof(Dna2ContextPrototype));
            serializer.Serialize(dataStream, this);
        }
    }

    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object into its CanSerial,
    /// CanBitrate and CanChannel rows.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KomodoParams
    {
        /// <summary>
        /// No default is set for CanSerial, so it stays null until edited or loaded from XML.
        /// </summary>
        [DisplayName("CAN Serial#")]
        public string CanSerial { get; set; }
        [DisplayName("CAN Bitrate")]
        public CanBitrateHz CanBitrate { get; set; }
        [DisplayName("CAN Channel")]
        public CanChannel CanChannel { get; set; }

        /// <summary>
        /// Sets only the bitrate. CanChannel keeps its enum's default value.
        /// </summary>
        public KomodoParams()
        {
            // A new group starts at the 500k member of CanBitrateHz.
            CanBitrate = CanBitrateHz.BitRate500k;
        }

        /// <summary>
        /// Returning an empty string leaves the collapsed grid row blank instead of showing the
        /// type name, which is what object.ToString would give.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }

    /// <summary>
    /// Network transport settings, shown as an expandable group in the grid.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NetParams
    {
        [DisplayName("IP Address")]
        public string IpAddress { get; set; }
        [DisplayName("Port")]
        public int Port { get; set; }

        /// <summary>
        /// Keeps the collapsed row blank, as in the other parameter groups.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// A new group starts with a fixed address and port 8888. Edits in the grid or values from
        /// XML replace them.
        /// </summary>
        public NetParams()
        {
            IpAddress = "10.3.98.22";
            Port = 8888;
        }
    }



    /// <summary>
    /// RS232 transport settings, shown as an expandable group in the grid.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SerialParams
    {
        [DisplayName("RS232 port")]
        public string SerialPort { get; set; }
        [DisplayName("RS232 Baudrate")]
        public Rs232Baudrate Baudrate { get; set; }

        /// <summary>
        /// A new group starts on port COM11 at the 921600 baud member of Rs232Baudrate.
        /// </summary>
        public SerialParams()
        {
            Baudrate = Rs232Baudrate.BaudRate921600;
            SerialPort = "COM11";
        }

        /// <summary>
        /// Keeps the collapsed row blank, as in the other parameter groups.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }

    /// <summary>
    /// The Export attribute lets MEF composition find this class as an IDeviceContextFactory
    /// without any direct reference to it.
    /// </summary>
    [Export(typeof(IDeviceContextFactory))]
    public class Dna2DeviceContextFactory : IDeviceContextFactory
    {
        /// <summary>
        /// Fixed text by which this factory is offered to the host.
        /// </summary>
        public string Description
        {
            get { return "Dna2 System"; }
        }

        /// <summary>
        /// Returns a prototype carrying the constructor defaults, with Network as the interface.
        /// </summary>
        public IDeviceContextPrototype CreateNew()
        {
            return new Dna2ContextPrototype();
        }

        /// <summary>
        /// Reads a prototype saved by Dna2ContextPrototype.Serialize. fileServices is not used
        /// here.
        /// </summary>
        public IDeviceContextPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // An empty stream counts as a new document and gets a default prototype rather than an
            // XML parse error. Reading Length needs a stream that can report its length.
            if (dataStream.Length == 0)
            {
                return new Dna2ContextPrototype();
            }
            else
            {
                // Same serializer type as in Serialize, so element names match what Serialize
                // writes.
                XmlSerializer serializer = new XmlSerializer(typeof(Dna2ContextPrototype));
                // The as cast yields null, not an exception, if the result is not an
                // IDeviceContextPrototype. XML that cannot be parsed makes Deserialize throw
                // InvalidOperationException instead.
                return serializer.Deserialize(dataStream) as IDeviceContextPrototype;
            }
        }
    }
}
