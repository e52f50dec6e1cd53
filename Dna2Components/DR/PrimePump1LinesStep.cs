/*
 * Walks an operator through priming the lines of piston pump 1 and then checking its fittings for
 * leaks. Hardware moves go through DR_Utils, and yes/no questions are asked in dialogs. The
 * factory hands out prototypes, either new with defaults or read back from XML, and each prototype
 * builds the step from its editable settings. Execute must resolve the hardware nodes before the
 * priming sequence runs, because that sequence uses the node fields as shared state. The sequence
 * is a priming loop repeated until the operator confirms full priming, then a bleed prompt that
 * can cancel the step, then a leak loop repeated until the operator reports no leaks.
 */
using System;
using StepInterfaces;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components.DR
{
    #region Step

    public class PrimePump1LinesStep : IStep
    {
        public const string StepDescription = "DR - Prime Pump 1 to Waste and Flowcell";

        private Dna2 _dna2;
        private readonly uint _pumpFillVolume;
        private readonly uint _pumpPushVolume;
        private readonly uint _actionTimeout;
        private bool _simulation;
        /// <summary>
        /// These node containers are filled by InitializeNodes and read throughout PrimeLines, so
        /// PrimeLines must not run before InitializeNodes has succeeded.
        /// </summary>
        private NodeContainer DRFluidicsController;
        private NodeContainer PistonPump1;
        private NodeContainer BottleAndFanController;
        public PrimePump1LinesStep(Dna2 dna2, int pumpFillVolume, int pumpPushVolume, int actionTimeout, bool simulation)
        {
            _dna2 = dna2;
            // The int settings are cast to uint. In an unchecked context a negative setting wraps
            // around, so -1 becomes 4294967295.
            _pumpFillVolume = (uint)pumpFillVolume;
            _pumpPushVolume = (uint)pumpPushVolume;
            _actionTimeout = (uint)actionTimeout;
            _simulation = simulation;
        }
        /// <summary>
        /// The method contains no await, so both calls run synchronously on the caller's thread and
        /// each dialog blocks it until answered. An exception from InitializeNodes stops the step
        /// before any pump moves.
        /// </summary>
        public async Task Execute()
        {
            InitializeNodes();
            PrimeLines();
        }
        private void PrimeLines()
        {
            // This dialog is shown once, before the loop, with only an OK button, so the operator
            // cannot cancel here.
            MessageBox.Show("During priming, watch for gross leaks from the reservoir and piston pump 1." +
                            "", "Gross leak check", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            bool primingComplete = false;
            string fullDescription;

            // Each pass fills the pump, runs the waste pump while pushing once to the flow cell
            // and once to waste, then asks the operator. A "no" answer repeats the whole pass with
            // the same volumes, with no limit on the number of passes.
            while (!primingComplete)
            {
                // The fill happens before the waste pump is started. The bottle-and-fan controller
                // is passed through even when it is null.
                DR_Utils.FillPump1FromReservior(DRFluidicsController.DRFluidicsRoutines, DRFluidicsController.DRFluidicsController,
                                                PistonPump1.Axis, BottleAndFanController.BottleAndFanController, _pumpFillVolume, StepDescription, _actionTimeout);

                // InitializeNodes does not require the bottle-and-fan controller. When it is
                // present it runs the waste pump, passing 1; otherwise the fluidics controller
                // starts the pump and CheckForApiError turns a failed response into a step error.
                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription, 1);
                }
                else
                {
                   
                    Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WastePumpStart(),
                               StepDescription, "Starting the DR waste pump");
                }

                // The flow cell push comes before the waste push, and each moves _pumpPushVolume.
                // The waste pump started above stays on through both pushes.
                DR_Utils.PrimeFromPump1ToFlowCell(DRFluidicsController.DRFluidicsRoutines, DRFluidicsController.DRFluidicsController, 
                                                  PistonPump1.Axis, _pumpPushVolume, StepDescription, _actionTimeout);

                DR_Utils.PrimeFromPump1ToWaste(DRFluidicsController.DRFluidicsRoutines, DRFluidicsController.DRFluidicsController,
                                                PistonPump1.Axis, _pumpPushVolume, StepDescription, _actionTimeout);

                // The waste pump is stopped through the same controller that started it, so start
                // and stop always pair up within a pass.
                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription);
                }
                else
                {
                    Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WastePumpStop(),
                               StepDescription, "Stopping the DR waste pump");
                }

                fullDescription = "Are the following lines completely primed?\n" +
                                  "  - from the reservoir to the pump 1 valve\n" +
                                  "  - from the pump 1 valve to piston pump 1\n" +
                                  "  - from the pump 1 valve to the waste valve\n" +
                                  "  - from the waste valve to the flow cell\n" +
                                  "  - from the waste valve to the waste";
                // PrimingComplete returns the operator's answer, and false sends the loop round
                // again.
                primingComplete = DR_Utils.PrimingComplete(fullDescription, StepDescription);
            }

            DialogResult result = MessageBox.Show("Bleed air from piston pump 1",
                                                  "Bleed piston pump 1", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            // Pressing Cancel here aborts the whole step with StepCanceledException, after the
            // priming loop has already finished.
            if (result == DialogResult.Cancel)
            {
                throw new StepCanceledException(StepDescription);
            }
            result = MessageBox.Show("Check tube fittings on the oil reservoir, piston pump 1 and waste valve for leaks.\n" +
                                     "If any leaks are detected, reseat the tube in the fitting and retest", "Fine leak check", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Cancel)
            {
                throw new StepCanceledException(StepDescription);
            }
            // All three flags start true so the leak loop body runs at least once.
            bool fillLeaks = true;
            bool pushLeaks = true;
            bool retest = true;
            // The loop ends only when the operator answers no at all three checkpoints of a single
            // pass. Any yes repeats the fill, both pushes and all three questions.
            while (fillLeaks || pushLeaks || retest)
            {
                DR_Utils.FillPump1FromReservior(DRFluidicsController.DRFluidicsRoutines, DRFluidicsController.DRFluidicsController,
                                                PistonPump1.Axis, BottleAndFanController.BottleAndFanController, _pumpFillVolume, StepDescription, _actionTimeout);

                fullDescription = "Are any of the following fittings leaking?\n" +
                                  "  - the reservoir tube fitting for the line going to the pump 1 valve\n" +
                                  "  - any of the 3 tube fittings on the pump 1 valve\n" +
                                  "  - the tube fitting on piston pump 1";
                // The first question comes right after the fill and covers the fittings on the
                // fill path.
                fillLeaks = DR_Utils.LeaksFound(fullDescription, StepDescription);

                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription, 1);
                }
                else
                {
                    Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WastePumpStart(),
                               StepDescription, "Starting the DR waste pump");
                }

                DR_Utils.PrimeFromPump1ToFlowCell(DRFluidicsController.DRFluidicsRoutines, DRFluidicsController.DRFluidicsController,
                                                  PistonPump1.Axis, _pumpPushVolume, StepDescription, _actionTimeout);
                
                fullDescription = "Are any of the following fittings leaking?\n" +
                                    "  - the tube fitting on piston pump 1\n" +
                                    "  - any of the 3 tube fitting on the pump 1 valve\n" +
                                    "  - any of the 3 tube fitting on the waste valve\n";
                // The second question comes after the flow cell push and before the waste push.
                pushLeaks = DR_Utils.LeaksFound(fullDescription, StepDescription);

                DR_Utils.PrimeFromPump1ToWaste(DRFluidicsController.DRFluidicsRoutines, DRFluidicsController.DRFluidicsController,
                                                PistonPump1.Axis, _pumpPushVolume, StepDescription, _actionTimeout);

                if (BottleAndFanController.BottleAndFanController != null)
                {
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController, StepDescription);
                }
                else
                {
                    Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WastePumpStop(), StepDescription, "Stopping the DR waste");
                }
                // The third question reuses the fitting list from the second check and is asked
                // after the waste push, once the waste pump has stopped.
                retest = DR_Utils.LeaksFound(fullDescription, StepDescription);
            }
        }
        /// <summary>
        /// Each container is built from the shared Dna2 instance and a node id. A missing fluidics
        /// controller, fluidics routines or pump 1 axis service fails the step. The bottle-and-fan
        /// container is created without a check, and PrimeLines handles that by branching on null.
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
            PistonPump1 = new NodeContainer(_dna2, NodeIds.PistonPump1);
            if (PistonPump1.Axis == null)
            {
                throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");
            }
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);

        }
    }
    #endregion

    #region Step Factory

    /// <summary>
    /// Creates or reloads prototypes of this step for the step framework. Description returns the
    /// same text as PrimePump1LinesStep.StepDescription.
    /// </summary>
    public class PrimePump1LinesStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return "DR - Prime Pump 1 to Waste and Flowcell";
            }
        }

        internal PrimePump1LinesStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new PrimePump1LinesStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer writes only public read/write members, so the Dna2 reference is never in
        /// the stream and is reattached here from the factory.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PrimePump1LinesStepPrototype));

            PrimePump1LinesStepPrototype instance = serializer.Deserialize(dataStream) as PrimePump1LinesStepPrototype;
            instance.Dna2 = _dna2;
            return instance;
        }

        /// <summary>
        /// Holds the step's editable, XML-serializable settings; each DisplayName attribute
        /// supplies the label shown for its property.
        /// </summary>
        public class PrimePump1LinesStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            private bool _simulation = false;
            /// <summary>
            /// The SimulationFlag attribute marks this property for the framework, and its value is
            /// handed to the step unchanged.
            /// </summary>
            [StepInterfaces.Attributes.SimulationFlag()]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get => _simulation;
                set => _simulation = value;
            }

            private int _pumpFillVolume = 0;
            [DisplayName("Volume of oil to fill pump with mcl")]
            public int PumpFillVolume
            {
                get { return _pumpFillVolume; }
                set { _pumpFillVolume = value; }
            }

            private int _pumpPushVolume = 0;
            [DisplayName("Volume of oil to push out both lines mcl")]
            public int PumpPushVolume
            {
                get { return _pumpPushVolume; }
                set { _pumpPushVolume = value; }
            }

            private int _actionTimeout;
            [DisplayName("Action timeout (ms)")]
            public int ActionTimeout
            {
                get { return _actionTimeout; }
                set { _actionTimeout = value; }
            }

            public override string ToString()
            {
                return PrimePump1LinesStep.StepDescription;
            }

            public PrimePump1LinesStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor and runs it before applying
            /// stored values. Any element absent from the stream therefore keeps its default: 500
            /// and 250 for the volumes and 60000 ms for the timeout.
            /// </summary>
            public PrimePump1LinesStepPrototype()
            {
                PumpFillVolume = 500;
                PumpPushVolume = 250;
                ActionTimeout = 60000;
            }

            /// <summary>
            /// Each call builds a new step from the current property values. The numbers are copied
            /// into the step, so later edits to the prototype do not change a step already built.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                PrimePump1LinesStep step = new PrimePump1LinesStep(_dna2, PumpFillVolume, PumpPushVolume, ActionTimeout, Simulation);
                return step;
            }

            /// <summary>
            /// Writes this prototype as XML; the fileServices argument is not used.
            /// </summary>
            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PrimePump1LinesStepPrototype));

                serializer.Serialize(dataStream, this);
            }
        }
    }
    #endregion
}
