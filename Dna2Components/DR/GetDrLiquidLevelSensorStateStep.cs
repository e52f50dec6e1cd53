/*
 * A runnable step that reads whether the DR fluidics liquid level sensor is set and keeps the
 * result for a bool output. In simulation, Execute stores true without touching hardware.
 * Otherwise it builds the fluidics node and queries the sensor on a worker thread.
 * GetOutputLiquidLevelSensorState returns the last stored value, which is false before Execute
 * runs.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DR
{
    public class GetDrLiquidLevelSensorStateStep : IStep
    {
        public const string StepDescription =  "DR - Get liquid level sensor state";

        private Dna2 _dna2;
        private bool _liquidLevelSensorState;
        private bool _simulation;
        private NodeContainer DRFluidicsController;

        public GetDrLiquidLevelSensorStateStep(Dna2 dna2, bool simulation)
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
            if (_simulation)
            {
                _liquidLevelSensorState = true;
            }
            else
            {
                InitializeNodes();
                await Task.Run((Action)(() => GetLiquidLevelSensorState()));
            }
        }

        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }

        private void GetLiquidLevelSensorState()
        {
            var response = Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.GetLiquidLevelSensor(), StepDescription, "getting the liquid level sensor state");
            // Any nonzero enum8 value counts as true, and 0 counts as false.
            _liquidLevelSensorState = response.GetFirstAsValue().enum8 != 0;
        }
    }
}
