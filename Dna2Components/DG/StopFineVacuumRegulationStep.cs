/*
 * Stops fine vacuum regulation by sending two fluidics controller commands in order: stop the DG
 * PID, then stop coarse regulation. In simulation, Execute does nothing. Otherwise it creates the
 * node container and runs both commands together on a thread pool thread, awaiting them as one
 * task.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Dna2Components.DG
{
    public class StopFineVacuumRegulationStep : StepInterfaces.IStep
    {
        #region Constants
        public const string StepDescription = "DG - Stop fine vacuum regulation";
        #endregion

        #region Fields
        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DGFluidicsController;
        #endregion
 
        #region Constructors
        public StopFineVacuumRegulationStep(Dna2 dna2, bool simulation)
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
                await Task.Run(() => StopFineVacuumRegulation());
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        /// <summary>
        /// Runs only after InitializeNodes, since it reads the container field. If CheckForApiError
        /// throws for the PID command, coarse regulation is not stopped.
        /// </summary>
        private void StopFineVacuumRegulation()
        {
            // stop PID
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopPid(),
                                            StepDescription,
                                            "stopping DG PID");

            // stop coarse regulation
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopCoarseRegulation(),
                                            StepDescription,
                                            "stopping coarse pressure regulation");
        }
        #endregion
    }
}
