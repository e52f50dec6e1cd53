/*
 * Runs the third operator-guided routine for piston pump 2, filling through
 * DR_Utils.FillPump2FromReservoir and pushing through PrimeFromPump2ToOilLineWithOilValveClosed.
 * Execute resolves the fluidics, pump and bottle nodes, throwing StepFailedException if a required
 * service is missing, before PrimeLines touches any of them. PrimeLines shows an OK-only gross
 * leak notice, then loops fill, purge, push and question until the operator confirms the four
 * listed paths are primed. It then loops the same cycle with two leak questions until both answers
 * are no. Settings come in through the constructor and stay fixed for the run.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;



namespace Dna2Components.DR
{
    /// <summary>
    /// One configured run; the node containers are null until InitializeNodes sets them inside
    /// Execute.
    /// </summary>
    public class PrimePump2SelectorValvePathsStep3Step : IStep
    {
        /// <summary>
        /// Used as the step name in every exception and DR_Utils call in this class.
        /// </summary>
        public const string StepDescription = "DR - Prime Pump 2 and Selector Valve - Step 3";

        //***************************************
        //
        // private members
        //
        //***************************************
        private Dna2 _dna2;

        /// <summary>
        /// Microlitres drawn into pump 2 on each fill; the negative-to-unsigned cast in the
        /// constructor applies as for the other settings.
        /// </summary>
        private readonly uint _pumpFillVolume;
        private readonly uint _pumpPushVolume;
        /// <summary>
        /// Milliseconds allowed for each fill and push action.
        /// </summary>
        private readonly uint _actionTimeout;

        private bool _simulation;

        private NodeContainer DRFluidicsController;
        private NodeContainer PistonPump2;
        /// <summary>
        /// Its BottleAndFanController may be null; each purge call checks for that and is skipped.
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
        public PrimePump2SelectorValvePathsStep3Step(Dna2 dna2, int pumpFillVolume, int pumpPushVolume, int actionTimeout, bool simulation)
        {
            _dna2 = dna2;

            // Unchecked casts: a negative int such as -1 becomes 4294967295 rather than failing.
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
            // Must precede PrimeLines, which dereferences the containers set here; a missing
            // required service fails the step before any prompt.
            InitializeNodes();


            // Runs synchronously, since nothing in Execute is awaited.
            PrimeLines();
        }



        /// <summary>
        /// Prime the oil lines from the reservoir through the tee to the flowcell
        /// </summary>
        private void PrimeLines()
        {

            // Offers only OK, so this notice pauses the routine until acknowledged and cannot end
            // the step.
            MessageBox.Show("During priming, watch for gross leaks from the reservoir, the selector valve and piston pump 2.",
                "Gross leak check", MessageBoxButtons.OK, MessageBoxIcon.Information);


            // prime to remove bubbles
            bool primingComplete = false;
            // Repeats fill, purge, push and question with no pass limit until PrimingComplete
            // returns true or a call throws.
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
                DR_Utils.PrimeFromPump2ToOilLineWithOilValveClosed(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    _pumpPushVolume, StepDescription, _actionTimeout);


                // turn off the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription);


                // Four paths, from the reservoir through valve ports 3 and 6 and the tee to the
                // flowcell, must all be confirmed.
                string primingQuestion =
                    "Are the following lines completely primed?\n" +
                        "  - from the reservoir to the selector valve port 3\n" +
                        "  - from the selector valve to the piston pump 2\n" +
                        "  - from the selector valve port 6 to the tee\n" +
                        "  - from the tee to the flowcell";


                primingComplete = DR_Utils.PrimingComplete(primingQuestion, StepDescription);
            }


            // OK-only notice shown once between the priming loop and the leak loop.
            DialogResult dr = MessageBox.Show("Check tube fittings on the oil reservoir, selector valve and piston pump 2 for leaks.\n" +
                "If any leaks are detected, reseat the tube in the fitting and retest", "Fine leak check",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (dr == DialogResult.Cancel)
            {
                throw new StepCanceledException(StepDescription);
            }



            // Both flags start true so the leak loop runs at least one full cycle.
            bool leaksFound = true;
            bool bubblesFound = true;
            // Leaves only after a pass in which both questions are answered no; otherwise the
            // whole cycle, fill included, repeats.
            while ((leaksFound == true) || (bubblesFound == true))
            {
                // get 500 mcl from oil reservoir, reciting as necessary
                DR_Utils.FillPump2FromReservoir(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    BottleAndFanController.BottleAndFanController,
                    _pumpFillVolume, StepDescription, _actionTimeout);


                // Fill-side question, asked after the fill and before the push.
                string leakQuestion =
                    "Are any of the following fittings leaking?\n" +
                        "  - the reservoir fitting for the line going to the selector valve port 3\n" +
                        "  - either of the selector valve fittings for port 3 or the pump port\n" +
                        "  - the fitting on piston pump 2";


                // Not tested until the loop condition, after the push and the second question.
                leaksFound = DR_Utils.LeaksFound(leakQuestion, StepDescription);


                // start the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StartDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription, 1);


                // push the pump
                DR_Utils.PrimeFromPump2ToOilLineWithOilValveClosed(DRFluidicsController.DRFluidicsRoutines,
                    DRFluidicsController.DRFluidicsController, PistonPump2.Axis,
                    _pumpPushVolume, StepDescription, _actionTimeout);


                // turn off the waste bottle purge
                if (BottleAndFanController.BottleAndFanController != null)
                    DR_Utils.StopDrWasteViaBottleController(BottleAndFanController.BottleAndFanController,
                        StepDescription);


                // Push-side question, asked after the push: the pump fitting, the valve's pump
                // port and port 6, and the tee.
                leakQuestion =
                    "Are any of the following fittings leaking?\n" +
                        "  - the fitting on piston pump 2\n" +
                        "  - the pump port on the selector valve\n" +
                        "  - the fitting on the selector valve port6\n" +
                        "  - the tee in the flowcell oil line";

                // The answer to this second leak question decides the loop just as leaksFound
                // does.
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
            // Both fluidics services are required; either missing throws StepFailedException.
            if (DRFluidicsController.DRFluidicsController == null)
                throw new StepFailedException(StepDescription, "DR Fluidics Controller service not available");
            if (DRFluidicsController.DRFluidicsRoutines == null)
                throw new StepFailedException(StepDescription, "DR Fluidics Routines service not available");


            // initialize class level piston pump 2 containers
            PistonPump2 = new NodeContainer(_dna2, NodeIds.PistonPump2);
            // Only the pump node's Axis is checked and used.
            if (PistonPump2.Axis == null)
                throw new StepFailedException(StepDescription, "Piston Pump 1 Axis service not available");



            // initialize the bottle wand controller
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);


        }
    }
}
