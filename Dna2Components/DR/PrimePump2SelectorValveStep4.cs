/*
 * Defines the editable "Step 4" settings and the runnable step that primes piston pump 2 and its
 * lines through the selector valve, with operator prompts along the way. The factory creates or
 * reloads a prototype whose volumes, timeout and simulation flag are stored as XML, and the
 * prototype builds the step from those values. The device handle is not written to the XML, so the
 * factory attaches its own after each load. When run, the step first resolves the fluidics
 * controller, its routines service and the pump 2 axis, and fails before any prompt if one is
 * missing. It then loops, filling pump 2 and pushing oil out, until the operator confirms priming,
 * and loops again until both leak prompts are answered no.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2DLib;
using Dna2CSharp;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2Components.DR;
using System.Xml.Serialization;

namespace Dna2Components.DR
{
    /// <summary>
    /// Factory to instantiate the PrimePump2SelectorValveStep4 step.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep4StepFactory : IStepFactory
    {
        /// <summary>
        /// Device handle given to every prototype this factory creates or deserializes; every step
        /// built by those prototypes talks to this instance.
        /// </summary>
        private Dna2 _dna2;
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        {
            // Same text as the prototype's ToString and the step's StepDescription, so all three
            // must be changed together.
            get { return "DR - Prime Pump 2 and Selector Valve - Step 4"; }
        }

        /// <summary>
        /// Construct an instance of PrimePump2SelectorValveStep4StepFactory.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        internal PrimePump2SelectorValvePathsStep4StepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Prototype for the PrimePump2SelectorValveStep4 step.
        /// </summary> 
        public class PrimePump2SelectorValvePathsStep4StepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer writes only public members, so this handle never reaches the XML; the
            /// constructor or the Dna2 setter must supply it.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            
            /// <summary>
            /// Internal and write-only, so XmlSerializer skips it; Deserialize uses it to reattach
            /// the device after reading.
            /// </summary>
            internal Dna2 Dna2
            {set
                {_dna2 = value;}}
            
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag] public bool Simulation { get; set; }

            /// <summary>
            /// Kept as int here and cast unchecked to uint in the step's constructor, so a value of
            /// -1 reaches the pump calls as 4294967295.
            /// </summary>
            [DisplayName("Volume of oil to fill pump with (mcl)")]
            public int PumpFillVolume { get; set; }
            [DisplayName("Volume of oil to push the pump (mcl)")]
            public int PumpPushVolume { get; set; }
            [DisplayName("Action timeout (ms)")]
            public int ActionTimeout { get; set; }

            public override string ToString() { return "DR - Prime Pump 2 and Selector Valve - Step 4"; }

            public PrimePump2SelectorValvePathsStep4StepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }
            
            /// <summary>
            /// XmlSerializer needs this parameterless constructor: it runs it and then overwrites
            /// these defaults from the stream, so properties missing from the XML keep the values
            /// set here.
            /// </summary>
            public PrimePump2SelectorValvePathsStep4StepPrototype()
            {
                PumpFillVolume = 500;
                PumpPushVolume = 500;
                // 60000 ms, passed separately to each fill and each push call rather than covering
                // the whole step.
                ActionTimeout = 60 * 1000; //1 minute in ms
            }

            /// <summary>
            /// Each call builds a new step from the current property values, so later edits to the
            /// prototype do not change a step already built.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                PrimePump2SelectorValvePathsStep4Step step = new PrimePump2SelectorValvePathsStep4Step(_dna2, PumpFillVolume, PumpPushVolume, ActionTimeout, Simulation);
                return step;
            }

            /// <summary>
            /// Writes the public read-write properties (Simulation, both volumes, timeout) as XML;
            /// the factory's Deserialize must read the same type.
            /// </summary>
            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PrimePump2SelectorValvePathsStep4StepFactory.PrimePump2SelectorValvePathsStep4StepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        /// <summary>
        /// Creates a new prototype instance and initialize it to the default state.
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            return new PrimePump2SelectorValvePathsStep4StepPrototype(_dna2);
        }
        
        /// <summary>
        /// Deserializes the step from a stream
        /// </summary> 
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            // Must name the same type as Serialize, or previously saved XML will not load back.
            XmlSerializer serializer = new XmlSerializer(typeof(PrimePump2SelectorValvePathsStep4StepFactory.PrimePump2SelectorValvePathsStep4StepPrototype));
            var step = serializer.Deserialize(dataStream) as PrimePump2SelectorValvePathsStep4StepFactory.PrimePump2SelectorValvePathsStep4StepPrototype;
            // Reattaches the device handle, which the XML does not carry; without it Instantiate
            // would pass a null Dna2 to the step.
            step.Dna2 = _dna2;
            return step;
        }
    }

    /// <summary>
    /// Runs the pump 2 priming dialogue; node proxies are set by InitializeNodes and must be set
    /// before PrimeLines uses them.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep4Step : IStep
    {
        public const string StepDescription = "DR - Prime Pump 2 and Selector Valve - Step 4";
        private Dna2 _dna2;
        private readonly uint _pumpFillVolume;
        private readonly uint _pumpPushVolume;
        private readonly uint _actionTimeout;
        private bool _simulation;

        private NodeContainer DRFluidicsController;
        private NodeContainer PistonPump2;
        private NodeContainer BottleAndFanController;

        /// <summary>
        /// Creates a new instance of PrimePump2SelectorValveStep4Step.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        public PrimePump2SelectorValvePathsStep4Step(Dna2 dna2, int pumpFillVolume, int pumpPushVolume, int actionTimeout, bool simulation)
        {
            _dna2 = dna2;
            // An unchecked int-to-uint cast keeps the bits: 500 stays 500, but -500 becomes
            // 4294966796.
            _pumpFillVolume = (uint)pumpFillVolume;
            _pumpPushVolume = (uint)pumpPushVolume;
            _actionTimeout = (uint) actionTimeout;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step.
        /// </summary>
        public async Task Execute()
        {
            // No await appears, so all prompts and pump actions run synchronously on the caller's
            // thread; any exception is stored in the returned task instead of being thrown
            // directly.
            InitializeNodes();
            PrimeLines();
        }

        private void PrimeLines()
        {
            // Shown once, before both loops; it has only an OK button and blocks until dismissed.
            MessageBox.Show("During priming, watch for gross leaks from the reservoir, the selector valve and piston pump 2.", "Gross leak check", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
            // Initial fill the oil lines with all the piston 2 to be primed
            bool primingComplete = false;
            // No retry limit: each "not primed" answer repeats a full fill from the reservoir
            // followed by another push.
            while (!primingComplete)
            {
                // A fill before every push keeps pump 2 loaded, since each push uses up
                // _pumpPushVolume.
                DR_Utils.FillPump2FromReservoir(DRFluidicsController.DRFluidicsRoutines,
                                            DRFluidicsController.DRFluidicsController,
                                            PistonPump2.Axis,
                                            BottleAndFanController.BottleAndFanController,
                                            _pumpFillVolume,
                                            StepDescription,
                                            _actionTimeout);

                // Waste runs only while the push is in progress, and only when the optional
                // bottle/fan controller was found.
                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription, 1);
                }

                // Pushes from pump 2 toward the ambient oil line with the oil valve open; throws
                // through DR_Utils on failure, which ends Execute.
                DR_Utils.PrimeFromPump2ToAmbientOilLineWithOilValveOpen(DRFluidicsController.DRFluidicsRoutines,
                                                    DRFluidicsController.DRFluidicsController,
                                                    PistonPump2.Axis,
                                                    _pumpPushVolume,
                                                    StepDescription,
                                                    _actionTimeout);
                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription);
                }
                const string messageAfterInitialPriming = "Are the following lines completely primed?\n" +
                                                   "  - from the reservoir to selector valve port 3\n" +
                                                   "  - from selector valve to piston pump 2\n" +
                                                   "  - from selector valve port 4 to the amibient oil line tee" +
                                                   "  - from the ambient oil line tee to the ambient oil valve\n" +
                                                   "  - from the ambient oil valve to the flowcell oil line tee\n" +
                                                   "  - from the flowcell oil line tee to the flowcell";
                // A true answer ends the loop; only then do the leak checks begin.
                primingComplete = DR_Utils.PrimingComplete(messageAfterInitialPriming, StepDescription);      
            }

            // Both start true so the leak loop runs at least once; a yes to either prompt repeats
            // the whole fill, check, push, check pass.
            bool leaksFound = true;
            bool SecondPrimingLineLeaksFound = true;
            while (leaksFound || SecondPrimingLineLeaksFound)
            {
                //Fill the oil lines with all the piston 2 to be primed
                DR_Utils.FillPump2FromReservoir(DRFluidicsController.DRFluidicsRoutines,
                                                DRFluidicsController.DRFluidicsController,
                                                PistonPump2.Axis,
                                                BottleAndFanController.BottleAndFanController,
                                                _pumpFillVolume,
                                                StepDescription,
                                                _actionTimeout);
                const string messageAfterInitialPriming =   "Are any of the following fittings leaking?\n" + 
                                                            "  - the reservoir fitting for the line going to the selector valve port 3" + 
                                                            "  - either of the selector valve tube fittings for port 3 or the pump port" +
                                                            "  - the fitting on piston pump 2";
                // Asked after the fill only, so this answer covers the reservoir, selector valve
                // and pump fittings before oil is pushed downstream.
                leaksFound = DR_Utils.LeaksFound(messageAfterInitialPriming, StepDescription);      
                
                // Prime out any air between the END of piston pumps 2 and the OUTPUT of Valve 4
                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                                                             StepDescription, 1);
                }

                // Second push moves oil past the selector valve outlet; waste start and stop are
                // wrapped around it the same way as in the first loop.
                DR_Utils.PrimeFromPump2ToAmbientOilLineWithOilValveOpen(DRFluidicsController.DRFluidicsRoutines,
                                                    DRFluidicsController.DRFluidicsController,
                                                    PistonPump2.Axis,
                                                    _pumpPushVolume,
                                                    StepDescription,
                                                    _actionTimeout);

                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription);
                }
                const string messageAfterSecondPriming = "Are any of the following fittings leaking?\n" +
                                                   "Is the tube fitting on the piston pump 2\n" +
                                                   "Is the tube fitting on the pump port on the selector valve\n" +
                                                   "Is the tube fitting on the selector valve port 4\n" +
                                                   "Are any tube fittings on the ambient oil line tee\n" +
                                                   "Are either tube fitting on the ambient oil valve\n" +
                                                   "Are any of the tube fittings on the flow cell oil line tee";
                // The loop exits only when both answers in the same pass are no; an earlier no
                // does not carry over to the next pass.
                SecondPrimingLineLeaksFound = DR_Utils.LeaksFound(messageAfterSecondPriming, StepDescription);
            }

        }

        /// <summary>
        /// Initializes the proxies to the hardware nodes the step depends on.
        /// </summary>
        private void InitializeNodes()
        {
            // Checks run in order, so the first missing service is the one reported in the
            // StepFailedException.
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
            if (DRFluidicsController.DRFluidicsController == null)
            {
                throw new StepFailedException(StepDescription, "DR Fluidics Controller service not available");
            }
            if (DRFluidicsController.DRFluidicsRoutines == null)
            {
                throw new StepFailedException(StepDescription, "DR Fluidics Routines service not available");
            }
            PistonPump2 = new NodeContainer(_dna2, NodeIds.PistonPump2);
            if (PistonPump2.Axis == null)
            {
                throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");
            }
            // Not checked here: the bottle/fan controller is optional, and PrimeLines tests its
            // inner service before starting or stopping waste.
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
        }
    }
}
