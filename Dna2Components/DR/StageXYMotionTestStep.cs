using System;
using System.Threading;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step that executes stage X and Y motion test
    /// </summary>
    public class StageXYMotionTestStep : IStep
    {
        /// <summary>
        /// A string that describes the step to the end user
        /// </summary>
        public const string StepDescription = "DR - Stage X and Y Axis Motion Test";

        private Dna2 _dna2;
        /// <summary>
        /// A value of zero or below skips the well loop but still initializes and homes the stage
        /// twice.
        /// </summary>
        private readonly int _iterations;
        private bool _simulation;
        private NodeContainer DRMaster;

        /// <summary>
        /// The constructor for the step. This class is instantiated using variables defined in 
        /// StageXYMotionTestStepFactory
        /// </summary>
        /// <param name="dna2">A reference to the current instance of dna2.</param>
        /// <param name="iterations">The number of motion test iterations to perform</param>
        /// <param name="simulation">If true the step will simulate instead of executing the actual step</param>
        public StageXYMotionTestStep(Dna2 dna2, int iterations, bool simulation)
        {
            _dna2 = dna2;
            _iterations = iterations;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();

            //Create event set to wait for initialization to complete or error
            var eventSet = new EventSet(new Event(NodeIds.DRMaster, ServiceTypes.Errors, (Byte)DRMaster.Errors.ConfigurationError));
            // The same error event is added again after the constructor, so it appears twice in
            // the set.
            eventSet.Add(new Event(NodeIds.DRMaster, ServiceTypes.Errors, (Byte)DRMaster.Errors.ConfigurationError));
            eventSet.Add(new Event(NodeIds.DRMaster, ServiceTypes.Errors, (Byte)DRMaster.Errors.DrInitializeSuccess));

            Utils.CheckForApiError(DRMaster.DRMasterSvc.InitializeDr(), StepDescription, "initializiing DR");

            // The set is armed after the initialize command is sent; an event raised before
            // activation may be missed.
            eventSet.Activate(EventSet.WaitTypes.Any);
            bool status = eventSet.Wait(300000); // Wait up to 300 seconds for this

            if (status)
            {
                // The first triggered event must have id 1; any other id counts as a failed
                // initialize.
                if (eventSet.EventsTriggered[0].EventId != 1)
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription,"DR initialize failed.");
                }
            }
            else
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DR initialize timed out");
            }

            Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterDiagnosticState(), StepDescription, "entering diagnostic mode");

            // A fixed 5 s pause, as the comment says, gives the accelerometer filter time to fill
            // before homing.
            Thread.Sleep(5000); //Pause to allow home accelerometer filter to fill up

            eventSet = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.Status, (UInt16)DRMaster.Status.StageStopped));
            // Add events that might prevent successful homing
            eventSet.Add(new Event(DRMaster.NodeId, ServiceTypes.Status, (Byte)DRMaster.Errors.PositionError));
            eventSet.Add(new Event(DRMaster.NodeId, ServiceTypes.Status, (Byte)DRMaster.Errors.DualHomingError));
            // Armed before the home command so a fast StageStopped cannot be missed.
            eventSet.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(DRMaster.DRStage.HomeStage(), StepDescription, "homing the stage");

            // If the first homing wait times out, the step fails before the well loop.
            status = eventSet.Wait(10000); // Wait up to 10 seconds for the home cmd to finish
            if (status)
            {
                if (eventSet.EventsTriggered[0].EventId != (UInt16)DRMaster.Status.StageStopped)
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "stage did not home");
                }
            }
            else
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "timed out waiting for StageHomed event");
            }

            for (int iter = 0; iter < _iterations; iter++) // default mode is to run a single iteration
            {
                // Well numbers 0 to 95 are cast to Byte for GoToWell and stay within range.
                for (int wellNumber = 0; wellNumber < 96; wellNumber++) // full plate = 8 rows * 12 columns (0-95)
                {
                    eventSet = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.Status, (UInt16)DRMaster.Status.StagePositionStable));
                    // Add events that might prevent successful positioning
                    eventSet.Add(new Event(DRMaster.NodeId, ServiceTypes.Status, (Byte)DRMaster.Errors.PositionError));
                    eventSet.Add(new Event(DRMaster.NodeId, ServiceTypes.Status, (Byte)DRMaster.Errors.DualHomingError));
                    // A new event set per move, armed before the command, so each wait sees only
                    // that move's events.
                    eventSet.Activate(EventSet.WaitTypes.Any);

                    Utils.CheckForApiError(DRMaster.DRStage.GoToWell((Byte)wellNumber), StepDescription, "going to well" + wellNumber.ToString());

                    // A settle timeout or a wrong first event fails the step.
                    status = eventSet.Wait(5000); // Wait up to 5 seconds for the stage to settle
                    if (status)
                    {
                        if (eventSet.EventsTriggered[0].EventId != (UInt16) DRMaster.Status.StagePositionStable)
                        {
                            throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "stage did not settle at well " + wellNumber.ToString());
                        }
                    }
                    else
                    {
                        throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "timed out waiting for stage to settle at well " + wellNumber.ToString());
                    }
                    eventSet = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.Status, (UInt16)DRMaster.Status.StagePositionStable));
                    // Add events that might prevent successful positioning
                    eventSet.Add(new Event(DRMaster.NodeId, ServiceTypes.Status, (Byte)DRMaster.Errors.PositionError));
                    eventSet.Add(new Event(DRMaster.NodeId, ServiceTypes.Status, (Byte)DRMaster.Errors.DualHomingError));
                    eventSet.Activate(EventSet.WaitTypes.Any);

                    // Every well move is followed by a trip to the waste well, so one iteration
                    // makes 192 moves.
                    Utils.CheckForApiError(DRMaster.DRStage.GoToWasteWell(), StepDescription, "going to waste well");
                    
                    status = eventSet.Wait(5000); // Wait up to 5 seconds for the stage to settle
                    if (status)
                    {
                        if (eventSet.EventsTriggered[0].EventId != (UInt16)DRMaster.Status.StagePositionStable)
                        {
                            throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "stage did not settle at waste well");
                        }
                    }
                    else
                    {
                        throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "timed out waiting for stage to settle at waste well");
                    }
                }
            }

            //Re-home stage in preparation for exiting diagnostic
            eventSet = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.Status, (UInt16)DRMaster.Status.StageStopped));
            eventSet.Add(new Event(DRMaster.NodeId, ServiceTypes.Status, (Byte)DRMaster.Errors.PositionError));
            eventSet.Add(new Event(DRMaster.NodeId, ServiceTypes.Status, (Byte)DRMaster.Errors.DualHomingError));
            eventSet.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(DRMaster.DRStage.HomeStage(), StepDescription, "homing the stage");

            // As with the first homing, a timeout here fails the step, so the device is left in
            // diagnostic state.
            status = eventSet.Wait(10000); // Wait up to 10 seconds for the home cmd to finish
            if (status)
            {
                if (eventSet.EventsTriggered[0].EventId != (UInt16)DRMaster.Status.StageStopped)
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "stage did not home");
                }
            }
            else
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "timed out waiting for StageHomed event");
            }

            // Returning to normal state comes only after a confirmed home; any earlier failure
            // skips it.
            Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterNormalState(), StepDescription, "entering normal state");

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
        }
    }
}
