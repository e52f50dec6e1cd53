/*
 * Runs the automatic DR stage calibration and waits for its outcome. Execute arms an event set for
 * success, failure, stage error and plate-present, sends DoStageCalibration and waits up to
 * _timeout milliseconds for whichever event arrives first. Calibration failure and timeout home
 * the stage before throwing. Stage error and plate-present throw without homing, and success ends
 * with a final home.
 */
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.DR
{
    public class CalibrateStageStep : IStep
    {
        public const string StepDescription = "DR - Calibrate Stage";
        Dna2 _dna2;
        /// <summary>
        /// Wait limit in milliseconds; the prototype's default is 15 × 60 × 1000 = 900000, which is
        /// fifteen minutes.
        /// </summary>
        uint _timeout;
        bool _simulation;
        
        NodeContainer DRMaster;

        public CalibrateStageStep(Dna2 dna2, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _timeout = timeout;
            _simulation = simulation;
        }

        /// <summary>
        /// This is the method that does all the work. It will get called when the step is run.
        /// </summary>
        public async System.Threading.Tasks.Task Execute()
        {
            InitializeNodes();

            EventSet es = new EventSet(
                new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DRMasterSvcEvents.StageCalibrationSuccess));

            es.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DRMasterSvcEvents.StageCalibrationFailed));
            es.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRStage, (byte)DRStageEvents.StageError));
            es.Add(new Event(NodeIds.DRMaster, ServiceTypes.DRMasterSvc, (byte)DRMasterSvcEvents.DRRemovePlate));  

            // Armed before the command is sent; with Any, Wait returns as soon as one of the four
            // events fires.
            es.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(DRMaster.DRMasterSvc.DoStageCalibration(), StepDescription, "doing automatic stage calibration");

            if (es.Wait(_timeout))
            {
                if (es.EventsTriggered[0].EventId == (byte)DRMasterSvcEvents.StageCalibrationFailed)
                {
                    Utils.CheckForApiError(DRMaster.DRStage.HomeStage(), StepDescription, "homing the stage after a failed stage calibration");
                    throw new StepFailedException(StepDescription, "DR stage calibration failed.");
                }
                else if (es.EventsTriggered[0].EventId == (byte)DRStageEvents.StageError)
                {
                    throw new StepFailedException(StepDescription, "DR stage is in the error state");
                }
                else if (es.EventsTriggered[0].EventId == (byte)DRMasterSvcEvents.DRRemovePlate)
                {
                    throw new StepFailedException(StepDescription, "Plate found in DR. Please remove plate before continuing.");
                }
            }
            else // TIMEDOUT
            {
                Utils.CheckForApiError(DRMaster.DRStage.HomeStage(), StepDescription, "homing the stage after stage calibration timed out");
                // For example, a timeout of 900000 is reported as "timed out after 900000ms".
                throw new StepFailedException(StepDescription, "DR stage calibration timed out after " + _timeout.ToString() + "ms");
            }

            // Reached only when StageCalibrationSuccess fired first, since each other event and a
            // timeout throw above.
            DRMaster.DRStage.HomeStage();
        }

        /// <summary>
        /// Initializes the NodeContainer objects of the step.
        /// </summary>
        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
        }
    }
}
