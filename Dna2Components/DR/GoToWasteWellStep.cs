/*
 * Drives the DR stage to the waste well by initializing the DR, entering the diagnostic state,
 * pausing, commanding the move and returning to the normal state. It throws StepFailedException
 * when an awaited event has the wrong id or does not arrive in time. All work runs on the calling
 * thread, including a blocking five-second sleep, and the returned task is already completed.
 * InitializeNodes creates DRMaster, and every later command goes through it.
 */
using Dna2DLib;
using NLog;
using StepInterfaces.Exceptions;
using System.Threading;
using System.Threading.Tasks;
namespace Dna2Components.DR
{
    public class GoToWasteWellStep : StepInterfaces.IStep
    {
        #region Constants
        public const string StepDescription = "DR - Go to the waste well";
        #endregion

        #region Fields
        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DRMaster;
        #endregion

        #region Constructors
        public GoToWasteWellStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs synchronously; in simulation no hardware is commanded.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            EventSet DrInitializeEvents = new EventSet(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 1));
            DrInitializeEvents.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 1));
            DrInitializeEvents.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 5));
            Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.InitializeDr(), StepDescription, "initializiing DR");
            DrInitializeEvents.Activate(EventSet.WaitTypes.Any);
            // Waits up to 300000 ms. Only event id 1 counts as success, so id 5 ends the wait but
            // fails the step.
            var result = DrInitializeEvents.Wait(300000);
            if (result == true)
            {
                if (DrInitializeEvents.EventsTriggered[0].EventId != 1)
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DR initialize failed.");
            }
            else
            {
                throw new StepFailedException(StepDescription, "DR initialize timed out");
            }
            Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterDiagnosticState(), StepDescription, "entering diagnostic mode");


            // Blocks the calling thread for five seconds before the stage command is sent.
            Thread.Sleep(5000);

            // Event 1 means the stage reached the waste well; ids 3 and 4 end the wait early and
            // fail the step.
            EventSet stageSet = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, 1));
            stageSet.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, 3));
            stageSet.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, 4));
            stageSet.Activate(EventSet.WaitTypes.Any);
            Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.GoToWasteWell(), StepDescription, "going to waste well");
            // If the five-second wait times out, the step fails.
            result = stageSet.Wait(5000);
            if (result == true)
            {
                if (stageSet.EventsTriggered[0].EventId != 1)
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "stage did not settle at waste well");
            }
            else
            {
                throw new StepFailedException(StepDescription, "going to waste well timed out");
            }

            Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterNormalState(), StepDescription, "entering normal state");

            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Creates the DR master node container that every command in Execute goes through.
        /// </summary>
        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
        }
        #endregion
    }
}
