/*
 * Reads the airflow from the DG fluidics controller, converts the raw reading to sccm, and keeps
 * it for GetOutputAirflow. In simulation the stored airflow is 0.0 and no node is contacted.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    public class GetAirflowStep : IStep
    {
        public const String StepDescription = "DG - Get airflow";
        private Dna2 _dna2;
        private double _airflow;
        private bool _simulation;

        private NodeContainer DGFluidicsController;

        public GetAirflowStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Returns 0.0 until Execute has completed, because the field keeps the default value of a
        /// double until then.
        /// </summary>
        public double GetOutputAirflow()
        {
            return _airflow;
        }

        public async Task Execute()
        {
            if (_simulation)
            {
                _airflow = 0.0;
            }
            else
            {
                InitializeNodes();
                // Moves the blocking controller call onto a pool thread, so the caller's thread is
                // free while it waits.
                await Task.Run(() => GetAirFlow());
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void GetAirFlow()
        {
            Response response = Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetAirflow(), StepDescription,"getting the airflow");
            // Reads the response parameter named "value" and converts it from raw units to sccm
            // with DG_Utils.RawToSccm.
            _airflow = DG_Utils.RawToSccm(response.ParameterByNameAsDecimal("value"));
        }
    }
}
