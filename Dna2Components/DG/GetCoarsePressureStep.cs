/*
 * Reads the coarse pressure from the DG fluidics controller and exposes it as a double. Execute
 * either builds the node container and runs the device query on a worker thread, or, in
 * simulation, stores 0.0 without touching the device. GetOutputCoarsePressure then returns
 * whatever was stored last.
 */
using System;
using System.Threading.Tasks;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class GetCoarsePressureStep : IStep
    {
        #region members
        private readonly Dna2 _dna2;
        private double _coarsePressure;
        private bool _simulation;
        private NodeContainer DGFluidicsController;
        #endregion

        public const string StepDescription = "DG - Get coarse pressure";

        public GetCoarsePressureStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Returns 0.0 until Execute has run, since the field keeps its default value.
        /// </summary>
        public double GetOutputCoarsePressure()
        {
            return _coarsePressure;
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void GetCoarsePressure()
        {
            var response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarsePressure(), StepDescription, "getting the coarse pressure");
            var value = response.ParameterByNameAsDecimal("value");
            _coarsePressure = DG_Utils.RawToPressure(value);
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // Task.Run keeps the blocking device call off the caller's thread while Execute
                // awaits it.
                await Task.Run(() => GetCoarsePressure());
            }
            else
            {
                _coarsePressure = 0.0;
            }
        }
    }
}
