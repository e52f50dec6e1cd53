/*
 * Runs the second operator-guided routine for piston pump 2 and its selector valve, which fills
 * through DR_Utils.FillPump2FromAmbientOil and pushes through PrimeFromPump2ToSampleLine, along
 * with the factory and prototype that create, save and reload it. The factory builds a prototype
 * with default volumes and timeout, or reads one from XML and reattaches the shared Dna2, and the
 * prototype's Instantiate copies its settings into a new step. Execute resolves the fluidics, pump
 * and bottle nodes, throwing StepFailedException if a required service is missing. It then loops
 * fill, purge, push and question until the operator confirms priming, and loops the same cycle
 * again until both leak questions come back no. Cancel in either OKCancel prompt throws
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
    /// One configured run of the routine; the constructor fixes its settings, and the node
    /// containers are null until InitializeNodes assigns them at the start of Execute.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep2Step : IStep
    {
        /// <summary>
        /// Used as the step name in every exception and DR_Utils call here, and returned by the
        /// factory's Description and the prototype's ToString.
        /// </summary>
        public const string StepDescription = "DR - Prime Pump 2 and Selector Valve - Step 2";

        //***************************************
        //
        // private members
        //
        //***************************************
        private Dna2 _dna2;

        /// <summary>
        /// Microlitres drawn into pump 2 on each fill from the ambient oil line; the prototype
        /// defaults it to 500.
        /// </summary>
        private readonly uint _pumpFillVolume;
        /// <summary>
        /// Microlitres pushed from pump 2 on each push, in both loops.
        /// </summary>
        private readonly uint _pumpPushVolume;
        /// <summary>
        /// Milliseconds allowed for each fill and push action; the prototype defaults it to 60000.
        /// </summary>
        private readonly uint _actionTimeout;

        private bool _simulation;

        /// <summary>
        /// Holds the fluidics controller and its routines service, both required and both passed to
        /// each fill and push.
        /// </summary>
        private NodeContainer DRFluidicsController;
        /// <summary>
        /// Provides piston pump 2's Axis, the one pump service this step needs.
        /// </summary>
        private NodeContainer PistonPump2;
        /// <summary>
        /// May carry a null BottleAndFanController; the purge calls are skipped in that case rather
        /// than failing the step.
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
        public PrimePump2SelectorValvePathsStep2Step(Dna2 dna2, int pumpFillVolume, int pumpPushVolume, int actionTimeout, bool simulation)
        {
            // The source of every node container built in InitializeNodes.
            _dna2 = dna2;

            // The int settings are cast without a range check; under the default unchecked context
            // a negative value such as -1 turns into 4294967295.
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
            // Runs before PrimeLines because PrimeLines reads the containers set here; a missing
            // fluidics or pump service fails the step at this point, before any prompt.
            InitializeNodes();



            // No await occurs, so the prompts and hardware calls all run synchronously inside this
            // call.
            PrimeLines();
        }



        /// <summary>
        /// 
        /// </summary>
        private void PrimeLines()
        {

            // Cancel here ends the whole step with StepCanceledException before priming starts.
            DialogResult grossLeakResult = MessageBox.Show("During priming, watch for gross leaks from the reservoir, selector valve, tee and piston pump 2.",
                "Gross leak check", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (grossLeakResult == DialogResult.Cancel)
            {
                throw new StepCanceledException(StepDescription);
            }


            // prime to remove bubbles
            bool primingComplete = false;
            // No pass limit: each pass refills and pushes again, and only a true result from
            // PrimingComplete, or an exception from a call inside, leaves the loop.
            while (primingComplete == false)
            {
                // get 500 mcl from oil reservoir, reciting as necessary
                DR_Utils.FillPump2FromAmbientOil(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis, 
                    BottleAndFanController.BottleAndFanController,
                    _pumpFillVolume, StepDescription, _actionTimeout);


                // start the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription, 1);


                // push the pump
                DR_Utils.PrimeFromPump2ToSampleLine(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    _pumpPushVolume, StepDescription, _actionTimeout);


                // turn off the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription);


                // Lists the four paths, from the reservoir through the tee and valve to the
                // flowcell, that the operator must confirm primed.
                string primingQuestion =
                    "Are the following lines completely primed?\n" +
                        "  - from the reservoir to the ambient oil line tee\n" +
                        "  - from the ambient oil line tee to the selector valve port 4\n" +
                        "  - from the selector valve to the piston pump 2\n" +
                        "  - from the selector valve port 5 to the flowcell";


                primingComplete = DR_Utils.PrimingComplete(primingQuestion, StepDescription);
            }


            // Shown once, after priming is confirmed and before the leak loop; Cancel throws
            // StepCanceledException.
            DialogResult dr = MessageBox.Show("Check tube fittings on the oil reservoir, selector valve, tee and piston pump 2 for leaks.\n" +
                "If any leaks are detected, reseat the tube in the fitting and retest", "Fine leak check",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dr == DialogResult.Cancel)
            {
                throw new StepCanceledException(StepDescription);
            }



            // Starting both flags true makes the leak loop run at least one full cycle.
            bool leaksFound = true;
            bool bubblesFound = true;
            // A pass ends the loop only if both questions in that same pass get a no; one yes
            // repeats everything, including another fill.
            while ((leaksFound == true) || (bubblesFound == true))
            {
                // get 500 mcl from oil reservoir, reciting as necessary
                DR_Utils.FillPump2FromAmbientOil(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    BottleAndFanController.BottleAndFanController,
                    _pumpFillVolume, StepDescription, _actionTimeout);


                // Fill-side question, put right after the fill: the reservoir fitting, the tee
                // fittings, the valve's port 4 and pump port fittings and the pump fitting.
                string leakQuestion =
                    "Are any of the following fittings leaking?\n" +
                        "  - the reservoir fitting for ambient oil line\n" +
                        "  - any of the fittings on the tee for the ambient oil line from the reservoir\n" +
                        "  - either of the selector valve fittings for port 4 or the pump port\n" +
                        "  - the fitting on piston pump 2";


                // Recorded now but not tested until the loop condition, after the push and the
                // second question.
                leaksFound = DR_Utils.LeaksFound(leakQuestion, StepDescription);


                // start the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription, 1);


                // push the pump
                DR_Utils.PrimeFromPump2ToSampleLine(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    _pumpPushVolume, StepDescription, _actionTimeout);


                // turn off the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription);


                // Push-side question, put after the push: the pump fitting and the valve's port 5
                // and pump port fittings.
                leakQuestion =
                    "Are any of the following fittings leaking?\n" +
                        "  - the fitting on piston pump 2\n" +
                        "  - either of the selector valve fittings for port 5 or the pump port";

                // Despite its name, bubblesFound takes the answer to this leak question, and it
                // keeps the loop going exactly as leaksFound does.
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
            // A null controller or routines service throws StepFailedException, so PrimeLines
            // never starts without them.
            if (DRFluidicsController.DRFluidicsController == null)
                throw new StepFailedException(StepDescription, "DR Fluidics Controller service not available");
            if (DRFluidicsController.DRFluidicsRoutines == null)
                throw new StepFailedException(StepDescription, "DR Fluidics Routines service not available");


            // initialize class level piston pump 2 containers
            PistonPump2 = new NodeContainer(_dna2, NodeIds.PistonPump2);
            // Only the pump node's Axis is required; nothing else from that node is used.
            if (PistonPump2.Axis == null)
                throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");



            // initialize the bottle wand controller
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);


        }
    }



    /// <summary>
    /// Factory used to create instances of Dr - Prime Pump 2 and Selector Valve - Step 2.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep2StepFactory : IStepFactory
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
            // Returns the step's constant, so no step or prototype is built to answer.
            get { return PrimePump2SelectorValvePathsStep2Step.StepDescription; }
        }



        /// <summary>
        /// 
        /// </summary>
        /// <param name="dna2"></param>
        internal PrimePump2SelectorValvePathsStep2StepFactory(Dna2 dna2)
        {
            // Stored so both CreateNew and Deserialize can hand the same Dna2 to each prototype.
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
            return new PrimePump2SelectorValvePathsStep2StepPrototype(_dna2);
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
            new System.Xml.Serialization.XmlSerializer(typeof(PrimePump2SelectorValvePathsStep2StepPrototype));
            // The XML holds only the four public settings, so Dna2 is set here from the factory;
            // XmlSerializer.Deserialize throws InvalidOperationException on malformed input.
            var instance = mySerializer.Deserialize(dataStream) as
            PrimePump2SelectorValvePathsStep2StepPrototype; instance.Dna2 = _dna2;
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
        public class PrimePump2SelectorValvePathsStep2StepPrototype : IStepPrototype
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
                // Setter only and internal: XmlSerializer skips it, and the factory uses it after
                // deserialization.
                set { _dna2 = value; }
            }



            /// <summary>
            /// These fields back the four public properties that XmlSerializer writes and reads;
            /// nothing else in the prototype is serialized.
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
                // Gives the step description whatever the prototype's settings are.
                return PrimePump2SelectorValvePathsStep2Step.StepDescription;
            }



            /// <summary>
            /// 
            /// </summary>
            /// <param name="dna2"></param>
            public PrimePump2SelectorValvePathsStep2StepPrototype(Dna2 dna2)
            : this()
            {
                // this() runs the parameterless constructor first, so defaults are in place before
                // Dna2 is stored.
                _dna2 = dna2;
            }



            /// <summary>
            /// 
            /// </summary>
            public PrimePump2SelectorValvePathsStep2StepPrototype()
            {
                // XmlSerializer calls this constructor before applying the XML, so a missing
                // element keeps its default: 500 microlitres fill, 500 push, 60000 ms timeout.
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
                PrimePump2SelectorValvePathsStep2Step instance =
                new PrimePump2SelectorValvePathsStep2Step(_dna2, PumpFillVolume,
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
                new System.Xml.Serialization.XmlSerializer(typeof(PrimePump2SelectorValvePathsStep2StepPrototype));
                //
                // serialize out the object
                //
                mySerializer.Serialize(dataStream, this);
            }
        }
    }
}
