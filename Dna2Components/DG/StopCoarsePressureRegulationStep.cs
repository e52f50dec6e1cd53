/*
 * Stops coarse pressure regulation on the DG fluidics controller as one step. In simulation,
 * Execute skips all work. Otherwise it builds the node container and runs the blocking controller
 * call on a thread pool thread through Task.Run. Awaiting that task passes any exception from the
 * call on to the caller.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Dna2Components.DG
{
    internal class StopCoarsePressureRegulationStep : StepInterfaces.IStep
    {
        #region Constants
        public const string StepDescription = "DG - Stop coarse pressure regulation";
        #endregion

        #region Fields
        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DGFluidicsController;
        #endregion
 
        #region Constructors
        public StopCoarsePressureRegulationStep(Dna2 dna2, bool simulation)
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
                InitializeNodes();
                await Task.Run(() => StopCoarsePressureRegulation());
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void StopCoarsePressureRegulation()
        {
            // Execute has already checked the flag, so this branch is always taken when the method
            // is reached from Execute.
            if (!_simulation)
            {
                Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopCoarseRegulation(),
                                                StepDescription,
                                                "stopping coarse pressure regulation");
            }
        }
        #endregion
    }
}
