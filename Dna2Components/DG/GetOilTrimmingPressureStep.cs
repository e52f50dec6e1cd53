/*
 * Reads the oil trimming pressure through the DGOilTrimming member of the DG fluidics controller
 * node. It converts the raw reading with the same RawToVacuum conversion used for fine vacuum and
 * exposes the result as a double.
 */
using System.Threading.Tasks;
using DotNet.Utils;
using NLog;
using StepInterfaces;
using Dna2CSharp;
using Dna2DLib;

namespace Dna2Components.DG
{
    public class GetOilTrimmingPressureStep : IStep
    {
        public const string StepDescription = "DG - Get oil trimming pressure/vacuum";

        private Dna2 _dna2; 
        private double _pressure;
        private bool _simulation;
        private NodeContainer DGFluidicsController;

        public GetOilTrimmingPressureStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public double GetOutputOilTrimmingPressure()
        {
            return _pressure;
        }

        /// <summary>
        /// Simulation returns 0 without touching the device. Otherwise the container must be built
        /// before the background call, which would otherwise dereference a null field.
        /// </summary>
        public async Task Execute()
        {
            //Simulation flag
            if (_simulation)
            {
                _pressure = 0;
                return;
            }

            //Initialize 
            InitializeNodes();

            //Execute get method on a background task
            await Task.Run(() => GetOilTrimmingPressure());
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        void GetOilTrimmingPressure()
        {
            // The raw decimal parameter named value is the input to the conversion, and the
            // converted result is what the getter returns.
            var result = Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.GetFineVacuum(), StepDescription, "getting the oil trimming pressure");
            _pressure = DG_Utils.RawToVacuum(result.ParameterByNameAsDecimal("value"));
        }
    }
}
