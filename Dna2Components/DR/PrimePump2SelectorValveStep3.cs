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
    /// Factory to instantiate the PrimePump2SelectorValveStep3 step.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep3StepFactory : IStepFactory
    {
        private Dna2 _dna2;
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        {
            get { return "DR - Prime Pump 2 and Selector Valve - Step 3"; }
        }

        /// <summary>
        /// Construct an instance of PrimePump2SelectorValveStep3StepFactory.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        internal PrimePump2SelectorValvePathsStep3StepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Prototype for the PrimePump2SelectorValveStep3 step.
        /// </summary> 
        public class PrimePump2SelectorValvePathsStep3StepPrototype : IStepPrototype
        {
            /// <summary>
            /// Set again by the Dna2 setter after deserialization; not stored in the XML.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            
            /// <summary>
            /// Write-only, so XmlSerializer ignores it and only the factory can attach the device.
            /// </summary>
            internal Dna2 Dna2
            {set
                {_dna2 = value;}}
            
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag] public bool Simulation { get; set; }

            /// <summary>
            /// Stored as int but cast to uint when the step is built, so negative values wrap to
            /// large counts.
            /// </summary>
            [DisplayName("Volume of oil to fill pump with (mcl)")]
            public int PumpFillVolume { get; set; }
            [DisplayName("Volume of oil to push the pump (mcl)")]
            public int PumpPushVolume { get; set; }
            [DisplayName("Action timeout (ms)")]
            public int ActionTimeout { get; set; }

            public override string ToString() { return "DR - Prime Pump 2 and Selector Valve - Step 3"; }

            public PrimePump2SelectorValvePathsStep3StepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }
            
            public PrimePump2SelectorValvePathsStep3StepPrototype()
            {
                PumpFillVolume = 500;
                PumpPushVolume = 500;
                // 60 * 1000 = 60000 ms, applied to each pump action on its own.
                ActionTimeout = 60 * 1000; //minute in ms
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                PrimePump2SelectorValvePathsStep3Step step = new PrimePump2SelectorValvePathsStep3Step(_dna2, PumpFillVolume, PumpPushVolume, ActionTimeout, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PrimePump2SelectorValvePathsStep3StepFactory.PrimePump2SelectorValvePathsStep3StepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        /// <summary>
        /// Creates a new prototype instance and initialize it to the default state.
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            return new PrimePump2SelectorValvePathsStep3StepPrototype(_dna2);
        }
        
        /// <summary>
        /// Deserializes the step from a stream
        /// </summary> 
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PrimePump2SelectorValvePathsStep3StepFactory.PrimePump2SelectorValvePathsStep3StepPrototype));
            // A stream holding another type gives null here, and the next line throws.
            var step = serializer.Deserialize(dataStream) as PrimePump2SelectorValvePathsStep3StepFactory.PrimePump2SelectorValvePathsStep3StepPrototype;
            step.Dna2 = _dna2;
            return step;
        }
    }

#if OTHER_COPY // built from PrimePump2SelectorValvePathsStep3Step.cs
    /// <summary>
    /// Same flow as Step 4, but pushes with PrimePumpWithOilValveOpenAndAmbientOix, and its prompts
    /// list the path up to the flowcell oil line tee.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep3Step : IStep
    {
        public const string StepDescription = "DR - Prime Pump 2 and Selector Valve - Step 3";
        private Dna2 _dna2;
        private readonly uint _pumpFillVolume;
        private readonly uint _pumpPushVolume;
        private readonly uint _actionTimeout;
        private bool _simulation;

        private NodeContainer DRFluidicsController;
        private NodeContainer PistonPump2;
        private NodeContainer BottleAndFanController;

        /// <summary>
        /// Creates a new instance of PrimePump2SelectorValveStep3Step.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        public PrimePump2SelectorValvePathsStep3Step(Dna2 dna2, int pumpFillVolume, int pumpPushVolume, int actionTimeout, bool simulation)
        {
            _dna2 = dna2;
            // An unchecked int to uint cast: -1 becomes 4294967295.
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
            // Fails fast with StepFailedException before any prompt if the fluidics or pump 2
            // services are missing.
            InitializeNodes();
            PrimeLines();
        }

        private void PrimeLines()
        {
            MessageBox.Show("During priming, watch for gross leaks from the reservoir, the selector valve and piston pump 2.", "Gross leak check", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
            // Initial fill the oil lines with all the piston 2 to be primed
            bool primingComplete = false;
            // Loops with no limit until the operator confirms priming, and each pass re-fills the
            // pump from the reservoir.
            while (!primingComplete)
            {
                DR_Utils.FillPump2FromReservoir(DRFluidicsController.DRFluidicsRoutines,
                                            DRFluidicsController.DRFluidicsController,
                                            PistonPump2.Axis,
                                            BottleAndFanController.BottleAndFanController,
                                            _pumpFillVolume,
                                            StepDescription,
                                            _actionTimeout);

                // Waste runs only while the push is in progress, and only if a bottle controller
                // exists.
                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription, 1);
                }

                DR_Utils.PrimePumpWithOilValveOpenAndAmbientOix(DRFluidicsController.DRFluidicsRoutines,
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
                                                   "  - from selector valve port 4 to amibient oil\n" +
                                                   "  - from the ambient oil line tee to the ambient oil valve\n" +
                                                   "  - from the ambient oil valve to the flowcell oil line tee\n";
                primingComplete = DR_Utils.PrimingComplete(messageAfterInitialPriming, StepDescription);      
            }

            // Both start true to force at least one leak-check cycle. Either answer being yes
            // repeats the full fill and push.
            bool leaksFound = true;
            bool fullLinePrimingLeaksFound = true;
            while (leaksFound || fullLinePrimingLeaksFound)
            {
                //Fill the oil lines with all the piston 2 to be primed
                DR_Utils.FillPump2FromReservoir(DRFluidicsController.DRFluidicsRoutines,
                                                DRFluidicsController.DRFluidicsController,
                                                PistonPump2.Axis,
                                                BottleAndFanController.BottleAndFanController,
                                                _pumpFillVolume,
                                                StepDescription,
                                                _actionTimeout);
                // The first item has no newline, so it joins the next item in the displayed text.
                const string messageAfterInitialPriming =   "Are any of the following fittings leaking?\n" + 
                                                            "  - the reservoir fitting for the line going to the selector valve port 3" + 
                                                            "  - either of the selector valve tube fittings for port 3 or the pump port\n" +
                                                            "  - the fitting on piston pump 2";
                leaksFound = DR_Utils.LeaksFound(messageAfterInitialPriming, StepDescription);      
                
                // Prime the whole line for pump2
                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription, 1);
                }
                DR_Utils.PrimePumpWithOilValveOpenAndAmbientOix(DRFluidicsController.DRFluidicsRoutines,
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
                                                   "Is the ambient oil line\n" +
                                                   "Is the ambient oil valve\n" +
                                                   "Is the flow cell oil line";
                fullLinePrimingLeaksFound = DR_Utils.LeaksFound(messageAfterSecondPriming, StepDescription);
            }

        }

        /// <summary>
        /// Initializes the proxies to the hardware nodes the step depends on.
        /// </summary>
        private void InitializeNodes()
        {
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
                // The text names Piston Pump 1 though the axis checked is pump 2.
                throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");
            }
            // Left without a null check; the optional bottle controller is checked at each use.
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
        }
    }
#endif
}
