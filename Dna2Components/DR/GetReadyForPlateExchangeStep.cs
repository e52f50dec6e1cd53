/*
 * Puts the DR into plate-exchange readiness as one awaited sequence of hardware commands, each
 * paired with an event set on the DR master node. It initializes the DR, enters the diagnostic
 * state, homes the stage, requests plate-exchange readiness and then returns to the normal state.
 * Each command goes through Utils.CheckForApiError, and each wait either accepts the first
 * triggered event id or throws StepFailedException. InitializeNodes builds the DRMaster container
 * at the start of Execute and every later call uses it, so the order is fixed. In simulation
 * Execute completes without touching hardware.
 */
using Dna2DLib;
using NLog;
using StepInterfaces.Exceptions;
using System;
using System.Threading.Tasks;
namespace Dna2Components.DR
{
    public class GetReadyForPlateExchangeStep : StepInterfaces.IStep
    {
        #region Constants
        /// <summary>
        /// Used as the step name in every StepFailedException and API error check raised by this
        /// step.
        /// </summary>
        public const string StepDescription = "DR - Get ready for plate exchange";
        #endregion

        #region Fields
        private Dna2 _dna2;
        private uint _timeout;
        private bool _simulation;
        /// <summary>
        /// Set only by InitializeNodes, so it stays null until Execute runs outside simulation.
        /// </summary>
        private NodeContainer DRMaster;
        #endregion

        #region Constructors
        /// <summary>
        /// timeout is the wait in milliseconds for the plate-exchange event only; the other waits
        /// use fixed values. The prototype defaults it to 60000.
        /// </summary>
        public GetReadyForPlateExchangeStep(Dna2 dna2, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _timeout = timeout;
            _simulation = simulation;
        }
        #endregion

        #region Methods
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // The set is built and activated before InitializeDr is called, so a completion
                // event that arrives quickly is not missed.
                EventSet DrInitializeEvents = new EventSet(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 1));
                DrInitializeEvents.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 1));
                DrInitializeEvents.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 5));
                DrInitializeEvents.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 5));
                DrInitializeEvents.Activate(EventSet.WaitTypes.Any);
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.InitializeDr(), StepDescription, "initializiing DR");
                // Waits up to 300000 ms (five minutes); Wait returns true as soon as any event in
                // the set fires.
                var result = DrInitializeEvents.Wait(300000);
                if (result == true)
                {
                    // Success is judged from the first triggered event only: id 1 or 5 passes and
                    // any other id fails the step.
                    if (DrInitializeEvents.EventsTriggered[0].EventId != 1
                        && DrInitializeEvents.EventsTriggered[0].EventId != 5)
                        throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DR initialize failed.");
                }
                else
                {
                    throw new StepFailedException(StepDescription, "DR initialize timed out after " + 300000 + "ms");
                }
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterDiagnosticState(), StepDescription, "entering diagnostic mode");


                // Fixed five-second pause between entering the diagnostic state and commanding the
                // stage; it is awaited, so no thread is blocked.
                await Task.Delay(5000);

                // Homing passes only on event 0; ids 3 and 4 end the wait early and are treated as
                // failure.
                EventSet DRStageHomeEvents = new EventSet(new Event(DRMaster.NodeId, ServiceTypes.DRStage, 0));
                DRStageHomeEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, 3));
                DRStageHomeEvents.Add(new Event(DRMaster.NodeId, ServiceTypes.DRStage, 4));
                DRStageHomeEvents.Activate(EventSet.WaitTypes.Any);
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.HomeStage(), StepDescription, "homing the stage");
                // A timeout here fails the step before the plate-exchange command.
                result = DRStageHomeEvents.Wait(5000);
                if (result == true)
                {
                    if (DRStageHomeEvents.EventsTriggered[0].EventId != 0)
                        throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "stage did not home");
                }
                else
                {
                    throw new StepFailedException(StepDescription, "stage homing timed out");
                }

                EventSet DRMasterReadyForPlateInEvents = new EventSet(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 6));
                DRMasterReadyForPlateInEvents.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRStage, 1));
                DRMasterReadyForPlateInEvents.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, 1));
                DRMasterReadyForPlateInEvents.Activate(EventSet.WaitTypes.Any);
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.GetReadyForPlateExchange(), StepDescription, "getting ready for plate exchange");
                // Only this wait uses the configured timeout. Event id 6 or 1 passes, and because
                // only the id is compared, id 1 from either the stage service or the master
                // service is accepted.
                result = DRMasterReadyForPlateInEvents.Wait(_timeout);
                if (result == true)
                {
                    if (DRMasterReadyForPlateInEvents.EventsTriggered[0].EventId != 6
                        && DRMasterReadyForPlateInEvents.EventsTriggered[0].EventId != 1)
                        throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DR get ready for plate exchange failed.");
                }
                else
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DR get ready for plate exchange timed out after " + _timeout.ToString() + "ms");
                }
                // Reached only when every earlier wait succeeded; any exception thrown above skips
                // this call.
                Dna2DLib.Utils.CheckForApiError(DRMaster.DRMasterSvc.EnterNormalState(), StepDescription, "entering normal state");
            }
        }

        /// <summary>
        /// Throws before any command is sent if either service on the DR master node is missing.
        /// </summary>
        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            if (DRMaster.DRMasterSvc == null || DRMaster.DRStage == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DR services not available.");
            }
        }
        #endregion
    }
}
