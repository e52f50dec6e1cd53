/*
 * Lowers the heat-staker head by sending one HeatStakerDown command with the configured duration
 * to the fluidics controller, on a worker task. The node container is built fresh on each Execute.
 * In simulation mode no command is sent and the step completes at once.
 */
using System;
using System.Threading.Tasks;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using DotNet.Utils;
using Dna2DLib;

namespace Dna2Components.DG
{
    public class LowerHsHeadStep : StepInterfaces.IStep
    {
        public const string StepDescription = "DG - Lower the HS head";
        private Dna2 _dna2;
        private readonly uint _duration;
        private bool _simulation;

        private NodeContainer DGFluidicsController;

        /// <summary>
        /// Creates a new lower HS head step.
        /// </summary>
        /// <param name="duration">The duration of the head movement</param>
        public LowerHsHeadStep(Dna2 dna2, uint duration, bool simulation)
        {
            _dna2 = dna2;
            _duration = duration;
            _simulation = simulation;
        }
        

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                await System.Threading.Tasks.Task.Run(() => LowerHeatStaker(_duration));
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void LowerHeatStaker(uint duration)
        {
            // The _duration field is what gets sent; the duration parameter is not read.
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.HeatStakerDown(_duration), StepDescription, "lowering the heat staker head");
        }
        
    }
}
