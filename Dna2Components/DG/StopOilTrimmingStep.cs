/*
 * Shuts down oil trimming on the DG fluidics controller with four ordered commands: stop coarse
 * pressure and vacuum regulation, stop the oil trimming PID, set the oil trimming DAC to 0, and
 * set the pressure/vacuum selector to 0. A selector value of 0 matches what StartOilTrimmingStep
 * sends for a non-positive target. Execute contains no await, so the whole sequence runs
 * synchronously on the calling thread before the returned task completes. In simulation nothing is
 * sent.
 */
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

using C1.Win.C1Chart;

namespace Dna2Components.DG
{
    public class StopOilTrimmingStep : StepInterfaces.IStep
    {
        #region Constants
        public const string StepDescription = "DG - Stop oil trimming";
        #endregion

        #region Fields
        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;
        private C1Chart test = new C1Chart();
        #endregion

        #region Constructors
        /// <summary>
        /// Only the flag is kept; unlike the start step, there is no target value.
        /// </summary>
        public StopOilTrimmingStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }
        #endregion

        #region Methods
        public async Task Execute()
        {
            if (!_simulation)
            {
                // Must come before the command sequence, which reads the fluidics container field;
                // a fresh container is made on each run.
                InitializeNodes();

                // stop coarse regulation
                Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopCoarseRegulation(),
                                                StepDescription,
                                                "stopping coarse pressure and vacuum regulation");

                // stop PID
                Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.StopPid(),
                                                StepDescription,
                                                "stopping oil trimming PID");

                // reset PID DAC
                Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetDac(0),
                                                StepDescription,
                                                "resetting the oil trimming DAC");

                // reset pressure/vacuum selector
                Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilTrimmingPressureVacuumSelector(0),
                                                StepDescription,
                                                "turning off the oil trimming pressure/selector");
            }
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }
        #endregion
    }
}
