/*
 * Reads one numeric configuration item from the DG local controller service. The constructor
 * records the chosen item and the simulation flag. Execute either builds the node container and
 * performs the ConfigGet call on a worker thread, or, in simulation, stores 0.0. The value read is
 * kept in a field that GetOutputDgLocalControllerConfigValue returns.
 */
using System;
using System.Threading.Tasks;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class GetDgLocalControllerConfigParameterStep : IStep
    {
        #region members
        private readonly Dna2 _dna2;
        private readonly NodeIds _nodeId;
        private readonly DGLocalControllerConfigurationIds _configItem;

        private double _dgLocalControllerConfigValue;
        private bool _simulation;
        private NodeContainer DGLocalController;
        #endregion

        public const string StepDescription = "DG - Get DG Local Controller service parameter";

        public GetDgLocalControllerConfigParameterStep(Dna2 dna2, NodeIds nodeId, DGLocalControllerConfigurationIds configItem, bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _configItem = configItem;
            _simulation = simulation;
        }

        public double GetOutputDgLocalControllerConfigValue()
        {
            return _dgLocalControllerConfigValue;
        }

        private void InitializeNodes()
        {
            // The node container is always built for NodeIds.DGLocalController.
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void GetDgLocalConfig()
        {
            // The error-check wrapper receives the step description and an action phrase naming
            // the item, such as "getting DG local controller config item:  HeaterSetpoint".
            var response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.ConfigGet(_configItem), StepDescription, $"getting DG local controller config item:  {_configItem}");
            // The response parameter is looked up by the enum member's name, so for HeaterSetpoint
            // the value comes from the parameter "HeaterSetpoint", read as its double8 field.
            _dgLocalControllerConfigValue = response.ParameterByNameAsValue(_configItem.ToString()).double8;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                await Task.Run(() => GetDgLocalConfig());
            }
            else
            {
                _dgLocalControllerConfigValue = 0.0;
            }
        }
    }
}
