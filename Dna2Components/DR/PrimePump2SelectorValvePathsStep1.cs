/*
 * Runs an operator-guided routine that primes piston pump 2 and its selector valve paths toward
 * the coax, together with the factory and settings prototype that create, save and reload it. The
 * factory makes a prototype with default volumes and timeout, or rebuilds one from XML and
 * reattaches the shared Dna2; the prototype's Instantiate passes its settings and that Dna2 to a
 * new step. Execute first resolves the controller nodes, throwing StepFailedException if a
 * required service is missing. It then runs two loops that fill the pump, purge waste, push oil
 * and ask the operator: first until the lines are primed, then until both leak questions are
 * answered no. Cancel in any of the three OKCancel prompts ends the step with
 * StepCanceledException.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;



namespace Dna2Components.DR
{
    /// <summary>
    /// One configured run of the routine: the constructor fixes the settings, while the three node
    /// containers stay null until InitializeNodes fills them during Execute.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep1Step : IStep
    {
        /// <summary>
        /// The same text names the step in its exceptions and DR_Utils calls, in the factory's
        /// Description and in the prototype's ToString, so editing it changes all of them.
        /// </summary>
        public const string StepDescription = "DR - Prime Pump 2 and Selector Valve - Step 1";

        //***************************************
        //
        // private members
        //
        //***************************************
        private Dna2 _dna2;

        /// <summary>
        /// Microlitres drawn into pump 2 on each fill; the unit comes from the prototype's display
        /// name, and 500 is only the prototype's default.
        /// </summary>
        private readonly uint _pumpFillVolume;
        /// <summary>
        /// Microlitres pushed out of pump 2 on each push, in both loops.
        /// </summary>
        private readonly uint _pumpPushVolume;
        /// <summary>
        /// Timeout in milliseconds handed to every fill and push call; the prototype defaults it to
        /// 60000, one minute.
        /// </summary>
        private readonly uint _actionTimeout;

        private bool _simulation;

        /// <summary>
        /// Carries two services from the fluidics node, the controller and its routines; both are
        /// passed to every fill and push call.
        /// </summary>
        private NodeContainer DRFluidicsController;
        /// <summary>
        /// Supplies the Axis of piston pump 2, which every fill and push call is given.
        /// </summary>
        private NodeContainer PistonPump2;
        /// <summary>
        /// Optional node: InitializeNodes never checks its BottleAndFanController, so each purge
        /// start and stop below tests it for null first.
        /// </summary>
        private NodeContainer BottleAndFanController;



        /// <summary>
        /// 
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="pumpFillVolume"></param>
        /// <param name="pumpPushVolume"></param>
        /// <param name="actionTimeout"></param>
        /// <param name="simulation"></param>
        public PrimePump2SelectorValvePathsStep1Step(Dna2 dna2, int pumpFillVolume, int pumpPushVolume, int actionTimeout, bool simulation)
        {
            // Every node lookup in InitializeNodes goes through this instance.
            _dna2 = dna2;

            // In C#'s default unchecked context a negative setting is not rejected here but
            // reinterpreted, so -1 becomes 4294967295.
            _pumpFillVolume = (uint)pumpFillVolume;
            _pumpPushVolume = (uint)pumpPushVolume;
            _actionTimeout = (uint)actionTimeout;

            _simulation = simulation;
        }



        //***************************************
        //
        // IStep members
        //
        //***************************************
        /// <summary>
        /// 
        /// </summary>
        public async Task Execute()
        {
            // Must come first: PrimeLines dereferences the containers this sets, and a missing
            // required service throws StepFailedException before any prompt appears.
            InitializeNodes();


            // Nothing is awaited, so the whole routine, prompts included, runs synchronously
            // before the returned task completes.
            PrimeLines();
        }



        /// <summary>
        /// Prime the oil lines from the reservoir to the coax flowcell
        /// </summary>
        private void PrimeLines()
        {

            // Pressing Cancel here stops the step with StepCanceledException before any priming
            // starts, as the later dialogs do.
            if (MessageBox.Show("During priming, watch for gross leaks from the reservoir, the selector valve and piston pump 2.",
                "Gross leak check", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                throw new StepCanceledException(StepDescription);
            }


            // prime to remove bubbles
            bool primingComplete = false;
            // Each pass fills, starts the purge, pushes toward the coax, stops the purge and asks;
            // there is no pass limit, so only a true answer from PrimingComplete, or an exception,
            // ends the loop.
            while (primingComplete == false)
            {
                // get 500 mcl from oil reservoir, reciting as necessary
                DR_Utils.FillPump2FromReservoir(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    BottleAndFanController.BottleAndFanController,
                    _pumpFillVolume, StepDescription, _actionTimeout);


                // start the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription, 1);


                // push the pump
                DR_Utils.PrimeFromPump2ToCoax(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    _pumpPushVolume, StepDescription, _actionTimeout);


                // turn off the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription);


                // Names the three paths the operator must confirm; the text is rebuilt on each
                // pass but never changes.
                string primingQuestion =
                    "Are the following lines completely primed?\n" +
                        "  - from the reservoir to selector valve port\n" +
                        "  - from selector valve to piston pump 2\n" +
                        "  - from selector valve port 1 to the coax\n";


                primingComplete = DR_Utils.PrimingComplete(primingQuestion, StepDescription);
            }


            // bleed the piston pumps
            DialogResult dr = MessageBox.Show("Bleed air from piston pump 2", "Bleed piston pump 2",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            // Cancel here ends the step after priming but before any leak checking; OK simply
            // continues, as the code itself does nothing further for the bleed.
            if (dr == DialogResult.Cancel)
            {
                throw new StepCanceledException(StepDescription);
            }



            // The fine leak prompt reuses dr and follows the same Cancel rule.
            dr = MessageBox.Show("Check tube fittings on the oil reservoir, selector valve and piston pump 2 for leaks.\n" +
                "If any leaks are detected, reseat the tube in the fitting and retest", "Fine leak check",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dr == DialogResult.Cancel)
            {
                throw new StepCanceledException(StepDescription);
            }



            // Both flags start true so the leak loop body runs at least once.
            bool leaksFound = true;
            bool bubblesFound = true;
            // Ends only when one pass gets a no to both questions; a yes to either repeats the
            // full fill, purge and push cycle, including the first question.
            while ((leaksFound == true) || (bubblesFound == true))
            {
                // get 500 mcl from oil reservoir, reciting as necessary
                DR_Utils.FillPump2FromReservoir(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    BottleAndFanController.BottleAndFanController,
                    _pumpFillVolume, StepDescription, _actionTimeout);


                // First question covers the fill side: the reservoir line to port 3, the valve's
                // port 3 and pump port fittings, and the pump fitting.
                string leakQuestion =
                    "Are any of the following fittings leaking?\n" +
                        "  - the reservoir tube fitting for the line going to the selector valve port 3\n" +
                        "  - either of the selector valve tube fittings for port 3 or the pump port\n" +
                        "  - the tube fitting on piston pump 2\n";


                // Answered right after the fill, before anything is pushed; its value is only
                // tested when the loop condition is next checked, after the second question.
                leaksFound = DR_Utils.LeaksFound(leakQuestion, StepDescription);


                // start the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription, 1);


                // push the pump
                DR_Utils.PrimeFromPump2ToCoax(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    _pumpPushVolume, StepDescription, _actionTimeout);


                // turn off the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription);


                // The variable is reused for a second question on the push side (the pump fitting
                // and the valve's port 1 and pump port fittings), asked after the push.
                leakQuestion =
                    "Are any of the following fittings leaking?\n" +
                        "  - the tube fitting on piston pump 2\n" +
                        "  - either of the selector valve tube fittings for port 1 or the pump port";


                // The variable named for bubbles holds this second leak answer; the loop condition
                // treats it exactly like leaksFound.
                bubblesFound = DR_Utils.LeaksFound(leakQuestion, StepDescription);
            }
        }



        /// <summary>
        /// 
        /// </summary>
        private void InitializeNodes()
        {
            // Get the DR Fluidics Controller and fluidics routines, and make sure that they are servicable 
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
            // Both services of the fluidics node are required; either being null stops the step
            // before PrimeLines runs.
            if (DRFluidicsController.DRFluidicsController == null)
                throw new StepFailedException(StepDescription, "DR Fluidics Controller service not available");
            if (DRFluidicsController.DRFluidicsRoutines == null)
                throw new StepFailedException(StepDescription, "DR Fluidics Routines service not available");


            // initialize class level piston pump 2 containers
            PistonPump2 = new NodeContainer(_dna2, NodeIds.PistonPump2);
            // Only the Axis service of the pump node is checked and used.
            if (PistonPump2.Axis == null)
                throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");



            // initialize the bottle wand controller
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);


        }
    }



    /// <summary>
    /// Factory used to create instances of Dr - Prime Pump 2 and Selector Valve - Step 1.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep1StepFactory : IStepFactory
    {
        //***************************************
        //
        // private members
        //
        //***************************************
        /// <summary>
        /// 
        /// </summary>
        private Dna2 _dna2;



        //***************************************
        //
        // IStepFactory members
        //
        //***************************************
        /// <summary>
        /// 
        /// </summary>
        public string Description
        {
            // Reads the step's constant, so the factory describes the step without building one.
            get { return PrimePump2SelectorValvePathsStep1Step.StepDescription; }
        }



        /// <summary>
        /// 
        /// </summary>
        /// <param name="dna2"></param>
        internal PrimePump2SelectorValvePathsStep1StepFactory(Dna2 dna2)
        {
            // Kept so every prototype this factory creates or deserializes is bound to the same
            // Dna2.
            _dna2 = dna2;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public IStepPrototype CreateNew()
        {
            //
            // return a default creation
            //
            return new PrimePump2SelectorValvePathsStep1StepPrototype(_dna2);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="dataStream"></param>
        /// <param name="fileServices"></param>
        /// <returns></returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            //
            // setup a serializer for our own data
            //
            System.Xml.Serialization.XmlSerializer mySerializer =
            new System.Xml.Serialization.XmlSerializer(typeof(PrimePump2SelectorValvePathsStep1StepPrototype));
            // XmlSerializer writes only public read/write members, so _dna2 is never in the stream
            // and must be reattached here from the factory. Malformed XML makes
            // XmlSerializer.Deserialize throw InvalidOperationException, so no prototype is
            // returned.
            var instance = mySerializer.Deserialize(dataStream) as
            PrimePump2SelectorValvePathsStep1StepPrototype; instance.Dna2 = _dna2;
            return instance;
        }



        //***************************************
        //
        // public/private classes
        // Step Prototype class
        //
        //***************************************
        /// <summary>
        /// 
        /// </summary>
        public class PrimePump2SelectorValvePathsStep1StepPrototype : IStepPrototype
        {
            //***************************************
            //
            // private members
            //
            //***************************************
            /// <summary>
            /// 
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;



            /// <summary>
            /// 
            /// </summary>
            internal Dna2 Dna2
            {
                // Write-only and internal, so XmlSerializer ignores it; it lets the factory attach
                // Dna2 after deserialization.
                set { _dna2 = value; }
            }



            /// <summary>
            /// Backing fields for the four public properties, which are the only members
            /// XmlSerializer saves and loads.
            /// </summary>
            private bool _simulation;
            private int pumpFillVolume;
            private int pumpPushVolume;
            private int actionTimeout;



            //***************************************
            //
            // IStepPrototype members
            //
            //***************************************
            /// <summary>
            /// 
            /// </summary>
            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }



            /// <summary>
            /// 
            /// </summary>
            [DisplayName("Volume of oil to fill pump with (mcl)")]
            public int PumpFillVolume
            {
                get { return pumpFillVolume; }
                set { pumpFillVolume = value; }
            }


            /// <summary>
            /// 
            /// </summary>
            [DisplayName("Volume of oil to push the pump (mcl)")]
            public int PumpPushVolume
            {
                get { return pumpPushVolume; }
                set { pumpPushVolume = value; }
            }


            /// <summary>
            /// 
            /// </summary>
            [DisplayName("Action timeout (ms)")]
            public int ActionTimeout
            {
                get { return actionTimeout; }
                set { actionTimeout = value; }
            }



            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // Every prototype of this step reports the same fixed text, whatever its settings.
                return PrimePump2SelectorValvePathsStep1Step.StepDescription;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="dna2"></param>
            public
            PrimePump2SelectorValvePathsStep1StepPrototype(Dna2 dna2)
            : this()
            {
                // The chained this() call runs first, so the defaults are set before Dna2 is
                // stored.
                _dna2 = dna2;
            }



            /// <summary>
            /// 
            /// </summary>
            public PrimePump2SelectorValvePathsStep1StepPrototype()
            {
                // XmlSerializer also runs this constructor before reading, so any setting missing
                // from the XML keeps these defaults: 500 microlitres to fill, 500 to push and a
                // 60000 ms timeout.
                PumpFillVolume = 500;
                PumpPushVolume = 500;
                ActionTimeout = 60000;
            }



            /// <summary>
            /// 
            /// </summary>
            /// <param name="visitor"></param>
            /// <returns></returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                //
                // create instance from this prototype
                //
                PrimePump2SelectorValvePathsStep1Step instance =
                new PrimePump2SelectorValvePathsStep1Step(_dna2, PumpFillVolume,
                PumpPushVolume, ActionTimeout, Simulation); return instance;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="dataStream"></param>
            /// <param name="fileServices"></param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                //
                // setup a serializer
                //
                System.Xml.Serialization.XmlSerializer mySerializer =
                new System.Xml.Serialization.XmlSerializer(typeof(PrimePump2SelectorValvePathsStep1StepPrototype));
                //
                // serialize out the object
                //
                mySerializer.Serialize(dataStream, this);
            }
        }
    }
}
