/*
 * Reads the coarse vacuum from the DG fluidics controller, following the same pattern as the
 * coarse pressure step. Each live run of Execute creates a fresh node container and queries the
 * device on a worker thread. In simulation, Execute sets the reading to 0.0 and makes no device
 * call.
 */
using System;
using System.Threading.Tasks;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class GetCoarseVacuumStep : IStep
    {
        #region members
        private readonly Dna2 _dna2;
        private double _coarseVacuum;
        private bool _simulation;
        private NodeContainer DGFluidicsController;
        #endregion

        public const string StepDescription = "DG - Get coarse vacuum";

        public GetCoarseVacuumStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public double GetOutputCoarseVacuum()
        {
            return _coarseVacuum;
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void GetCoarseVacuum()
        {
            var response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarseVacuum(), StepDescription, "getting coarse vacuum");
            // The raw reading comes from the response parameter named "value" and is converted by
            // DG_Utils.RawToVacuum before it is stored for GetOutputCoarseVacuum.
            var value = response.ParameterByNameAsDecimal("value");
            _coarseVacuum = DG_Utils.RawToVacuum(value);
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                await Task.Run(() => GetCoarseVacuum());
            }
            else
            {
                _coarseVacuum = 0.0;
            }
        }
    }
}
