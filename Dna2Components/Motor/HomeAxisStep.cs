/*
 * Homes one selected motor axis as a step the engine runs, together with the factory and prototype
 * that create, save and restore that step. The prototype holds the editor settings (simulation
 * flag, axis, five configuration paths). It is written to and read from XML, and Instantiate turns
 * it into a HomeAxisStep. The factory supplies the Dna2 object that the XML cannot carry, both to
 * new prototypes and to deserialized ones. With simulation off, Execute builds node containers,
 * dispatches on the axis, checks that the needed axis service exists and calls MotorUtils.HomeAxis
 * with an axis-specific timeout; the DG stage first regulates pressure and raises head and
 * heatstaker.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Motor
{
    /// <summary>
    /// Holds the settings copied from the prototype and performs one homing run per Execute call;
    /// the NodeContainer fields are rebuilt on every non-simulated run, so no container from an
    /// earlier run is reused.
    /// </summary>
    public class HomeAxisStep : IStep
    {
        /// <summary>
        /// Values are stored as given and nothing is validated here, so an axis of none or an
        /// unlisted enum value is only rejected when Execute reaches its switch.
        /// </summary>
        public HomeAxisStep(Dna2 dna2, Dna2DLib.Axes axis, 
            string handlerXConfig, string dgLocalControllerConfig, string tcLocalControllerConfig, 
            string drFluidicsControllerConfig, string drMasterConfig, bool simulation)
        {
            _dna2 = dna2;
            _axis = axis;
            _handlerXConfig = handlerXConfig;
            _dgLocalControllerConfig = dgLocalControllerConfig;
            _tcLocalControllerConfig = tcLocalControllerConfig;
            _drFluidicsControllerConfig = drFluidicsControllerConfig;
            _drMasterConfig = drMasterConfig;
            _simulation = simulation;
        }
        /// <summary>
        /// Shared by the factory Description, the prototype ToString and every StepFailedException
        /// thrown in Execute, so a change here shows up in all three places.
        /// </summary>
        public const string StepDescription = "Motor - Home Axis";  

        private Dna2 _dna2;
        private readonly Dna2DLib.Axes _axis;
        private readonly string _handlerXConfig;
        private readonly string _dgLocalControllerConfig;
        private readonly string _tcLocalControllerConfig;
        private readonly string _drFluidicsControllerConfig;
        private readonly string _drMasterConfig;
        private bool _simulation;

        /// <summary>
        /// Main step entry function. Called by dna engine.
        /// </summary>
        async public Task Execute()
        {                   
            // If simulation check box set in step editor
            if (_simulation)
            {
                
            }
            else
            {
                // Initialize cancellationtokensource
                CancellationTokenSource cts = new CancellationTokenSource(60000);
                // Initialize child nodes
                InitializeNodes();

                // Assigned in every case that does not throw, which lets the compiler accept the
                // read after the switch; it records the event HomeAxis returned for the chosen
                // axis.
                AxisEvents axisEvt;
                // Every supported axis follows one pattern: confirm that its container's Axis
                // service is not null, then home it with that axis's node id, direction, homing
                // speed and timeout. Only DG stage adds work before and after homing.
                switch (_axis)
                {
                    // none is the value the prototype constructor sets by default, so a step saved
                    // without choosing an axis fails here with a parameter error before anything
                    // moves.
                    case Dna2DLib.Axes.none:
                        throw new StepFailedException("Parameter", "Axis undefined.");
                    // The three null checks in this case all run before any hardware action, so a
                    // missing service fails the step before pressure is changed or the head is
                    // moved.
                    case Dna2DLib.Axes.DGStage:
                        // explontantions: for the first motion testing the controller might not be www regulated, 
                        // and the stage is not necessarily in its "upper" position which may collide with the head 
                        // when turning the valve, therefore a static pressure is applied, while the valve is turned
                        // to the heater block, and then we return to www regulation (if before the homing it was in www regulation)
                        if (DGFluidicsController.DGFluidicsController == null)
                        {
                            // The fluidics controller is needed for pressure regulation, for both
                            // position checks and for stopping regulation after homing, so it is
                            // checked first.
                            throw new StepFailedException(StepDescription, "DGFluidicsController service not available");
                        }
                        if (DGLocalController.DGLocalController == null)
                        {
                            throw new StepFailedException(StepDescription, "DGLocalController serivce not available");
                        }
                        // Checked on its own because HomeAxis takes the container's Axis member,
                        // which is separate from the controller member checked just above.
                        if (DGLocalController.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "DG stage Axis service not available");
                        }
                        // Awaited, so head moves and homing cannot start until RegulatePressure
                        // completes; its token comes from the source created at the top of
                        // Execute, which cancels 60000 ms after that source was made.
                        await DG.DG_Utils.RegulatePressure(cts.Token, DGFluidicsController.DGFluidicsController, _dna2);

                        // move head and heatstaker to their "upper" position before homing the stage
                        bool checkHeadStatus = DG.DG_Utils.DGHeadMoveAndCheck(HeadPosition_e.POS_UP,
                            3000,
                            DGLocalController.DGLocalController, 
                            DGFluidicsController.DGFluidicsController,
                            false);
                        // Both moves target POS_UP with the same 3000 argument, and both run
                        // before either result is tested, so a failed head move does not prevent
                        // the heatstaker move from being attempted.
                        bool checkHeatstakerStatus = DG.DG_Utils.HeatstakerMoveAndCheck(HeadPosition_e.POS_UP,
                            3000,
                            DGLocalController.DGLocalController,
                            DGFluidicsController.DGFluidicsController,
                            false);

                        // If either move reports false the step fails here, so the stage is only
                        // homed when both head and heatstaker report success.
                        if (checkHeadStatus == false || checkHeatstakerStatus == false)
                        {
                            throw new StepFailedException(StepDescription, "Head position check failed");
                        }

                        // Homes through the DG local controller node with the general _timeout;
                        // the returned event is only inspected after the switch.
                        axisEvt = MotorUtils.HomeAxis(NodeIds.DGLocalController,
                            DGLocalController.Axis,
                            MotorUtils.Direction(_axis),
                            MotorUtils.HomingSpeed(_axis),
                            _timeout, StepDescription);

                        // stop www regulation if not in static pressure
                        DGFluidicsController.DGFluidicsController.StopCoarseRegulation();
                        // StopCoarseRegulation runs only after HomeAxis returns; if any earlier
                        // check throws, control leaves the case before this call.
                        break;
                    // The TC lid uses its own _tcLidTimeout of 15000 instead of the general value.
                    case Dna2DLib.Axes.TCLid:
                        if (TCLocalController.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "TC lid Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.TCLocalController,
                                                        TCLocalController.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _tcLidTimeout, StepDescription);
                        break;
                    // Homes through the TCEjector container, which InitializeNodes builds from
                    // NodeIds.TCEjector rather than from the TC local controller.
                    case Dna2DLib.Axes.TCEjector:
                        if (TCEjector.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "HandlerMasterSvc service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.TCEjector,
                                                        TCEjector.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _timeout, StepDescription);
                        break;
                    // The two piston pumps have separate nodes and containers, so this case and
                    // the next differ only in which one they address.
                    case Dna2DLib.Axes.PistonPump1:
                        if (PistonPump1.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.PistonPump1,
                                                        PistonPump1.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _timeout, StepDescription);
                        break;
                    case Dna2DLib.Axes.PistonPump2:
                        if (PistonPump2.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "Piston Pump 2 Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.PistonPump2,
                                                        PistonPump2.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _timeout, StepDescription);
                        break;
                    // The three DR cases use NodeIds.AxisX, AxisY and AxisZ; the container names
                    // carry the DR prefix but the node ids do not.
                    case Dna2DLib.Axes.DRXAxis:
                        if (DRXAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "DR X Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.AxisX,
                                                        DRXAxis.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _timeout, StepDescription);
                        break;
                    case Dna2DLib.Axes.DRYAxis:
                        if (DRYAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "DR Y Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.AxisY,
                                                        DRYAxis.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _timeout, StepDescription);
                        break;
                    case Dna2DLib.Axes.DRZAxis:
                        if (DRZAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "DR Z Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.AxisZ,
                                                        DRZAxis.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _timeout, StepDescription);
                        break;
                    // Handler X is the only axis given the short _handlerXTimeout of 5000.
                    case Dna2DLib.Axes.HandlerXAxis:
                        if (HandlerXAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "Handler X Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.HandlerXAxis,
                                                        HandlerXAxis.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _handlerXTimeout, StepDescription);
                        break;
                    // Handler Y and Z use the general _timeout, unlike handler X.
                    case Dna2DLib.Axes.HandlerYAxis:
                        if (HandlerYAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "Handler Y Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.HandlerYAxis,
                                                        HandlerYAxis.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _timeout, StepDescription);
                        break;
                    case Dna2DLib.Axes.HandlerZAxis:
                        if (HandlerZAxis.Axis == null)
                        {
                            throw new StepFailedException(StepDescription, "Handler Z Axis service not available");
                        }
                        axisEvt = MotorUtils.HomeAxis(NodeIds.HandlerZAxis,
                                                        HandlerZAxis.Axis,
                                                        MotorUtils.Direction(_axis),
                                                        MotorUtils.HomingSpeed(_axis),
                                                        _timeout, StepDescription);
                        break;
                    // Reached for any Axes value that has no case above, including an integer cast
                    // to the enum that names no member; it surfaces as
                    // ArgumentOutOfRangeException, not StepFailedException.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Only the AxisFataled event fails the step; any other event returned by HomeAxis
                // lets Execute finish normally. The event name is added to the message through
                // string concatenation.
                if (axisEvt == AxisEvents.AxisFataled)
                {
                    throw new StepFailedException(StepDescription,
                                                        "home axis failed with error:  " + axisEvt);
                }
            }
        }
        /// <summary>
        /// Initializes all of the Dna2 child nodes
        /// </summary>
        private void InitializeNodes()
        {
            // Must run before the switch, since every case dereferences these fields and they are
            // null until here. A container is built for each of the thirteen nodes whatever axis
            // is chosen, and each case then reads only the one or two it needs.
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);           //  DGLocal        == 79
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);     //  DGFluidics     == 76
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);           //  TCLocal        == 80 
            TCEjector = new NodeContainer(_dna2, NodeIds.TCEjector);                           //  TCEjector      == 84
            PistonPump1 = new NodeContainer(_dna2, NodeIds.PistonPump1);                         //  DGPumpOne      == 73
            PistonPump2 = new NodeContainer(_dna2, NodeIds.PistonPump2);                         //  DGPumpTwo      == 74
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);                             //  DRMaster       == 88
            DRXAxis = new NodeContainer(_dna2, NodeIds.AxisX);                               //  DRXAxis        == 70
            DRYAxis = new NodeContainer(_dna2, NodeIds.AxisY);                               //  DRYAxis        == 71
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);                               //  DRZAxis        == 72
            HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);                     //  HandlerXAxis   == 81
            HandlerYAxis = new NodeContainer(_dna2, NodeIds.HandlerYAxis);                     //  HandlerYAxis   == 82
            HandlerZAxis = new NodeContainer(_dna2, NodeIds.HandlerZAxis);                     //  HandlerZAxis   == 83 
        }

        /// <summary>
        /// Null until InitializeNodes runs, so these are only meaningful during a non-simulated
        /// Execute.
        /// </summary>
        private NodeContainer       DGLocalController;
        private NodeContainer       DGFluidicsController;
        private NodeContainer       TCLocalController;
        private NodeContainer       TCEjector;
        private NodeContainer       PistonPump1;
        private NodeContainer       PistonPump2;
        private NodeContainer       DRMaster;
        private NodeContainer       DRXAxis;
        private NodeContainer       DRYAxis;
        private NodeContainer       DRZAxis;
        private NodeContainer       HandlerXAxis;
        private NodeContainer       HandlerYAxis;
        private NodeContainer       HandlerZAxis;   
        

        private uint _timeout = 60000;  //In ms. Timeout sent to Axis service. 
        /// <summary>
        /// Homing timeout for handler X; it fills the same HomeAxis argument as _timeout and so is
        /// in the same unit.
        /// </summary>
        private uint _handlerXTimeout = 5000;       
        /// <summary>
        /// Homing timeout for the TC lid, passed in the same argument as _timeout.
        /// </summary>
        private uint _tcLidTimeout = 15000;
    }
    /// <summary>
    /// Creates HomeAxisStepPrototype objects either fresh or from saved XML, and supplies each one
    /// with the Dna2 instance it was built with.
    /// </summary>
    public class HomeAxisStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return HomeAxisStep.StepDescription; }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the factory and give it the Dna2
        /// object it passes on.
        /// </summary>
        internal HomeAxisStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        /// <summary>
        /// Creates the step gui/properties screen with the default values
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            // Uses the Dna2 constructor, which first chains to the parameterless one, so the
            // defaults are set before _dna2 is stored.
            return new HomeAxisStepPrototype(_dna2);
        }
        /// <summary>
        /// Recreates the Prototype gui with the values in the xmlfile
        /// </summary> 
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // The serializer type must match the one used in Serialize, or a saved step cannot be
            // read back into a prototype.
            XmlSerializer x = new XmlSerializer(typeof(HomeAxisStepPrototype));
            var step = x.Deserialize(dataStream) as HomeAxisStepPrototype;
            // XmlSerializer writes and reads only public members, so _dna2 is never restored from
            // the stream; without this assignment Instantiate would pass a null Dna2 to the step.
            step.Dna2 = _dna2; // inject dependency
            return step;
        }

        /// <summary>
        /// Design-time form of the step: its public properties are what the editor shows and what
        /// is saved, and Instantiate copies them into a HomeAxisStep.
        /// </summary>
        public class HomeAxisStepPrototype : IStepPrototype
        {
            /// <summary>
            /// NonSerialized concerns binary serialization; for XmlSerializer it is the private
            /// access that keeps this field out of the XML.
            /// </summary>
            [NonSerialized] private Dna2 _dna2;

            /// <summary>
            /// Write-only and internal, so XmlSerializer skips it; the factory uses it to set the
            /// dependency after deserializing.
            /// </summary>
            internal Dna2 Dna2
            {
                set { this._dna2 = value; }
            }
            #region  Public Properties

            /// <summary>
            /// if set the step does not call Dna2.dll functions. It completes the step as a noop.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            /// <summary>
            /// Home Axis Motor
            /// </summary>
            [DisplayName("Axis To Home")]
            public Dna2DLib.Axes Axis { get; set; }
            
            /// <summary>
            /// Path to handler X axis configuration file
            /// </summary>
            [DisplayName("Handler X Axis Configuration")]
            public string HandlerXConfig { get; set; }

            /// <summary>
            /// Path to DG local controller configuration file
            /// </summary>
            [DisplayName("DG Local Controller Configuration")]
            public string DgLocalControllerConfig { get; set; }

            /// <summary>
            /// Path to the TC local controller configuration file
            /// </summary>
            [DisplayName("TC Local Controller Configuration")]
            public string TcLocalControllerConfig { get; set; }

            /// <summary>
            /// Path to DR fluidics controller configuration file
            /// </summary>
            [DisplayName("DR Fluidics Controller Configuration")]
            public string DrFluidicsControllerConfig { get; set; }

            /// <summary>
            /// Path to DR master configuration file
            /// </summary>
            [DisplayName("DR Master Configuration")]
            public string DrMasterConfig { get; set; }

            #endregion


            /// <summary>
            /// Returns the shared description, so the prototype reads as the step's name wherever
            /// it is turned into text.
            /// </summary>
            public override string ToString()
            {
                return HomeAxisStep.StepDescription;
            }

            /// <summary>
            /// Constructor called from factory
            /// </summary> 
            public HomeAxisStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }
            /// <summary>Parameter-less constructor required for xml deserialization
            /// Set default properties in here.
            /// </summary>
            public HomeAxisStepPrototype()
            {
                // XmlSerializer calls this constructor before applying saved values, so these
                // defaults remain for any property absent from a file; new steps get them through
                // the chained constructor.
                Axis = Dna2DLib.Axes.none;
                // Relative paths with escaped backslashes; each is stored in its property and
                // passed to the step unchanged.
                HandlerXConfig = "..\\..\\StdConfig\\HandlerXAxis.json";
                DgLocalControllerConfig = "..\\..\\StdConfig\\DGLocalController.json";
                TcLocalControllerConfig = "..\\..\\StdConfig\\TCLocalController.json";
                DrFluidicsControllerConfig = "..\\..\\StdConfig\\DRFluidicsController.json";
                DrMasterConfig = "..\\..\\StdConfig\\DRMaster.json";
            }
            /// <summary>
            /// Instantiates the step with the properties that have been configured in the GUI.
            /// </summary>
            /// <param name="visitor">Object that is passed to each step to access shared resources.</param>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                HomeAxisStep step;
                // Each property is read at this moment, so later edits to the prototype do not
                // change a step already created. The argument order must follow the constructor's
                // parameters, because five of them are strings and a swap would still compile.
                step = new HomeAxisStep(_dna2, Axis, HandlerXConfig, DgLocalControllerConfig,
                    TcLocalControllerConfig, DrFluidicsControllerConfig, DrMasterConfig, Simulation);
                // No output is declared on the visitor; the step reports only by finishing or by
                // throwing.
                return step;
            }

            /// <summary>
            /// Writes the public read/write properties, Simulation, Axis and the five configuration
            /// paths, in the form that the factory's Deserialize reads back.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer x = new XmlSerializer(typeof(HomeAxisStepPrototype));
                x.Serialize(dataStream, this);
            }
        }

    }
}
