/*
 * Reads the liquid level sensor on the DG local controller node and exposes it as a boolean once
 * Execute has run.
 */
using System.Threading.Tasks;
using DotNet.Utils;
using NLog;
using StepInterfaces;
using Dna2CSharp;
using Dna2DLib;

namespace Dna2Components.DG
{
    public class GetLiquidLevelSensorStateStep : IStep
    {
        public const string StepDescription = "DG - Get liquid level sensor state";

        private Dna2 _dna2; 
        private bool _liquidLevelSensorState;
        private bool _simulation;
        private NodeContainer DGLocalController;

        public GetLiquidLevelSensorStateStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public bool GetOutputLiquidLevelSensorState()
        {
            return _liquidLevelSensorState;
        }

        public async Task Execute()
        {
            //Simulation flag
            if (_simulation)
            {
                // Simulation reports the sensor as set without contacting the device.
                _liquidLevelSensorState = true;
                return;
            }

            //Initialize 
            InitializeNodes();

            //Execute get method on a background task
            await Task.Run(() => GetLiquidLevelSensorState());
        }

        /// <summary>
        /// The node container is created fresh on each non-simulated Execute, so DGLocalController
        /// stays null until then, and GetLiquidLevelSensorState depends on this running first.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        void GetLiquidLevelSensorState()
        {
            var result = Utils.CheckForApiError(DGLocalController.DGLocalController.GetLiquidLevelSensor(), StepDescription, "getting the liquid level sensor state");
            // Any nonzero enum8 in the first returned value counts as true and zero as false; for
            // example, 1 and 2 both give true.
            _liquidLevelSensorState = result.GetFirstAsValue().enum8 != 0;
        }
    }
}
