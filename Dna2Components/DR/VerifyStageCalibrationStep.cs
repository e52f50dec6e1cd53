/*
 * Initializes DR on the DR master node, then verifies stage calibration there. Each phase sends a
 * command and waits for hardware events. Before each command, an EventSet is built from the
 * success event and the failure events. It is activated to fire on any member after the command is
 * sent, and Wait then blocks until an event fires or time runs out. An API error, a failure event
 * or a timeout throws StepFailedException.
 */
using System.Threading.Tasks;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2DLib;
using StepInterfaces.Exceptions;
using System.Xml.Serialization;

namespace Dna2Components.DR
{
    public class VerifyStageCalibrationStep : IStep
    {
        public const string StepDescription = "DR - Verify Stage Calibration";

        private Dna2 _dna2;
        private uint _timeout;
        private bool _simulation;

        public VerifyStageCalibrationStep(Dna2 dna2, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _timeout = timeout;
            _simulation = simulation;
        }


        public async Task Execute()
        {
            if (_simulation)
                return;
            InitializeNodes();


            EventSet initializeEvent = new EventSet(
                new Event(NodeIds.DRMaster, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
            initializeEvent.Add(
                new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DRMasterSvcEvents.DRInitialized));

            Utils.CheckForApiError(DRMaster.DRMasterSvc.InitializeDr(),
                StepDescription, "initializiing DR");

            initializeEvent.Activate(EventSet.WaitTypes.Any);
            // Initialization always waits a fixed 300000 ms (five minutes); the configured timeout
            // applies only to the verification wait below.
            bool eventFired = initializeEvent.Wait(300000);

            if (eventFired)
            {
                // Only the first triggered event is checked, and any id other than DRInitialized
                // is treated as a failed initialize.
                if (initializeEvent.EventsTriggered[0].EventId !=
                    (byte)DRMasterSvcEvents.DRInitialized)
                {
                    throw new StepFailedException(StepDescription, "DR initialize failed.");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "DR initialize timed out");
            }

            EventSet verifyEvent = new EventSet(
                new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DRMasterSvcEvents.StageCalibrationSuccess));
            verifyEvent.Add(
                new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DRMasterSvcEvents.StageCalibrationFailed));
            verifyEvent.Add(
                new Event(NodeIds.DRMaster, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));

            Utils.CheckForApiError(DRMaster.DRMasterSvc.VerifyStageCalibration(), 
                StepDescription, "verifying stage calibration");

            verifyEvent.Activate(EventSet.WaitTypes.Any);
            eventFired = verifyEvent.Wait(_timeout);

            if (eventFired)
            {
                // A StageCalibrationSuccess event passes both checks, and it is the only path
                // besides simulation where Execute completes without throwing.
                if (verifyEvent.EventsTriggered[0].EventId == (byte)DRMasterSvcEvents.StageCalibrationFailed)
                {
                    throw new StepFailedException(StepDescription, "DR stage calibration validation failed.");
                }
                else if (verifyEvent.EventsTriggered[0].EventId == (byte)DRStageEvents.StageError)
                {
                    throw new StepFailedException(StepDescription, "DR stage is in the error state");
                }
            }
            else
            {
                // The message shows the configured value, e.g. "timed out after 900000ms" with the
                // prototype default.
                throw new StepFailedException(StepDescription, "DR stage calibration validation timed out after " + _timeout + "ms");
            }
        }
        /// <summary>
        /// Runs on each Execute after the simulation check, so DRMaster remains null when
        /// simulating.
        /// </summary>
        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
        }

        #region Dna

        private NodeContainer DRMaster;

        #endregion
    }
}
