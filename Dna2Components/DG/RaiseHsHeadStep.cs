/*
 * Raises the heat staker on the DG fluidics controller as one step. Outside simulation, Execute
 * builds a NodeContainer for that node and then, on a thread-pool task, sends HeatStakerUp. The
 * reply goes to CheckForApiError together with the step description and an action phrase.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using NLog;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class RaiseHsHeadStep : IStep
    {
        public const string StepDescription = "DG - Raise the HS head";
        private Dna2 _dna2;
        private readonly bool _simulation;
        private NodeContainer DGFluidicsController;

        public RaiseHsHeadStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                // The container is built anew on each non-simulated run, and HeatStakerUp needs
                // it, so it must be built before the task starts; in simulation no node is
                // touched.
                InitializeNodes();
                await Task.Run(() => { HeatStakerUp(); });
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void HeatStakerUp()
        {
            Response reply = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.HeatStakerUp(),
                    StepDescription, "raising the heat staker");
        }
    }
};
