/*
 * Writes one configuration item of the DG local controller service. The constructor captures the
 * item and its value. Outside simulation, Execute builds a NodeContainer for the DG local
 * controller node and, on a thread-pool task, calls ConfigSet with them. The reply is checked by
 * CheckForApiError with a message that names the item and the value.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using NLog;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class SetDgLocalControllerConfigParameterStep : IStep
    {
        public const string StepDescription = "DG - Set DG Local Controller service configuration parameter";
        private Dna2 _dna2;
        private readonly NodeIds _nodeId;
        private readonly DGLocalControllerConfigurationIds _configItem;
        /// <summary>
        /// Passed unchanged to ConfigSet; no range check is made here.
        /// </summary>
        private readonly double _configItemValue;
        private bool _simulation;
        private NodeContainer DGLocalController;

        public SetDgLocalControllerConfigParameterStep(Dna2 dna2, NodeIds nodeId, DGLocalControllerConfigurationIds configItem,
            double configItemValue, bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _configItem = configItem;
            _configItemValue = configItemValue;
            _simulation = simulation;
        }
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                await Task.Run(() => { SetDgLocalConfig(); });
            }
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void SetDgLocalConfig()
        {
            // The message is built from the enum name and the double's ToString. For example,
            // HeaterSetpoint with 42.5 gives "setting DG local controller service config item
            // HeaterSetpoint to 42.5", with the decimal separator following the current culture.
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.ConfigSet(_configItem, _configItemValue),
                    StepDescription, string.Format("setting DG local controller service config item {0} to {1}",
                    _configItem.ToString(), _configItemValue.ToString()));
        }
    }
};
