/*
 * Runs a plate protocol written as CSV rows on the DR hardware, or, in simulation, shows a message
 * box in place of each hardware action. Execute first parses and validates every row, then builds
 * a report folder, points the viewer config at it and stamps copied per-well peak templates,
 * connects the nodes and reads calibration values, and only then interprets the rows. RunProtocol
 * walks the stored rows and calls itself on the body of each loop, well or simultaneous block.
 * Well blocks set _currentWell, which the XY and pickup steps read.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DotNet.Utils;
using Dna2Components.Motor;
using Dna2DLib;
using Dna2CSharp;
using StepInterfaces.Exceptions;
using Microsoft.VisualBasic.FileIO;
using System.Diagnostics;
using GenericComponents;

namespace Dna2Components.DR
{
    /// <summary>
    /// Parsed rows, the block counters and the refill counter live in fields that nothing here
    /// resets, so each Execute builds on whatever an earlier call left in them.
    /// </summary>
    public class DRStepsFromCSV : StepInterfaces.IStep
    {
        /// <summary>
        /// Passed as the step name to every StepFailedException this class throws.
        /// </summary>
        public const string StepDescription = "DR - Run CSV Protocol";

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private Dna2 _dna2;

        private bool _simulation;
        private string _csvFileLoc;
        private string _peakFolderLoc;
        private string _localRedBoxPath;
        private string _protocolReportFolderPath;
        private string _newPeakDataLoc;
        private string _RedBoxDataLoc;
        /// <summary>
        /// Plate row numbers 1–8 and column numbers 1–12, in the order the CSV lists them. Both
        /// start empty, so a protocol with no WELLS_ROWS or WELLS_COLUMNS row copies no templates
        /// and runs no well block body.
        /// </summary>
        private List<int> _rows = new List<int>();
        private List<int> _cols = new List<int>();
        private StepInterfaces.IInputSource<string> _serialNumber;
        private SampleSkinType _sampleSkinType;
        private string _protocolName;
        /// <summary>
        /// Validated CSV rows in file order, with empty fields removed and the command upper-cased;
        /// RunProtocol reads them by position, field 0 being the command.
        /// </summary>
        private List<string[]> _listOfStepsParameters = new List<string[]>();
        private NodeContainer DRMaster;
        private NodeContainer Detector;
        private NodeContainer DRFluidicsController;
        private NodeContainer BottleAndFanController;
        private NodeContainer DRZAxis;
        /// <summary>
        /// Index 0 is piston pump 1 and index 1 is pump 2; the pump steps index it with the pump
        /// number minus one.
        /// </summary>
        private List<NodeContainer> PistonPumps = new List<NodeContainer>();
        /// <summary>
        /// Selects PositionAtConstantSpeed or PositionAtDynamicSpeed in PistonPump.
        /// </summary>
        private enum SpeedOption : int
        {
            CONSTANT = 0,
            DYNAMIC
        };

        // constants
        private byte _pumpDirAspirate;
        /// <summary>
        /// Set in InitializeNodes to the opposite of _pumpDirAspirate, which is the pump's
        /// out-of-flag direction; aspirate and dispense differ only in which of the two PistonPump
        /// receives.
        /// </summary>
        private byte _pumpDirDispense;
        /// <summary>
        /// Microlitres moved per pump microstep; PistonPump divides both volume and speed by it.
        /// </summary>
        private double _mclPerMicroStep;
        /// <summary>
        /// One-based well number, (row − 1) × 12 + column, set by a well block and read by
        /// XY_GOTO_WELL and FLUIDICS_PICKUP_AND_READ; row 2, column 3 gives 15.
        /// </summary>
        private int _currentWell;
        /// <summary>
        /// Wells run since the last refill. When it reaches _numberOfWellsBetweenRefill the
        /// reservoir is filled before the next well and the count restarts at 0; it carries over
        /// from one well block to the next.
        /// </summary>
        private int _numberOfWellProcessed = 0;
        private int _numberOfWellsBetweenRefill = 8;

        // Loop test tracking flags
        private int _isLoopFlagComplete = 0;
        /// <summary>
        /// Each counter goes up by one for a START row and down by one for an END row of its kind
        /// while parsing; a non-zero value after the last row fails the parse. Only the net balance
        /// is counted.
        /// </summary>
        private int _isWellFlagComplete = 0;
        private int _isSimulFlagComplete = 0;

        //z axis constants
        private double b_value_at_home;
        /// <summary>
        /// Linkage length used by the Z height maths, which treats the linkage, its horizontal B
        /// offset and the height as a right triangle, so height = √(L² − B²).
        /// </summary>
        private double _ZAxisLinkageLength = 32.245;
        private double _ZAxisCalibratedBottom;
        private double _ZmmPerMicroStep;
        private byte _ZDirUp;
        private byte _ZDirDown;
        private uint _ZMicroStepPerStep;
        private double _ZHomingSpeed;
        /// <summary>
        /// linksq is the linkage length squared and ht_at_home the height at the home B value; both
        /// are computed once in InitializeNodes.
        /// </summary>
        private double linksq;
        private double ht_at_home;

        // piston pump constants
        private float _pistonPumpHomeSpeed_uLPerMin;
        /// <summary>
        /// Read with the same query as _pumpDirAspirate; HomePistonPump homes the pumps in this
        /// direction.
        /// </summary>
        private byte _pistonPumpDirOutOfFlag;

        /// <summary>
        /// Only stores its inputs; no file, dialog or hardware is touched until Execute. If
        /// peakFolderLoc or redBoxFolderLoc is empty, no report folder or template copy is made and
        /// any FLUIDICS_PICKUP_AND_READ row is rejected at parse time.
        /// </summary>
        public DRStepsFromCSV(Dna2 dna2, string csvFileLoc, string peakFolderLoc, string redBoxFolderLoc, 
            StepInterfaces.IInputSource<string> serialNumber, bool simulation)
        {
            _dna2 = dna2;
            _csvFileLoc = csvFileLoc;
            _simulation = simulation;
            _serialNumber = serialNumber;
            _peakFolderLoc = peakFolderLoc;
            _localRedBoxPath = redBoxFolderLoc;
        }

        public async Task Execute()
        {
            // The whole protocol runs on a thread-pool thread; an exception thrown by any step
            // ends the run and faults the awaited task.
            await Task.Run(() => ExecuteDrCsvProtocol());
        }

        private void ExecuteDrCsvProtocol()
        {
            // Parsing runs first because the report folder name needs _protocolName and the
            // template copy needs _rows and _cols.
            ParseCSVProtocol();
            CreateReportFolderAndStartRedBox();
            ProcessPeakJsonFile();
            // Nodes are set up and calibration values read before RunProtocol, since the pump and
            // Z steps use the directions and scale factors read there.
            InitializeNodes();
            RunProtocol(null);
            // These last two calls run only if every call above returned; an exception from any
            // step leaves the final homing and the return to normal state unrun.
            HomeStageXYZ();
            ReturnDRToNormalMode();
        }

        private void InitializeNodes()
        {
            Logger.Info(string.Format("CSV Protocol filename: {0}", Path.GetFileName(_csvFileLoc)));

            // In simulation no NodeContainer is created; every step method checks _simulation
            // before touching a node field, so none is dereferenced.
            if (!_simulation)
            {
                DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
                DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
                DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
                Detector = new NodeContainer(_dna2, NodeIds.Detector);
                PistonPumps.Add(new NodeContainer(_dna2, NodeIds.PistonPump1));
                PistonPumps.Add(new NodeContainer(_dna2, NodeIds.PistonPump2));
                BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);

                // The conditions are joined with &&, so this throws only when every listed service
                // is null.
                if (DRMaster.DRMasterSvc == null && DRMaster.DRStage == null && DRZAxis.Axis == null && DRZAxis.DRZAxis == null && 
                    DRFluidicsController.DRFluidicsRoutines == null && DRFluidicsController.DRFluidicsController == null &&
                    PistonPumps[0].Axis == null && PistonPumps[1].Axis == null && Detector.Detector == null)
                    throw new StepFailedException(StepDescription, "DR initialize failed.");

                // The set is armed before InitializeDr is called, so an event sent back quickly is
                // not lost. It waits for DRInitialized alone: Dna2CSharp defines no warning or failure
                // event of the DR initialisation.
                var initDrEvents = new EventSet(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc,
                    (byte)DRMasterSvcEvents.DRInitialized));
                initDrEvents.Activate(EventSet.WaitTypes.Any);

                // CheckForApiError passes the response through, as the later queries show by
                // reading parameters from its result.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.InitializeDr(), StepDescription, "initializing DR");

                // Allows 300 × 1000 ms = 5 min for the DR to report that it is initialised.
                bool triggered = initDrEvents.Wait(300 * 1000);

                if (triggered)
                {
                    // Only the first event that fires counts: it must be DRInitialized.
                    if (initDrEvents.EventsTriggered[0].EventId != (byte)DRMasterSvcEvents.DRInitialized)
                    {
                        throw new StepFailedException(StepDescription, "the DR failed to initialize");
                    }                    
                }
                else
                {
                    throw new StepFailedException(StepDescription, "the DR initialization timed out");
                }

                // Diagnostic state lasts for the whole run; ReturnDRToNormalMode leaves it once
                // the protocol has finished.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterDiagnosticState(), StepDescription, "entering diagnostic mode");

                // Pauses 5 s before the parameter queries below.
                Thread.Sleep(5000);

                
                var aspirateDir = Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsRoutines.PistonPumpDirOutOfFlag(), StepDescription, "getting pump direction out of flag");
                _pumpDirAspirate = (byte)aspirateDir.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag");
                // Out-of-flag direction 0 makes dispense 1, and any other value makes dispense 0.
                byte theDirection = (byte)(_pumpDirAspirate == 0 ? 1 : 0);
                _pumpDirDispense = theDirection;

                var mclPerStep = Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsRoutines.MicroLiterPerMicroStep(), StepDescription, "getting pump mcl per step");
                // This scale converts microlitres and µL/min into microsteps in PistonPump.
                _mclPerMicroStep = mclPerStep.ParameterByNameAsDecimal("MicroLiterPerMicroStep");

                var bValueAtHome = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.ZAxisCalibratedTravel(), StepDescription, "getting B value at home position");
                // The calibrated Z travel is used as the home B offset in the linkage maths.
                b_value_at_home = bValueAtHome.ParameterByNameAsDecimal("ZAxisCalibratedTravel");

                var bValueAtBottom = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.ZAxisCalibratedBottom(), StepDescription, "getting B value at bottom position");
                _ZAxisCalibratedBottom = bValueAtBottom.ParameterByNameAsDecimal("ZAxisCalibratedBottom");

                var ZHeightPerMicroStep = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.ZmmPerMicroStep(), StepDescription, "getting DR Z axis mm per microstep");
                _ZmmPerMicroStep = ZHeightPerMicroStep.ParameterByNameAsDecimal("ZmmPerMicroStep");

                var ZDirUp = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.ZDirOutOfFlag(), StepDescription, "getting DR Z axis mm per microstep");
                byte ZdirUp = (byte)ZDirUp.ParameterByNameAsDecimal("ZDirOutOfFlag");
                _ZDirUp = ZdirUp;
                // Up is the Z out-of-flag direction and down its opposite; the Z raise methods
                // choose between them by the sign of the move.
                _ZDirDown = _ZDirUp == 1 ? (byte)0 : (byte)1;

                var ZMicroStepPerStep = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.ZMicroStepPerStep(), StepDescription, "getting DR Z axis mm per microstep");
                _ZMicroStepPerStep = (uint)ZMicroStepPerStep.ParameterByNameAsDecimal("ZMicroStepPerStep");

                var ZAxisHomingSpeed = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.ZAxisHomeSpeed(), StepDescription, "getting DR Z axis mm per microstep");
                // The homing speed is cast to uint before it is stored, so any fraction is
                // dropped.
                _ZHomingSpeed = (uint)ZAxisHomingSpeed.ParameterByNameAsDecimal("ZAxisHomeSpeed");

                linksq = _ZAxisLinkageLength * _ZAxisLinkageLength;
                // Example: a home B value of 20 gives √(1039.74 − 400) ≈ 25.29, the height
                // RaiseZStageTo measures its targets from.
                ht_at_home = Math.Sqrt(linksq - b_value_at_home * b_value_at_home);                

                var pistonPumpHomeSpeed = Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsRoutines.PistonPumpHomeSpeedMicroLiterPerMin(), StepDescription, "getting piston pump home speed uL/min");
                // Home speed in µL/min, passed unchanged to Axis.Home when a pump is homed.
                _pistonPumpHomeSpeed_uLPerMin = (float)pistonPumpHomeSpeed.ParameterByNameAsDecimal("PistonPumpHomeSpeedMicroLiterPerMin");

                var pistonPumpOutOfFlagDir = Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsRoutines.PistonPumpDirOutOfFlag(), StepDescription, "getting piston pump dir out of flag");
                _pistonPumpDirOutOfFlag = (byte)pistonPumpOutOfFlagDir.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag");

                // The stage is homed and the reservoir filled before any protocol row runs.
                HomeStageXYZ();
                FillOilReservoir();
            }    
            else
            {
                // Two message boxes stand in for homing and filling; no calibration is read, so
                // those fields keep their defaults.
                MessageBox.Show("Initialisation Step: Homing Stage XYZ", "Step", MessageBoxButtons.OK);
                MessageBox.Show("Initialisation Step: Filling oil Reservoir", "Step", MessageBoxButtons.OK);
            }        
        }

        private void ParseCSVProtocol()
        {
            // TextFieldParser splits on commas and honours quoted fields, so a message can contain
            // commas if it is quoted.
            using (TextFieldParser parser = new TextFieldParser(_csvFileLoc))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");

                while (!parser.EndOfData)
                {
                    //Process row
                    string[] fields = parser.ReadFields();
                    // Empty fields are dropped before anything else, so later fields shift left:
                    // "WAIT,,500" is stored as WAIT, 500. Every parameter count checked below is
                    // counted after this removal.
                    fields = fields.Where(x => !String.IsNullOrEmpty(x)).ToArray();

                    // Skip empty lines
                    if (fields.Length == 0) continue;

                    // Commands are matched case-insensitively here, and the stored row holds the
                    // command upper-cased, as RunProtocol matches it. A comment row keeps its text
                    // as written.
                    string firstField = fields[0];
                    fields[0] = fields[0].ToUpper();
                    switch (fields[0])
                    {
                        // A missing or unrecognised skin type, in any case, becomes
                        // SAMPLE_TYPE_UNKNOWN; the value later goes to PickupAndRead as a byte.
                        case "SAMPLE_SKIN_TYPE":
                            if (fields.Length > 1)
                            {
                                if (fields[1].ToUpper() == "SKINNED")
                                    _sampleSkinType = SampleSkinType.SAMPLE_TYPE_SKINNED;
                                else if (fields[1].ToUpper() == "SKINLESS")
                                    _sampleSkinType = SampleSkinType.SAMPLE_TYPE_SKINLESS;
                                else
                                    _sampleSkinType = SampleSkinType.SAMPLE_TYPE_UNKNOWN;                              
                            }
                            else
                                _sampleSkinType = SampleSkinType.SAMPLE_TYPE_UNKNOWN;

                            Logger.Info("Sample skin type: {0}", _sampleSkinType);
                            break;
                        // The name is used as written in the report folder name and in each
                        // template's Notes.
                        case "PROTOCOL_NAME":
                            if (fields.Length > 1)
                                _protocolName = fields[1];
                            else
                                _protocolName = "UnknownProtocol";

                            Logger.Info("Plate/protocol name: {0}", _protocolName);
                            break;
                        // A bare WELLS_ROWS selects all eight rows and replaces the list; with
                        // values, each one is appended to what the list already holds, so a second
                        // row line extends the selection. A value that is not a number makes
                        // Convert.ToInt32 throw FormatException rather than StepFailedException.
                        case "WELLS_ROWS":
                            if (fields.Length == 1)           
                                _rows = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 };                            
                            else
                            {
                                for (int i = 1; i < fields.Length; i++)
                                {
                                    int value = Convert.ToInt32(fields[i]);
                                    if (value >= 1 && value <= 8)
                                        _rows.Add(value);
                                    else
                                        throw new StepFailedException(StepDescription, string.Format("{0} is not a valid row number", value));
                                }
                            }
                            Logger.Info("Plate rows to process: {0}", string.Join(",", _rows.ToArray()));
                            break;
                        // Same rules as WELLS_ROWS, with columns 1–12.
                        case "WELLS_COLUMNS":
                            if (fields.Length == 1)
                                _cols = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
                            else
                            {
                                for (int i = 1; i < fields.Length; i++)
                                {
                                    int value = Convert.ToInt32(fields[i]);
                                    if (value >= 1 && value <= 12)
                                        _cols.Add(value);
                                    else
                                        throw new StepFailedException(StepDescription, string.Format("{0} is not a valid column number", value));
                                }
                            }
                            Logger.Info("Plate columnss to process: {0}", string.Join(",", _cols.ToArray()));
                            break;
                        // Only the form of the loop count is checked here; RunProtocol parses it
                        // again. Block markers are stored as rows so RunProtocol can find where
                        // each block ends.
                        case "#LOOP_START":
                            if (fields.Length < 2)
                                throw new StepFailedException(StepDescription, string.Format("Not enough parameters for command {0}. Number of loops required.", fields[0]));
                            int value2 = 0;
                            if (!Int32.TryParse(fields[1], out value2))
                            {
                                throw new StepFailedException(StepDescription, string.Format("{0} is not a valid input for command {1}", fields[1], fields[0]));
                            }
                            _isLoopFlagComplete += 1;
                            _listOfStepsParameters.Add(fields);
                            break;
                        case "#LOOP_END":
                            _isLoopFlagComplete -= 1;
                            _listOfStepsParameters.Add(fields);
                            break;
                        case "#WELL_PROCESS_START":
                            _isWellFlagComplete += 1;
                            _listOfStepsParameters.Add(fields);
                            break;
                        case "#WELL_PROCESS_END":
                            _isWellFlagComplete -= 1;
                            _listOfStepsParameters.Add(fields);
                            break;
                        case "#SIMULTANEOUS_START":
                            _isSimulFlagComplete += 1;
                            _listOfStepsParameters.Add(fields);
                            break;
                        case "#SIMULTANEOUS_END":
                            _isSimulFlagComplete -= 1;
                            _listOfStepsParameters.Add(fields);
                            break;
                        // ON and OFF are accepted in any case; the stored row keeps the value as
                        // written, and each setter upper-cases it again.
                        case "AMBIENT_OIL_VALVE_STATE":
                        case "PUMP1_VALVE_STATE":
                        case "SET_WASTE_PUMP_STATE":
                        case "WASTE_SELECT_VALVE_STATE":
                        case "WASTE_VALVE_STATE":
                            if (fields.Length == 1)
                                throw new StepFailedException(StepDescription, string.Format("Command {0} requires an input: ON or OFF", fields[0]));
                            else if (fields[1].ToUpper() != "ON" && fields[1].ToUpper() != "OFF")
                                throw new StepFailedException(StepDescription, string.Format("{0} is an invalid input for command {1}", fields[1], fields[0]));
                            _listOfStepsParameters.Add(fields);
                            break;
                        case "POP_UP_MESSAGE":
                            if (fields.Length == 1)
                                throw new StepFailedException(StepDescription, string.Format("Command {0} requires a message", fields[0]));
                            _listOfStepsParameters.Add(fields);
                            break;
                        // Field 1 is the instruction text and fields 2 onward are the image
                        // entries for the dialog, so at least one image is required.
                        case "POP_UP_VISUAL_INSTRUCTION":
                            if (fields.Length < 3)
                                throw new StepFailedException(StepDescription, string.Format("Command {0} requires a message and at least one image", fields[0]));
                            _listOfStepsParameters.Add(fields);
                            break;
                        // The pickup step writes into PeakData, which exists only when both paths
                        // were given, so a missing path is rejected before any hardware moves.
                        case "FLUIDICS_PICKUP_AND_READ":
                            if (fields.Length > 1)
                                System.Windows.Forms.MessageBox.Show(string.Format("Command {0} doesn't require user input, but you've provided parameter(s). These will be ignored. Press OK to continue.", fields[0]),
                                    "Friendly Reminder", MessageBoxButtons.OK);
                            if (string.IsNullOrEmpty(_peakFolderLoc) || string.IsNullOrEmpty(_localRedBoxPath))
                                throw new StepFailedException(StepDescription, string.Format("The step {0} requires a valid path to skeleton PeakJson files and RedBox folder but you haven't provided one or both.", fields[0]));
                            _listOfStepsParameters.Add(fields);
                            break;
                        // These commands take no parameters; extra fields only raise a reminder
                        // box, stay in the stored row and are never read.
                        case "HOME_STAGE_XYZ":
                        case "FILL_OIL_RESERVOIR":
                        case "XY_GOTO_WELL":
                        case "XY_GOTO_WASTE_WELL":
                        case "Z_BOTTOM_FIND_AND_RETRACT":
                        case "Z_GOTO_RETRACT_POSITION":
                        case "Z_GOTO_RINSE_POSITION":
                        case "Z_GOTO_SALVATION_POSITION":
                        case "Z_GOTO_VENT_WELL_POSITION":
                        case "Z_GOTO_WASTE_POSITION":
                        case "VERIFY_PLATE_ON_DR":
                        case "VERIFY_PLATE_NOT_ON_DR":
                            if (fields.Length > 1)
                                System.Windows.Forms.MessageBox.Show(string.Format("Command {0} doesn't require user input, but you've provided parameter(s). These will be ignored. Press OK to continue.", fields[0]),
                                    "Friendly Reminder", MessageBoxButtons.OK);
                            _listOfStepsParameters.Add(fields);
                            break;
                        case "HOME_PISTON_PUMP":
                            if (fields.Length < 2)
                                throw new StepFailedException(StepDescription, string.Format("Not enough parameters for command {0}", fields[0]));
                            int value3 = 0;
                            if (Int32.TryParse(fields[1], out value3))
                            {
                                if (value3 < 1 || value3 > 2)
                                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid piston pump id for command {1}. Valid inputs: 1 or 2.", fields[1], fields[0]));
                            }
                            else
                            {
                                throw new StepFailedException(StepDescription, string.Format("{0} is not a valid piston pump id for command {1}. Valid inputs: 1 or 2", fields[1], fields[0]));
                            }
                            _listOfStepsParameters.Add(fields);
                            break;
                        // Fields are pump id, volume in µL, speed in µL/min and speed type, as
                        // RunProtocol logs them; all four are checked here, so RunProtocol's
                        // TryParse calls on them succeed.
                        case "PISTON_PUMP_ASPIRATE":
                        case "PISTON_PUMP_DISPENSE":
                            if (fields.Length < 5)
                                throw new StepFailedException(StepDescription, string.Format("Not enough parameters for command {0}", fields[0]));
                            int value4 = 0;
                            if (Int32.TryParse(fields[1], out value4))
                            {
                                if (value4 < 1 || value4 > 2)
                                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid piston pump id for command {1}. Valid inputs: 1 or 2", fields[1], fields[0]));
                            }
                            else
                            {
                                throw new StepFailedException(StepDescription, string.Format("{0} is not a valid piston pump id for command {1}. Valid inputs: 1 or 2", fields[1], fields[0]));
                            }
                            double value5 = 0;
                            if (!Double.TryParse(fields[2], out value5))
                            {
                                throw new StepFailedException(StepDescription, string.Format("{0} is not a valid volume for command {1}", fields[2], fields[0]));
                            }
                            int value6 = 0;
                            if (!Int32.TryParse(fields[3], out value6))
                            {
                                throw new StepFailedException(StepDescription, string.Format("{0} is not a valid pump speed for command {1}", fields[3], fields[0]));
                            }
                            if (fields[4].ToUpper() != "CONSTANT" && fields[4].ToUpper() != "DYNAMIC")
                                throw new StepFailedException(StepDescription, string.Format("{0} is not a valid speed type for command {1}. Valid inputs: CONSTANT or DYNAMIC.", fields[4], fields[0]));
                            _listOfStepsParameters.Add(fields);
                            break;
                        // Accepts positions 1–6; SetSelectorValvePosition checks the same range
                        // again before rotating.
                        case "SELECTOR_VALVE_POSITION":
                            if (fields.Length < 2)
                                throw new StepFailedException(StepDescription, string.Format("Not enough parameters for command {0}", fields[0]));
                            int value7 = 0;
                            if (Int32.TryParse(fields[1], out value7))
                            {
                                if (value7 < 1 || value7 > 6)
                                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid piston pump id for command {1}. Valid inputs: 1, 2, 3, 4, 5, or 6.", fields[1], fields[0]));
                            }
                            else
                            {
                                throw new StepFailedException(StepDescription, string.Format("{0} is not a valid piston pump id for command {1}. Valid inputs: 1, 2, 3, 4, 5, or 6.", fields[1], fields[0]));
                            }
                            _listOfStepsParameters.Add(fields);
                            break;
                        // The value is in milliseconds, because Wait passes it straight to
                        // Thread.Sleep.
                        case "WAIT":
                            if (fields.Length < 2)
                                throw new StepFailedException(StepDescription, string.Format("Not enough parameters for command {0}", fields[0]));
                            int value8 = 0;
                            if (!Int32.TryParse(fields[1], out value8))
                            {
                                throw new StepFailedException(StepDescription, string.Format("{0} is not a valid input for command {1}", fields[1], fields[0]));
                            }
                            _listOfStepsParameters.Add(fields);
                            break;
                        // Any other first field makes a comment row: it is stored with its
                        // original text and only logged when run.
                        default:
                            fields[0] = firstField;
                            _listOfStepsParameters.Add(fields);
                            break;
                    }
                }

                // Checked after the whole file is read, so every unbalanced block kind is reported
                // together in one exception.
                var error_string = new List<string>();
                if (_isLoopFlagComplete != 0)
                    error_string.Add("Missing one or more #LOOP_END flag");
                if (_isWellFlagComplete != 0)
                    error_string.Add("Missing one or more #WELL_PROCESS_END flag");
                if (_isSimulFlagComplete != 0)
                    error_string.Add("Missing one or more #SIMULTANEOUS_END flag");

                if (error_string.Count > 0)
                    throw new StepFailedException(StepDescription, string.Format("\nPlease check your CSV protocol, the following issue(s) have been picked up:\n{0}",
                        string.Join("\n", error_string.ToArray())));
            }            
        }

        private void CreateReportFolderAndStartRedBox()
        {
            // Unless both paths are set nothing is created, and _newPeakDataLoc and _RedBoxDataLoc
            // stay null.
            if (!string.IsNullOrEmpty(_peakFolderLoc) && !string.IsNullOrEmpty(_localRedBoxPath))
            {
                DateTime now = DateTime.Now;
                // The folder name joins the serial number, the protocol name and the start time as
                // day, month abbreviation, year and time, under the report base directory.
                _protocolReportFolderPath = Path.Combine(Dna2DLib.Utils.MTS_REPORT_BASE_DIR,
                                                    string.Format("{0}_{1}_{2}", _serialNumber.Get(), _protocolName, now.ToString("ddMMMyyyy_HH-mm-ss")));
                System.IO.Directory.CreateDirectory(_protocolReportFolderPath);

                _newPeakDataLoc = Path.Combine(_protocolReportFolderPath, "PeakData");
                Directory.CreateDirectory(_newPeakDataLoc);

                _RedBoxDataLoc = Path.Combine(_protocolReportFolderPath, "RedBoxData");
                Directory.CreateDirectory(_RedBoxDataLoc);

                var MetricsFolder = Path.Combine(_RedBoxDataLoc, "Metrics");
                Directory.CreateDirectory(MetricsFolder);

                var QLBsFolder = Path.Combine(_RedBoxDataLoc, "QLBs");
                Directory.CreateDirectory(QLBsFolder);

                // The viewer config must exist in the viewer folder; its METRICDIR, BACKUPDIR and
                // EXECUTE lines are replaced and every other line is copied as read.
                var RedBoxConfigLoc = Path.Combine(_localRedBoxPath, "dna2signal.cfg");
                StringBuilder NewRedBoxConfig = new StringBuilder();
                using (StreamReader file = new StreamReader(RedBoxConfigLoc))
                {
                    string line = file.ReadLine();
                    while (line != null) {

                        // Each pattern is anchored at the start of the line and is case-sensitive,
                        // so an indented or lower-case key is copied unchanged.
                        if (Regex.IsMatch(line, @"^METRICDIR"))
                        {
                            // Backslashes in the written paths become forward slashes.
                            NewRedBoxConfig.AppendLine(string.Format("METRICDIR = '{0}'", MetricsFolder.Replace(@"\", "/")));
                        }
                        else if (Regex.IsMatch(line, @"^BACKUPDIR"))
                        {
                            NewRedBoxConfig.AppendLine(string.Format("BACKUPDIR = '{0}'", QLBsFolder.Replace(@"\", "/")));
                        }
                        else if (Regex.IsMatch(line, @"^EXECUTE"))
                        {
                            NewRedBoxConfig.AppendLine("EXECUTE = 'listen_detector'");
                        }
                        else
                        {
                            NewRedBoxConfig.AppendLine(line);
                        }
                        line = file.ReadLine();
                    }
                }

                // The rebuilt text overwrites the same config file in place.
                using (StreamWriter file = new StreamWriter(Path.Combine(_localRedBoxPath, "dna2signal.cfg")))
                {
                    file.Write(NewRedBoxConfig.ToString());
                }

                // The viewer is started only where it is installed.
                var viewer = Path.Combine(_localRedBoxPath, "dna2viewer.exe");
                if (File.Exists(viewer))
                    Process.Start(viewer);
            }
        }

        /// <summary>
        /// Copies the per-well template files for the selected wells into PeakData, then stamps
        /// each copy with run metadata. The original files are not changed. Like the report
        /// folder, it runs only when both the peak template path and the viewer path are set.
        /// </summary>
        private void ProcessPeakJsonFile()
        {
            if (!string.IsNullOrEmpty(_peakFolderLoc) && !string.IsNullOrEmpty(_localRedBoxPath))
            {
                DateTime now = DateTime.Now;
                foreach (var row in _rows)
                {
                    foreach (var col in _cols)
                    {
                        var wellId = string.Format("{0}{1:00}", ((char)(64 + row)).ToString(), col);
                        // Only the exact name <well>.ddpeakjson matches, so a selected well with
                        // no template file is skipped.
                        var files = Directory.GetFiles(_peakFolderLoc, wellId + ".ddpeakjson");
                        foreach (var file in files)
                        {
                            var originalFileLoc = file;
                            var fileNameNoPath = Path.GetFileName(originalFileLoc);
                            // File.Copy is called without overwrite, so it throws if a file of
                            // that name is already in PeakData.
                            File.Copy(originalFileLoc, Path.Combine(_newPeakDataLoc, fileNameNoPath));
                        }
                    }        
                }

                // Update:
                // 1. MTS Version
                // 2. User + Computer name
                // 3. PlateUUID - same for all wells
                // 4. WellUUID - random
                // 5. DateTime - = file processing
                // 6. Notes - PlateSerialNumber_ProtocolName
                var filesToUpdate = Directory.GetFiles(_newPeakDataLoc, "*.ddpeakjson");
                // One PlateUUID is shared by every file in this run, while each file gets its own
                // WellUUID.
                string plateUUID = Guid.NewGuid().ToString();
                foreach (var file in filesToUpdate)
                {
                    var fileLoc = file;
                    var text = File.ReadAllText(fileLoc);
                    var jsonDict = Formatting.JsonToDictionary(text);
                    // Each template must hold GeneralInfo.Software, PlateInfo.WellInfo and
                    // FileInfo objects; a missing key makes the dictionary indexer throw
                    // KeyNotFoundException.
                    var genInfo = jsonDict["GeneralInfo"] as Dictionary<string, object>;
                    var sw = genInfo["Software"] as Dictionary<string, object>;
                    sw["Name"] = "MTS";
                    sw["Version"] = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    genInfo["Computer"] = Environment.MachineName;
                    genInfo["User"] = Environment.UserName;
                    var plateInfo = jsonDict["PlateInfo"] as Dictionary<string, object>;
                    plateInfo["PlateUUID"] = plateUUID;
                    var wellInfo = plateInfo["WellInfo"] as Dictionary<string, object>;
                    wellInfo["WellUUID"] = Guid.NewGuid().ToString();
                    var fileInfo = jsonDict["FileInfo"] as Dictionary<string, object>;
                    // Every file gets the same timestamp, taken once before the copy loop.
                    fileInfo["DateTime"] = now.ToString("yyyy-MM-ddTHH:mm:ssK");
                    fileInfo["Notes"] = string.Format("{0}_{1}", _serialNumber.Get(), _protocolName);

                    var UpdatedtextJSON = Formatting.DictionaryToJson(jsonDict);
                    File.WriteAllText(fileLoc, UpdatedtextJSON);
                }
            }
        }

        /// <summary>
        /// Called with null for the whole protocol and recursively with the body of each block.
        /// Block cases move i forward themselves, so the outer for loop resumes on the row after
        /// the block's END marker.
        /// </summary>
        private void RunProtocol(List<string[]> steps = null)
        {
            if (steps == null)
                steps = _listOfStepsParameters;

            for (int i=0; i < steps.Count; i++)
            {
                var step = steps[i];
                switch (step[0])
                {
                    case "#LOOP_START":
                        List<string[]> loopStep = new List<string[]>();
                        int loopRepetition = 0;
                        // A count of 0 or less leaves the body unrun, though i still moves past
                        // it.
                        Int32.TryParse(step[1], out loopRepetition);
                        Logger.Info("Step: {0} - N={1}", step[0], loopRepetition);
                        i++;
                        step = steps[i];
                        // The body is every row up to the #LOOP_END that closes this loop; the
                        // START and END markers of a loop nested inside are counted so its END
                        // stays in the body. If no END marker is found, steps[i] throws an
                        // ArgumentOutOfRangeException.
                        int loopDepth = 0;
                        while(loopDepth > 0 || !step[0].Equals("#LOOP_END"))
                        {
                            loopDepth += step[0].Equals("#LOOP_START") ? 1 : step[0].Equals("#LOOP_END") ? -1 : 0;
                            loopStep.Add(step);
                            i++;
                            step = steps[i];
                        }
                        // Example: rows LOOP_START 2, A, LOOP_START 3, B, LOOP_END, LOOP_END give
                        // the body A, LOOP_START 3, B, LOOP_END, so A runs 2 times and B 2 × 3 = 6
                        // times.
                        for (int j=0; j < loopRepetition; j++)
                            RunProtocol(loopStep);
                        Logger.Info("Step: {0}", step[0]);
                        break;
                    case "#WELL_PROCESS_START":
                        List<string[]> defaultStep = new List<string[]>();
                        Logger.Info("Step: {0}", step[0]);
                        i++;
                        step = steps[i];

                        // A well block nested inside is kept whole in the body, its END marker
                        // included.
                        int wellDepth = 0;
                        while (wellDepth > 0 || !step[0].Equals("#WELL_PROCESS_END"))
                        {
                            wellDepth += step[0].Equals("#WELL_PROCESS_START") ? 1 : step[0].Equals("#WELL_PROCESS_END") ? -1 : 0;
                            defaultStep.Add(step);
                            i++;
                            step = steps[i];
                        }

                        // Each selected well runs the whole body once, in the order the rows and
                        // then the columns were listed in the CSV.
                        foreach (var row in _rows)
                        {
                            foreach (var col in _cols)
                            {
                                // The refill comes before a well, only when eight wells have run
                                // since the last fill: with 12 wells, one refill happens just
                                // before the ninth.
                                if (_numberOfWellProcessed == _numberOfWellsBetweenRefill)
                                {
                                    FillOilReservoir();
                                    _numberOfWellProcessed = 0;
                                }
                                // Example: row 8, column 12 gives 7 × 12 + 12 = 96, the last well.
                                _currentWell = ((row - 1) * 12) + col;  
                                RunProtocol(defaultStep);
                                _numberOfWellProcessed += 1;
                            }
                        }
                        Logger.Info("Step: {0}", step[0]);
                        break;
                    case "#SIMULTANEOUS_START":
                        var brs = new List<Task>();
                        Logger.Info("Step: {0}", step[0]);

                        i++;
                        step = steps[i];
                        // Each row up to #SIMULTANEOUS_END starts at once as its own task. A block
                        // inside (a loop, well or simultaneous block) is handed over whole, with its
                        // body up to its own END marker, as one task.
                        while (!step[0].Equals("#SIMULTANEOUS_END"))
                        {
                            // tempStep is a new list on each pass, so each task's lambda captures
                            // its own rows.
                            List<string[]> tempStep = new List<string[]>() { step };
                            int simulDepth = step[0].EndsWith("_START") ? 1 : 0;
                            while (simulDepth > 0)
                            {
                                i++;
                                step = steps[i];
                                tempStep.Add(step);
                                // Any command ending in _START or _END changes the depth here, so
                                // a row is treated as a marker by its suffix alone.
                                simulDepth += step[0].EndsWith("_START") ? 1 : step[0].EndsWith("_END") ? -1 : 0;
                            }
                            // The tasks run in parallel on this same instance and share its
                            // fields, including _currentWell and the refill counter.
                            brs.Add(Task.Run(() => RunProtocol(tempStep)));
                            i++;
                            step = steps[i];
                        }
                        // Waits for every task; if any task failed, Task.WaitAll throws an
                        // AggregateException holding the task exceptions.
                        Task.WaitAll(brs.ToArray());
                        Logger.Info("Step: {0}", step[0]);
                        break;
                    case "POP_UP_MESSAGE":
                        string message = step[1];
                        // <LF> in the CSV text stands for a line break.
                        if (message.Contains("<LF>"))
                        {
                            message = message.Replace("<LF>", "\n");
                        }
                        // Cancel asks for confirmation: Yes ends the run with StepFailedException,
                        // and No carries on with the next row.
                        DialogResult result = MessageBox.Show(message, "Info", MessageBoxButtons.OKCancel);
                        if (result == DialogResult.Cancel)
                        {
                            result = MessageBox.Show("Are you sure you want to stop the run?", "Warning", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                                throw new StepFailedException(StepDescription, "Step aborted by user.");
                        }
                        break;
                    case "POP_UP_VISUAL_INSTRUCTION":
                        // Takes every field after the instruction text as an image entry.
                        string[] images = step.Skip(2).Take(step.Length - 2).ToArray();
                        string instruction = step[1];
                        if (instruction.Contains("<LF>"))
                        {
                            instruction = instruction.Replace("<LF>", "\n");
                        }
                        VisualInstructionsDialog dialog = new VisualInstructionsDialog("Instruction", instruction, images);
                        dialog.ShowDialog();
                        if (dialog.WasCancelled())
                        {
                            throw new StepFailedException(StepDescription, "Instruction aborted by user.");
                        }
                        break;
                    case "HOME_STAGE_XYZ":
                        HomeStageXYZ();
                        break;
                    case "VERIFY_PLATE_ON_DR":
                        VerifyPlateOnDrPlateHolder();
                        break;
                    case "VERIFY_PLATE_NOT_ON_DR":
                        VerifyPlateNotOnDrPlateHolder();
                        break;
                    case "FILL_OIL_RESERVOIR":
                        FillOilReservoir();
                        break;
                    case "HOME_PISTON_PUMP":
                        int homePumpNumber = 0;
                        Int32.TryParse(step[1], out homePumpNumber);
                        HomePistonPump(homePumpNumber);
                        break;
                    case "XY_GOTO_WELL":
                        // Z is homed before every XY move, both to a well and to the waste well.
                        HomeStageZ();
                        XYGoToWell();
                        break;
                    case "XY_GOTO_WASTE_WELL":
                        HomeStageZ();
                        XYGoToWasteWell();
                        break;
                    case "Z_BOTTOM_FIND_AND_RETRACT":
                        ZBottomFindAndRetract();
                        break;
                    case "Z_GOTO_RETRACT_POSITION":
                        ZGoToRetractPosition();
                        break;
                    case "Z_GOTO_RINSE_POSITION":
                        ZGoToRinsePosition();
                        break;
                    case "Z_GOTO_SALVATION_POSITION":
                        ZGoToSalvationPosition();
                        break;
                    case "Z_GOTO_VENT_WELL_POSITION":
                        ZGoToVentWellPosition();
                        break;
                    case "Z_GOTO_WASTE_POSITION":
                        ZGoToWastePosition();
                        break;
                    case "FLUIDICS_PICKUP_AND_READ":
                        // Recovers row and column from _currentWell: 15 gives row ⌈15 / 12⌉ = 2
                        // and column (14 mod 12) + 1 = 3, so "B03", the same name
                        // ProcessPeakJsonFile used when copying templates.
                        int rowNumber = (int)Math.Ceiling((double)_currentWell / 12);
                        int colNumber = ((_currentWell - 1) % 12) + 1;
                        var wellLoc = string.Format("{0}{1:00}", ((char)(64 + rowNumber)).ToString(), colNumber);
                        FluidicsPickupAndRead(wellLoc);
                        break;
                    case "PISTON_PUMP_ASPIRATE":
                        int pumpId_asp = 0;
                        // These fields were validated at parse time, so each TryParse here
                        // succeeds.
                        Int32.TryParse(step[1], out pumpId_asp);
                        double volume_asp = 0;
                        Double.TryParse(step[2], out volume_asp);
                        int speed_asp = 0;
                        Int32.TryParse(step[3], out speed_asp);

                        // The parser allowed only CONSTANT or DYNAMIC, in any case, so one of the
                        // two branches always sets the option.
                        var speedOption_asp = SpeedOption.CONSTANT;
                        if (step[4].ToUpper() == "CONSTANT")
                            speedOption_asp = SpeedOption.CONSTANT;
                        else if (step[4].ToUpper() == "DYNAMIC")
                            speedOption_asp = SpeedOption.DYNAMIC;
                        Logger.Info("Step: PISTON_PUMP_ASPIRATE - Pump: {0}, Volume: {1}uL, Pump Speed: {2}uL/min, Speed Type: {3}", pumpId_asp, volume_asp, speed_asp, speedOption_asp);

                        // Aspirate and dispense differ only in the direction byte passed to
                        // PistonPump.
                        PistonPump(_pumpDirAspirate, pumpId_asp, volume_asp, speed_asp, speedOption_asp);

                        break; 
                    case "PISTON_PUMP_DISPENSE":
                        int pumpId_disp = 0;
                        Int32.TryParse(step[1], out pumpId_disp);
                        double volume_disp = 0;
                        Double.TryParse(step[2], out volume_disp);
                        int speed_disp = 0;
                        Int32.TryParse(step[3], out speed_disp);

                        var speedOption_disp = SpeedOption.CONSTANT;
                        if (step[4].ToUpper() == "CONSTANT")
                            speedOption_disp = SpeedOption.CONSTANT;
                        else if (step[4].ToUpper() == "DYNAMIC")
                            speedOption_disp = SpeedOption.DYNAMIC;
                        Logger.Info("Step: PISTON_PUMP_DISPENSE - Pump: {0}, Volume: {1}uL, Pump Speed: {2}uL/min, Speed Type: {3}", pumpId_disp, volume_disp, speed_disp, speedOption_disp);

                        PistonPump(_pumpDirDispense, pumpId_disp, volume_disp, speed_disp, speedOption_disp);

                        break;
                    case "AMBIENT_OIL_VALVE_STATE":
                        SetAmbientOilValveState(step[1]);
                        break;
                    case "PUMP1_VALVE_STATE":
                        SetPump1ValveState(step[1]);
                        break;
                    case "SET_WASTE_PUMP_STATE":
                        // The waste pump and waste select steps are skipped without a message when
                        // the bottle and fan controller is not present. In simulation that
                        // container is never created, and the step shows its message box.
                        if (_simulation || BottleAndFanController.BottleAndFanController != null)
                            SetWastePumpState(step[1]);
                        break;
                    case "WASTE_SELECT_VALVE_STATE":
                        if (_simulation || BottleAndFanController.BottleAndFanController != null)
                            SetWasteSelectValveState(step[1]);
                        break;
                    case "WASTE_VALVE_STATE":
                        SetWasteValveState(step[1]);
                        break;
                    case "SELECTOR_VALVE_POSITION":
                        SetSelectorValvePosition(step[1]);
                        break;
                    case "WAIT":
                        int waittime = 0;
                        Int32.TryParse(step[1], out waittime);
                        Wait(waittime);
                        break;
                    default:
                        // Comment rows are logged with their fields joined by " - ".
                        Logger.Info("Comment: {0}", string.Join(" - ", step));
                        break;
                }           
            }
        }

        private void HomeStageXYZ()
        {
            Logger.Info("Step: HOME_STAGE_XYZ");

            if (!_simulation)
            {
                // StageError and MotionLimitReached are armed with StageHomed, so a failure ends
                // the wait at once instead of running to the timeout.
                var finishHomingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageHomed));
                finishHomingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishHomingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishHomingEvents.Activate(EventSet.WaitTypes.Any);

                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.HomeStage(), StepDescription, "homing the stage");

                // Homing has to finish within 10 s.
                bool triggered = finishHomingEvents.Wait(10 * 1000);

                if (triggered)
                {
                    // Only the first event counts: StageHomed passes, and either of the other two
                    // fails the step.
                    if (finishHomingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageHomed)
                    {
                        throw new StepFailedException(StepDescription, "stage did not home");
                    }                    
                }
                else
                {
                    throw new StepFailedException(StepDescription, "Homing stage timed out");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Homing Stage XYZ", "Step", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Only warns. After OK the run goes on without checking the sensor again. In simulation
        /// the sensor is not read and the plate is taken as removed.
        /// </summary>
        private void VerifyPlateNotOnDrPlateHolder()
        {
            Logger.Info("Step: VERIFY_PLATE_NOT_ON_DR");
            // Any flag state other than Open counts as a plate still present.
            bool plateDetected = !_simulation && (GetPlateFlagState() == Input1FlagState_e.Open ? false : true);
            if (plateDetected)
            {
                System.Windows.Forms.MessageBox.Show("Plate is STILL on DR Plate Holder. Remove plate and click OK to continue", "Step", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Only prompts. The plate sensor is not read again after OK. In simulation the sensor is
        /// not read and the plate is taken as placed.
        /// </summary>
        private void VerifyPlateOnDrPlateHolder()
        {
            Logger.Info("Step: VERIFY_PLATE_ON_DR");
            // Only Blocked counts as a plate present; any other state shows the prompt.
            bool plateDetected = _simulation || (GetPlateFlagState() == Input1FlagState_e.Blocked ? true : false);
            if (!plateDetected)
            {
                System.Windows.Forms.MessageBox.Show("Plate is NOT on DR plate holder. Place Plate on DR plate holder and click OK to continue", "Step", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Reads input 1 on the Z-axis node, which is used as the plate-present sensor. It has no
        /// simulation branch, so the verify steps do not call it in simulation.
        /// </summary>
        private Input1FlagState_e GetPlateFlagState()
        {
            var plateSensingFlagStatus = Dna2DLib.Utils.CheckForApiError(DRZAxis.DRZAxis.Input1FlagState(), StepDescription, "checking for plate on DR plate holder");
            Input1FlagState_e plateFlagState = (Input1FlagState_e)plateSensingFlagStatus.ParameterByNameAsValue("State").enum8;
            return plateFlagState;
        }

        private void ReturnDRToNormalMode()
        {
            if (!_simulation)
            {
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterNormalState(), StepDescription, "entering normal state");
            }
        }

        /// <summary>
        /// Homes only Z, in the out-of-flag direction, and waits up to 5 min. In simulation nothing
        /// moves, and the XY move that follows shows its message box.
        /// </summary>
        private void HomeStageZ()
        {
            if (_simulation)
                return;
            EventSet events = MotorUtils.AxisEventsSet(NodeIds.AxisZ);
            events.Activate(EventSet.WaitTypes.Any);
            // Convert the mm/s speed to microsteps/cycle, which the DR expects
            double speed = Math.Round(_ZHomingSpeed / (_ZmmPerMicroStep * 16));
                        
            // Example: a homing speed of 8 and 0.005 per microstep give 8 / (0.005 × 16) = 100.
            Dna2DLib.Utils.CheckForApiError(DRZAxis.Axis.Home(_ZDirUp, (float)speed), "Homing Z stage", "");
            bool triggered = events.Wait(5 * 60 * 1000);

            if (triggered)
            {
                if (events.EventsTriggered[0].EventId != (byte)AxisEvents.AxisHomed)
                {
                    throw new StepFailedException(StepDescription, "Homing Z Axis failed");
                }                
            }
            else
            {
                throw new StepFailedException(StepDescription, "Homing Z Axis timed out");
            }
        }

        private void HomePistonPump(int pumpNumber)
        {
            Logger.Info("Step: HOME_PISTON_PUMPS - Pump: {0}", pumpNumber);
            if (!_simulation)
            {
                EventSet events;
                // Any number other than 1 waits on pump 2's events; the parser allows only 1 or 2.
                if (pumpNumber == 1)
                    events = MotorUtils.AxisEventsSet(NodeIds.PistonPump1);
                else
                    events = MotorUtils.AxisEventsSet(NodeIds.PistonPump2);
                events.Activate(EventSet.WaitTypes.Any);
                // Homes toward the out-of-flag direction at the home speed read in
                // InitializeNodes; pumpNumber − 1 picks the entry in PistonPumps.
                PistonPumps[pumpNumber - 1].Axis.Home(_pistonPumpDirOutOfFlag, _pistonPumpHomeSpeed_uLPerMin);

                // The pump must report within 60 s, and AxisHomed must be the first event.
                bool triggered = events.Wait(60 * 1000);
                if (triggered)
                {
                    if (events.EventsTriggered[0].EventId != (byte)AxisEvents.AxisHomed)
                    {
                        throw new StepFailedException(StepDescription, "stage did not home");
                    }                   
                }
                else
                {
                    throw new StepFailedException(StepDescription, string.Format("Homing Piston Pump {0} timed out", pumpNumber));
                }

                // A 200 ms pause follows a successful home.
                Thread.Sleep(200);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Homing Piston Pump {0}", pumpNumber), "Step", MessageBoxButtons.OK);
            }
        }

        private void FillOilReservoir()
        {
            Logger.Info("Step: FILL_OIL_RESERVOIR");
            if (!_simulation)
            {
                const double SECONDS_PER_ML = 2500;

                const uint DEFAULT_APPROVAL_WAIT_TIMEOUT_MS = 1000;
                const uint REQUEST_DR_OIL_TIMEOUT = (uint)SECONDS_PER_ML;
                const uint OIL_PUMP_TIME_DIVISOR = 250;
                // 2500 / 250 = 10, so each pass runs the oil pump for 10 s; 2500 is also passed as
                // the oil request timeout.
                int OIL_PUMP_SECONDS = (int)SECONDS_PER_ML / (int)OIL_PUMP_TIME_DIVISOR;
                bool oilApproved = false;

                if (DRFluidicsController.DRFluidicsController == null)
                {
                    throw new StepFailedException(StepDescription, "FillReservoir - DR Fluidics Controller node not found");
                }
                var reservoirFlag = Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.GetLiquidLevelSensor(), StepDescription, "checking reservoir level");
                // A sensor value of 0 means the reservoir needs oil: the loop pumps until the
                // sensor reads anything else, with no limit on the number of passes.
                float reservoirFlagState = reservoirFlag.ParameterByNameAsDecimal("value");

                while (reservoirFlagState == 0)
                {
                    // Without the bottle and fan controller, the pump runs with no request before
                    // it and no release after it.
                    if (BottleAndFanController.BottleAndFanController != null)
                    {
                        var respAndFanControllerEvents = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_APPROVED));
                        respAndFanControllerEvents.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_DENIED));
                        respAndFanControllerEvents.Add(new Event(NodeIds.BottleAndFanController ,ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_BOTTLE_ERROR_WITH_PAYLOAD));
                        respAndFanControllerEvents.Activate(EventSet.WaitTypes.Any);

                        Dna2DLib.Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.RequestDrOil(REQUEST_DR_OIL_TIMEOUT), StepDescription, "Requesting DR oil");

                        // The approval must arrive within 1 s; a denial or bottle error as the
                        // first event fails the step.
                        bool requestDrOilTriggered = respAndFanControllerEvents.Wait(DEFAULT_APPROVAL_WAIT_TIMEOUT_MS);

                        if (requestDrOilTriggered)
                        {
                            if (respAndFanControllerEvents.EventsTriggered[0].EventId != (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_APPROVED)
                            {
                                throw new StepFailedException(StepDescription, "DR oil not approved");
                            }
                            else
                            {
                                // Tells the release block below that a request was granted; once
                                // set it stays true for later passes in this call.
                                oilApproved = true;
                            }
                        }
                        else
                        {
                            throw new StepFailedException(StepDescription, "Request for DR oil timed out");
                        }
                    }

                    //OilPumpStart
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.OilPumpStart(), StepDescription, "turning on the oil pump");
                    
                    //Wait
                    Thread.Sleep(OIL_PUMP_SECONDS * 1000);        

                    //OilPumpStop
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.OilPumpStop(), StepDescription, "turning off the oil pump");
                    
                    // The oil is released after each pumping pass, with 1 s to receive
                    // EXTERN_DR_OIL_RELEASED as the first event.
                    if (oilApproved)
                    {

                        EventSet respAndFanEventsRelease = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_RELEASED));
                        respAndFanEventsRelease.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_DENIED));
                        respAndFanEventsRelease.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_BOTTLE_ERROR_WITH_PAYLOAD));
                        respAndFanEventsRelease.Activate(EventSet.WaitTypes.Any);                       

                        Dna2DLib.Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.ReleaseDrOil(), StepDescription, "Releasing DR oil");

                        bool dropOilTriggered = respAndFanEventsRelease.Wait(DEFAULT_APPROVAL_WAIT_TIMEOUT_MS);

                        if (dropOilTriggered)
                        {
                            if (respAndFanEventsRelease.EventsTriggered[0].EventId != (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_RELEASED)
                            {                                
                                throw new StepFailedException(StepDescription, "DR oil release failed");
                            }  
                        }
                        else
                        {
                            throw new StepFailedException(StepDescription, "DR oil release timed out");
                        }
                    }

                    // The sensor is read again after each pass to decide whether another pass is
                    // needed.
                    reservoirFlag = Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.GetLiquidLevelSensor(), StepDescription, "checking reservoir level");
                    reservoirFlagState = reservoirFlag.ParameterByNameAsDecimal("value");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Filling Oil Reservoir", "Step", MessageBoxButtons.OK);
            }
        }

        private void PistonPump(byte pumpDirection, int pumpNumber, double volume, int pumpSpeed, SpeedOption speedType)
        {
            if (!_simulation)
            {
                // Example: 0.01 µL per microstep and 50 µL give 5000 microsteps; the sign of the
                // volume is ignored and any fraction is truncated.
                uint no_of_steps =(uint)(Math.Abs(volume) / _mclPerMicroStep);

                // Converts µL/min to microsteps per second: 600 µL/min at 0.01 µL per microstep
                // gives 600 / 0.6 = 1000.
                ushort speed = (ushort)(pumpSpeed / (60 * _mclPerMicroStep));
                
                EventSet satEvents = null;
                // An invalid pump number throws here, before any command is sent.
                if (pumpNumber == 1)
                    satEvents = MotorUtils.AxisEventsSet(NodeIds.PistonPump1);
                else if (pumpNumber == 2)
                    satEvents = MotorUtils.AxisEventsSet(NodeIds.PistonPump2);
                else
                    throw new StepFailedException(StepDescription, "Invalid piston pump number");
                satEvents.Activate(EventSet.WaitTypes.Any);

                if (speedType == SpeedOption.CONSTANT)
                    Dna2DLib.Utils.CheckForApiError(PistonPumps[pumpNumber - 1].Axis.PositionAtConstantSpeed(pumpDirection, speed, no_of_steps), 
                        "Moving pump at constant speed", "");
                else
                    Dna2DLib.Utils.CheckForApiError(PistonPumps[pumpNumber - 1].Axis.PositionAtDynamicSpeed(pumpDirection, speed, no_of_steps),
                        "Moving pump at dynamic speed", "");

                // Success means AxisSettled is the first event within the 5 min.
                bool satTriggered = satEvents.Wait(5 * 60 * 1000); // 5 minute timeout

                if (satTriggered)
                {
                    if (satEvents.EventsTriggered[0].EventId != (byte)AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription, "Piston Pump aspirate/dispense failed");
                    }

                    var motorPosition = Dna2DLib.Utils.CheckForApiError(PistonPumps[pumpNumber - 1].Axis.CurrentLogicalPosition(),
                        StepDescription, "Get current motor logical position");
                }
                else
                {
                    throw new StepFailedException(StepDescription, "Piston Pump aspirate/dispense timed out");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running Piston Pump", "Step", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Moves XY to _currentWell. The stage takes a zero-based index, so well 1 is sent as 0.
        /// Waits up to 1 min. A timeout fails the step, as it does for the Z moves.
        /// </summary>
        private void XYGoToWell()
        {
            Logger.Info("Step: XY_GOTO_WELL - Well {0}", _currentWell);

            if (!_simulation)
            {
                var finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageSettled));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                // The cast to byte sends wells 1–96 as 0–95.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.GoToWell((byte)(_currentWell - 1)), StepDescription, string.Format("going to well {0}", _currentWell));

                bool triggered = finishMovingEvents.Wait(1 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageSettled)
                    {
                        throw new StepFailedException(StepDescription, string.Format("stage did not settle at well {0}", _currentWell));
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, string.Format("stage timed out while going to well {0}", _currentWell));
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running XY Go To Well " + _currentWell, "Step", MessageBoxButtons.OK);
            }
        }

        private void XYGoToWasteWell()
        {
            Logger.Info("Step: XY_GOTO_WASTE_WELL");

            if (!_simulation)
            {
                // Same settle, error and limit events as a move to a well, with a 1 min wait.
                var finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageSettled));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.GoToWasteWell(), StepDescription, string.Format("going to waste well"));

                bool triggered = finishMovingEvents.Wait(1 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageSettled)
                    {
                        throw new StepFailedException(StepDescription, string.Format("stage did not settle at waste well"));
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "stage timed out while going to waste well");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running XY Go To Waste Well", "Step", MessageBoxButtons.OK);
            }
        }

        private void RaiseZStageTo(double height)
        {  
            Logger.Info(string.Format("Step: Z_RAISE_STAGE_TO_MM - {0:0.00}",height));
            if (!_simulation)
            {
                
                // The target is measured from the height at home, so height 0 asks for the home
                // height.
                double newheight_t = height + ht_at_home;
                
                // The new B offset is √(L² − h²); height + ht_at_home must not exceed the linkage
                // length for the root to be real.
                double newbh_n_t = Math.Sqrt((linksq - newheight_t * newheight_t));
                
                double newblx_n_t = b_value_at_home - newbh_n_t;
                
                var getCurrLogicalPos = Dna2DLib.Utils.CheckForApiError(DRZAxis.Axis.CurrentLogicalPosition(),
                    StepDescription, "Get current motor logical position");
                double currLogicalPos = 0.0;
                // The logical position in mm is the negated StepCount times mm per microstep.
                currLogicalPos = -getCurrLogicalPos.ParameterByNameAsDecimal("StepCount") * _ZmmPerMicroStep;
                // This difference is in mm; the next line divides it by mm per microstep and
                // rounds it.
                double microSTepsToGo = newblx_n_t - currLogicalPos;

                // Example: home B value 20 and height 2: 25.29 + 2 = 27.29, √(1039.74 − 744.9) ≈
                // 17.17, target 20 − 17.17 = 2.83 mm; from logical 0 at 0.005 mm per microstep
                // that is 566 microsteps up.
                int microSteps = (int) Math.Round(microSTepsToGo/_ZmmPerMicroStep);
                
                EventSet finishMovingEvents = MotorUtils.AxisEventsSet(NodeIds.AxisZ);
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                // A negative count moves down and any other count up, by its absolute value.
                byte moveDir = microSteps < 0 ? _ZDirDown : _ZDirUp;
                Dna2DLib.Utils.CheckForApiError(DRZAxis.Axis.Position(moveDir, (uint)Math.Abs(microSteps)), "Moving Z Stage to specified height", "");
                bool triggered = finishMovingEvents.Wait(5 * 60 * 1000); // 5 minute timeout
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription, "Stage Z Axis move failed");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "Stage Z Axis move timed out");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Moving Z Stage to height: {0:0.00}mm", height), "Step", MessageBoxButtons.OK);
            }
        }

        private void RaiseZStageBy(double height)
        {
            Logger.Info(string.Format("Step: Z_RAISE_STAGE_BY_MM - {0:0.00}", height));
            if (!_simulation)
            {
                var getCurrLogicalPos = Dna2DLib.Utils.CheckForApiError(DRZAxis.Axis.CurrentLogicalPosition(),          
                    StepDescription, "Get current motor logical position");
                double currLogicalPos = 0.0;
                currLogicalPos = -getCurrLogicalPos.ParameterByNameAsDecimal("StepCount") * _ZmmPerMicroStep;

                // Turns the logical position back into the current B offset, the inverse of the
                // target step in RaiseZStageTo.
                double currentHeight_t = b_value_at_home - currLogicalPos;

                // The current height follows from that offset; the requested rise is added and the
                // result turned back into a B offset and then a logical position.
                double linkage_dist = Math.Sqrt(linksq - currentHeight_t * currentHeight_t);

                double refLinkagePos = linkage_dist + height;

                double newBlx_t = Math.Sqrt(linksq - refLinkagePos * refLinkagePos);

                double newHeadZPos = b_value_at_home - newBlx_t;

                // The relative move in mm, converted to rounded microsteps below; its sign picks
                // the direction.
                double relativeMove = newHeadZPos - currLogicalPos;

                int microSteps = (int)Math.Round(relativeMove / _ZmmPerMicroStep);
                
                EventSet finishMovingEvents = MotorUtils.AxisEventsSet(NodeIds.AxisZ);
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                byte moveDir = microSteps < 0 ? _ZDirDown : _ZDirUp;
                Dna2DLib.Utils.CheckForApiError(DRZAxis.Axis.Position(moveDir, (uint)Math.Abs(microSteps)), "Moving Z Stage to specified height", "");
                bool triggered = finishMovingEvents.Wait(5 * 60 * 1000); // 5 minute timeout
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)AxisEvents.AxisSettled)
                    {
                        throw new StepFailedException(StepDescription, "Stage Z Axis move failed");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "Stage Z Axis move timed out");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Moving Z Stage height by: {0:0.00}mm", height), "Step", MessageBoxButtons.OK);
            }
        }


        private void ZGoToRetractPosition()
        {
            Logger.Info("Step: Z_GOTO_RETRACT_POSITION");

            if (!_simulation)
            {
                var finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageSettled));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.GoToRetractPosition(), StepDescription, "Going to retract position");

                // Moves run by the DR stage itself are judged by StageSettled as the first event;
                // each of these Z moves allows 2 min.
                bool triggered = finishMovingEvents.Wait(2 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageSettled)
                    {
                        throw new StepFailedException(StepDescription, "Failed to get to retract position");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "MTS timed out while going to retract position");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running Z Go To Retract Position", "Step", MessageBoxButtons.OK);
            }
        }

        private void ZGoToRinsePosition()
        {
            Logger.Info("Step: Z_GOTO_RINSE_POSITION");

            if (!_simulation)
            {
                var finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageSettled));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                // Same pattern as the retract move: error and limit events armed alongside
                // StageSettled, the command sent, then up to 2 min of waiting.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.RinseInTheWell(), StepDescription, "Going to rinse position");

                bool triggered = finishMovingEvents.Wait(2 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageSettled)
                    {
                        throw new StepFailedException(StepDescription, "Failed to get to rinse position");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "MTS timed out while going to rinse position");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running Z Go To Rinse Position", "Step", MessageBoxButtons.OK);
            }
        }

        private void ZGoToSalvationPosition()
        {
            Logger.Info("Step: Z_GOTO_SALVATION_POSITION");

            if (!_simulation)
            {
                var finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageSettled));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                // Same event set and 2 min wait as the other stage-driven Z moves.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.GoToSalvationPosition(), StepDescription, "Going to salvation position");

                bool triggered = finishMovingEvents.Wait(2 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageSettled)
                    {
                        throw new StepFailedException(StepDescription, "Failed to get to salvation position");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "MTS timed out while going to salvation position");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running Z Go To salvation Position", "Step", MessageBoxButtons.OK);
            }
        }

        private void ZGoToWastePosition()
        {
            Logger.Info("Step: Z_GOTO_WASTE_POSITION");

            if (!_simulation)
            {
                var finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageSettled));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                // Same event set and 2 min wait as the other stage-driven Z moves.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.RaiseStageToWasteWellPosition(), StepDescription, "Going to waste position");

                bool triggered = finishMovingEvents.Wait(2 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageSettled)
                    {
                        throw new StepFailedException(StepDescription, "Failed to get to waste position");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "MTS timed out while going to waste position");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running Z Go To waste Position", "Step", MessageBoxButtons.OK);
            }
        }

        private void ZGoToVentWellPosition()
        {
            Logger.Info("Step: Z_GOTO_VENT_WELL_POSITION");

            if (!_simulation)
            {
                var finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageSettled));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                // Venting uses the same event set and 2 min wait; StageSettled as the first event
                // counts as success.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.VentTheWell(), StepDescription, "Venting well");

                bool triggered = finishMovingEvents.Wait(2 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageSettled)
                    {
                        throw new StepFailedException(StepDescription, "Failed to vent well");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "MTS timed out while venting well");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running Z Vent Well", "Step", MessageBoxButtons.OK);
            }
        }

        private void ZBottomFindAndRetract()
        {
            Logger.Info("Step: Z_BOTTOM_FIND_AND_RETRACT");

            if (!_simulation)
            {
                EventSet finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageSettled));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                // First phase: move to the bottom search start and wait for StageSettled.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.PositionToStartFindingBottom(), StepDescription, "bottom finding");

                bool triggered = finishMovingEvents.Wait(2 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.StageSettled)
                    {
                        throw new StepFailedException(StepDescription, "stage did not reach the safe height");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "MTS timed out while positioning Z for bottom finding");
                }

                // A fresh event set for the second phase, so the settle from the first phase
                // cannot satisfy it; success here is AtWellBottom.
                finishMovingEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.AtWellBottom));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
                finishMovingEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, (byte)DRStageEvents.MotionLimitReached));
                finishMovingEvents.Activate(EventSet.WaitTypes.Any);

                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.BottomFindAndRetract(), StepDescription, "bottom finding");

                triggered = finishMovingEvents.Wait(2 * 60 * 1000);
                if (triggered)
                {
                    if (finishMovingEvents.EventsTriggered[0].EventId != (byte)DRStageEvents.AtWellBottom)
                    {
                        throw new StepFailedException(StepDescription, "stage did not settle at waste well");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "MTS timed out while bottom finding");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running Z Bottom Find and Retract", "Step", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Points the detector at &lt;PeakData&gt;/&lt;well&gt;.ddpeakjson, starts acquisition,
        /// runs the pickup and read, and stops acquisition on both success and failure. If the
        /// pickup never reports within 5 min, acquisition is stopped and the step fails.
        /// </summary>
        private void FluidicsPickupAndRead(string wellIndex)
        {

            Logger.Info("Step: FLUIDICS_PICKUP_AND_READ - Well " + wellIndex);

            if (!_simulation)
            {
                // The per-well peak file copied and stamped by ProcessPeakJsonFile; the parse-time
                // path check ensures _newPeakDataLoc is set whenever this row exists.
                string csvReportOutputLocIndiPeak = Path.Combine(_newPeakDataLoc, wellIndex + ".ddpeakjson");
                Node detector = _dna2.Client.GetNode(NodeIds.Detector);
                VectorByte filename = new VectorByte(System.Text.Encoding.UTF8.GetBytes(csvReportOutputLocIndiPeak));
                // The target file name is sent with the data transfer type, as UTF-8 bytes and
                // then as a string, before acquisition starts.
                detector.Transfer(DetectorBulkTransferTypes.BulkTypeDataTransfer, filename);
                detector.Transfer(DetectorBulkTransferTypes.BulkTypeDataTransfer, csvReportOutputLocIndiPeak);

                DetectorStartAquisition(DetectorDataProcessingMode.FilteringAndDecimatedPeak);

                EventSet fluidTriggersEvents = new EventSet(new Event(NodeIds.DRFluidicsController, ServiceTypes.DRFluidicsRoutines, (byte)DRFluidicsRoutinesEvents.PICKUP_AND_READ_FLUIDICS_COMPLETE));
                fluidTriggersEvents.Add(new Event(NodeIds.DRFluidicsController, ServiceTypes.DRFluidicsRoutines, (byte)DRFluidicsRoutinesEvents.ROUTINES_ERROR_WITH_PAYLOAD));

                fluidTriggersEvents.Activate(EventSet.WaitTypes.Any);
                // The skin type from the CSV goes to PickupAndRead as a byte; with no
                // SAMPLE_SKIN_TYPE row it is the enum's default value.
                Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsRoutines.PickupAndRead((byte)_sampleSkinType), StepDescription, "Pick up and read samples");

                bool pickupTriggered = fluidTriggersEvents.Wait(5 * 60 *1000);
                if (pickupTriggered)
                {
                    if (fluidTriggersEvents.EventsTriggered[0].EventId != (byte)DRFluidicsRoutinesEvents.PICKUP_AND_READ_FLUIDICS_COMPLETE)
                    {
                        DetectorStopAquisition();
                        throw new StepFailedException(StepDescription, "Pick up and read fail");
                    }                    
                }
                else
                {
                    DetectorStopAquisition();
                    throw new StepFailedException(StepDescription, "Pick up and read timed out");
                }
                DetectorStopAquisition();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Running Fluidics Pick Up and Read - Well " + wellIndex, "Step", MessageBoxButtons.OK);
            }
        }

        private void DetectorStartAquisition(DetectorDataProcessingMode mode)
        {
            Detector.Detector.GetFPGAVersion();

            // Data source, trigger mode and processing mode are all set before the receiver
            // address and the start.
            Detector.Detector.SetDataSource(0, 0, 0, 0, 0);
            Detector.Detector.SetTriggerMode(0);
            Detector.Detector.SetDataProcessingMode((byte)mode);
            
            // The fixed receiver address is parsed and passed through NetworkToHostOrder before
            // SetRawDataReceiverAddress takes it as a uint, with 2000 as the second argument.
            uint redBoxAdd = (uint)IPAddress.NetworkToHostOrder((int)IPAddress.Parse("10.3.98.1").Address);
            Detector.Detector.SetRawDataReceiverAddress(redBoxAdd, 2000);
            Detector.Detector.GetCommunicationStatus();
            Detector.Detector.StartAquisition();
        }

        /// <summary>
        /// The stop event set is armed before StopAquisition is called, so a stop that is confirmed
        /// at once is not missed. Waits up to 2 min, and the outcome is not checked.
        /// </summary>
        private void DetectorStopAquisition()
        {
            EventSet stopAqEvents = new EventSet(new Event(NodeIds.Detector, ServiceTypes.Detector, (byte)DetectorEvents.AquistionDone));
            stopAqEvents.Activate(EventSet.WaitTypes.Any);

            Detector.Detector.StopAquisition();
            bool stopAqTriggered = stopAqEvents.Wait(2 * 60 * 1000);
        }

        private void SetPump1ValveState(string state)
        {
            Logger.Info("Step: PUMP1_VALVE_STATE - {0}", state);

            if (!_simulation)
            {
                // The parser already limited the value to ON or OFF, so the final else is reached
                // only when this is called with some other word.
                if (state.ToUpper() == "ON")
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.Pump1ValveOn(), StepDescription, "turning on pump 1 valve");
                else if (state.ToUpper() == "OFF")
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.Pump1ValveOff(), StepDescription, "turning off pump 1 valve");
                else
                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid valve state", state));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Setting Pump 1 Valve State to " + state, "Step", MessageBoxButtons.OK);
            }
        }

        private void SetWasteValveState(string state)
        {
            Logger.Info("Step: WASTE_VALVE_STATE - {0}", state);

            if (!_simulation)
            {
                // Same ON and OFF matching as the other valve setters, in any case.
                if (state.ToUpper() == "ON")
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WasteValveOn(), StepDescription, "turning on waste valve");
                else if (state.ToUpper() == "OFF")
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WasteValveOff(), StepDescription, "turning off waste valve");
                else
                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid valve state", state));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Setting Waste Valve State to " + state, "Step", MessageBoxButtons.OK);
            }
        }

        private void SetAmbientOilValveState(string state)
        {
            Logger.Info("Step: AMBIENT_OIL_VALVE_STATE - {0}", state);

            if (!_simulation)
            {
                // Same ON and OFF matching as the other valve setters, in any case.
                if (state.ToUpper() == "ON")
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.AmbientOilValveOn(), StepDescription, "turning on ambient oil valve");
                else if (state.ToUpper() == "OFF")
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.AmbientOilValveOff(), StepDescription, "turning off ambient oil valve");
                else
                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid valve state", state));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Setting Ambient Oil Valve State to " + state, "Step", MessageBoxButtons.OK);
            }
        }

        private void SetSelectorValvePosition(string position)
        {
            Logger.Info("Step: SELECTOR_VALVE_POSITION - {0}", position);

            if (!_simulation)
            {
                // Convert.ToUInt16 throws on text that is not a whole number from 0 to 65535; the
                // range check then narrows it to 1–6.
                ushort valvePos = Convert.ToUInt16(position);
                if (valvePos >= 1 && valvePos <= 6)
                {
                    // Rotates the selector with 0 as the first argument, then pauses 2 s before
                    // the next row.
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.RotateSelectorValve(0, valvePos), StepDescription, "setting rotator valve to position " + position);
                    Thread.Sleep(2000);
                }
                else
                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid valve position", position));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Setting Selector Valve position to " + position, "Step", MessageBoxButtons.OK);
            }
        }

        private void SetWasteSelectValveState(string state)
        {
            Logger.Info("Step: WASTE_SELECT_VALVE_STATE - {0}", state);

            if (!_simulation)
            {
                // Same ON and OFF matching as the other valve setters, in any case.
                if (state.ToUpper() == "ON")
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WasteSelectValveOn(), StepDescription, "turning on waste selection valve");
                else if (state.ToUpper() == "OFF")
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WasteSelectValveOff(), StepDescription, "turning off waste selection valve");
                else
                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid valve state", state));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Setting Waste Selection valve state to " + state, "Step", MessageBoxButtons.OK);
            }
        }

        private void SetWastePumpState(string state)
        {
            Logger.Info("Step: SET_WASTE_PUMP_STATE - {0}", state);

            if (!_simulation)
            {
                // Responses may take up to 1000 × 60 × 3 = 180000 ms, 3 min; 1000 is passed as the
                // waste request's own timeout.
                const uint DEFAULT_RESPONSE_WAIT_TIMEOUT_MS = 1000 * 60 * 3;
                const uint REQUEST_DR_WASTE_TIMEOUT = 1000;

                if (state.ToUpper() == "ON")
                {
                    // ON first asks for waste approval when the bottle and fan controller exists,
                    // and starts the pump only after EXTERN_WASTE_DR_APPROVED arrives as the first
                    // event.
                    if (BottleAndFanController.BottleAndFanController != null)
                    {
                        var respAndFanEventsApproved = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_APPROVED));
                        respAndFanEventsApproved.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_DENIED));
                        respAndFanEventsApproved.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_BOTTLE_ERROR_WITH_PAYLOAD));
                        respAndFanEventsApproved.Activate(EventSet.WaitTypes.Any);
                        Dna2DLib.Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.RequestWasteForDr(REQUEST_DR_WASTE_TIMEOUT), StepDescription, "Requesting DR waste");

                        bool requestDrWasteTriggered = respAndFanEventsApproved.Wait(DEFAULT_RESPONSE_WAIT_TIMEOUT_MS);

                        if (requestDrWasteTriggered)
                        {
                            if (respAndFanEventsApproved.EventsTriggered[0].EventId != (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_APPROVED)
                            {
                                throw new StepFailedException(StepDescription, "DR waste not approved");
                            }
                        }
                        else
                        {
                            throw new StepFailedException(StepDescription, "Request for DR waste timed out");
                        }
                    }
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WastePumpStart(), StepDescription, "starting the DR waste pump");
                }
                else if (state.ToUpper() == "OFF")
                {
                    // OFF stops the pump before releasing the waste, the reverse of the ON order.
                    Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WastePumpStop(), StepDescription, "stopping the DR waste pump");
                    
                    if (BottleAndFanController.BottleAndFanController != null)
                    {
                        var respAndFanEventsDrop = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_RELEASED));
                        respAndFanEventsDrop.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_DENIED));
                        respAndFanEventsDrop.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_BOTTLE_ERROR_WITH_PAYLOAD));
                        respAndFanEventsDrop.Activate(EventSet.WaitTypes.Any);
                        Dna2DLib.Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.ReleaseWasteForDr(), StepDescription, "Releasing DR waste");

                        bool dropOilTriggered = respAndFanEventsDrop.Wait(DEFAULT_RESPONSE_WAIT_TIMEOUT_MS);

                        if (dropOilTriggered)
                        {
                            if (respAndFanEventsDrop.EventsTriggered[0].EventId != (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_RELEASED)
                            {
                                throw new StepFailedException(StepDescription, "DR waste release failed");
                            }
                        }
                        else
                        {
                            throw new StepFailedException(StepDescription, "DR waste release timed out");
                        }
                    }
                }
                else
                    throw new StepFailedException(StepDescription, string.Format("{0} is not a valid valve state", state));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Setting Waste Pump state to " + state, "Step", MessageBoxButtons.OK);
            }
        }

        private void Wait(int waitTime)
        {
            // In simulation a message box replaces the wait and nothing is logged.
            if (!_simulation)
            {
                Logger.Info("Step: WAIT - {0} mseconds", waitTime);
                System.Threading.Thread.Sleep(waitTime);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Waiting for {0} mseconds", waitTime), "Step", MessageBoxButtons.OK);
            }
            
        }
    }
}
