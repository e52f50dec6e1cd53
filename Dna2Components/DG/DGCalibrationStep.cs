/*
 * Walks an operator through teaching the DG axis two positions, the DG head and the heat staker,
 * and stores them in the DGMaster configuration. Execute zeroes the axis KValHold so the stage can
 * be pushed by hand. It then shows a dialog for each alignment, reads the axis logical position
 * after each one, converts it to millimetres with CountToMm and writes it to DGMaster. The
 * original KValHold is restored, followed by an axis reinit, on both cancel paths and before the
 * configuration is saved. All work runs synchronously on the calling thread, including the modal
 * dialogs, and the returned task is already complete.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    public class DGCalibrationStep : IStep
    {
        public const string StepDescription = "DG - Stage calibration";

        private Dna2 _dna2;
        private bool _simulation;

        private NodeContainer DGLocalController;

        public DGCalibrationStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // Create the nodes
            InitializeNodes();

            Response r;
            float initialValHoldValue;

            // Read initial value of KValHold and set to zero to make it easier to position
            r = Utils.CheckForApiError((DGLocalController.Axis.KValHold()), StepDescription, "reading KValHold");
            // Kept so that both cancel paths and the final restore can write it back.
            initialValHoldValue = r.ParameterByNameAsDecimal("KValHold");
            Utils.CheckForApiError(DGLocalController.Axis.KValHold(0), StepDescription, "zeroing KValHold");

            // Every KValHold write in this method, the zeroing here as well as each restore, is
            // followed by ReinitDeviceWH.
            Utils.CheckForApiError(DGLocalController.Axis.ReinitDeviceWH(), StepDescription, "reinitializing Axis service");

            // Prompt to manually position and align the head
            string txt = "1. Manually position the stage to center the alignment pins under DG Head." 
                       + "\n2. Manually push the DG Head down to align with pins.";
            DialogResult result = MessageBox.Show(txt, "Align DG Head", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            // Cancel, or closing the box, which MessageBox reports as Cancel, puts the axis back
            // as found before StepFailedException ends the step; no position has been written yet.
            if (result != DialogResult.OK)
            {
                Utils.CheckForApiError(DGLocalController.Axis.KValHold(initialValHoldValue), StepDescription, "restoring DG axis KValHold to " + initialValHoldValue);
                Utils.CheckForApiError(DGLocalController.Axis.ReinitDeviceWH(), StepDescription, "reinitializing the DG axis service");
                throw new StepFailedException("Cancelled", "Step cancelled.");
            }

            // Update logical position of head to current axis value
            r = Utils.CheckForApiError((DGLocalController.Axis.CurrentLogicalPosition()), StepDescription, "reading DG axis current logical position step count");
            // Read right after the operator confirms, so the stored value is the axis position at
            // which the head was aligned.
            float counts = r.GetFirstAsDecimal();
            float mm = CountToMm(counts);
            Utils.CheckForApiError(DGLocalController.DGMaster.DGHeadPositionMilliMeters(mm), StepDescription, "setting DG head position to " + mm);


            // Prompt to manually position and align the heat staker
            txt = "1. Manually raise the DG Head by lifting on metal part." 
                + "\n2. Manually position the stage to center the alignment pins under the Heatstaker."
                + "\n3. Manually push the Heatstaker down to align with pins.";
            result = MessageBox.Show(txt, "Align DG Head", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            // A cancel here leaves the head position already sent above in DGMaster, but
            // SaveConfig below is not reached.
            if (result != DialogResult.OK)
            {
                Utils.CheckForApiError(DGLocalController.Axis.KValHold(initialValHoldValue), StepDescription, "restoring DG axis KValHold to " + initialValHoldValue);
                Utils.CheckForApiError(DGLocalController.Axis.ReinitDeviceWH(), StepDescription, "reinitializing the DG Axis service");
                throw new StepFailedException("Cancelled", "Step cancelled.");
            }

            // update logical position of heat staker
            r = Utils.CheckForApiError((DGLocalController.Axis.CurrentLogicalPosition()), StepDescription, "reading the DG axis logical position step count");
            counts = r.GetFirstAsDecimal();
            mm = CountToMm(counts);
            Utils.CheckForApiError(DGLocalController.DGMaster.HeatStakerPositionMilliMeters(mm), StepDescription, "setting heat staker head position to " + mm);

            // Reset KValHold back to original value
            Utils.CheckForApiError(DGLocalController.Axis.KValHold(initialValHoldValue), StepDescription, "restoring DG axis KValHold to " + initialValHoldValue);
            Utils.CheckForApiError(DGLocalController.Axis.ReinitDeviceWH(), StepDescription, "reinitializing the DG axis service");

            // save the config
            Utils.CheckForApiError(DGLocalController.DGMaster.SaveConfig(), StepDescription, "saving DG Master service configuration");

            return Task.FromResult<object>(null);
        }

	    /// <summary>
	    /// Converts microstep counts to millimetres as counts / MotionMicroStepsPerStep *
	    /// MotionMillimeterPerStep, reading both factors from DGMaster on each call. For example,
	    /// 3200 counts with 16 microsteps per step and 0.01 mm per step give 200 steps, which is
	    /// 2.0 mm. With a divisor of 0 the float division gives infinity or NaN instead of
	    /// throwing.
	    /// </summary>
	    private float CountToMm(float counts)
	    {

	        Response r = Utils.CheckForApiError((DGLocalController.DGMaster.MotionMillimeterPerStep()), StepDescription, "reading DG axis MotionMillimeterPerStep");
            float mmStep = r.ParameterByNameAsDecimal("MotionMillimeterPerStep");
            r = Utils.CheckForApiError((DGLocalController.DGMaster.MotionMicroStepsPerStep()), StepDescription, "reading DG axis MotionMicroStepsPerStep");
            float stepMicrostep = r.ParameterByNameAsDecimal("MotionMicroStepsPerStep");

	        float stepCount = (counts / stepMicrostep) * mmStep;

	        return stepCount;
	    }

        /// <summary>
        /// Both services are checked before any command is sent, so a missing one fails the step
        /// with nothing on the axis changed.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            if (DGLocalController.Axis == null)
                throw new StepFailedException(StepDescription, "Axis service not available");
            if (DGLocalController.DGMaster == null)
                throw new StepFailedException(StepDescription, "DGMaster service not available");
        }
    }
}
