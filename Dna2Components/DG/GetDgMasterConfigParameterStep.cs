/*
 * Reads one numeric configuration item from the DG master service and makes it available as a
 * double. Execute follows the same two paths as the local controller variant. A live run builds
 * the node container and calls ConfigGet on a worker thread, and a simulated run stores 0.0. The
 * chosen item decides both the request and the response parameter that is read.
 */
using System;
using System.Threading.Tasks;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class GetDgMasterConfigParameterStep : IStep
    {
        #region members
        private readonly Dna2 _dna2;
        private readonly NodeIds _nodeId;
        private readonly DGMasterConfigurationIds _configItem;

        private double _dgMasterConfigValue;
        private bool _simulation;
        private NodeContainer DGLocalController;
        #endregion

        public const string StepDescription = "DG - Get DG Master service parameter";

        public GetDgMasterConfigParameterStep(Dna2 dna2, NodeIds nodeId, DGMasterConfigurationIds configItem, bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _configItem = configItem;
            _simulation = simulation;
        }

        public double GetOutputDgMasterConfigValue()
        {
            return _dgMasterConfigValue;
        }

        private void InitializeNodes()
        {
            // The master service is reached through the container built for
            // NodeIds.DGLocalController.
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void GetDgMasterConfig()
        {
            var response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGMaster.ConfigGet(_configItem), StepDescription, $"getting the DG Master config item:  {_configItem}");
            // The parameter name is the enum member's ToString text, and its double8 field becomes
            // the stored output value.
            _dgMasterConfigValue = response.ParameterByNameAsValue(_configItem.ToString()).double8;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                await Task.Run(() => GetDgMasterConfig());
            }
            else
            {
                // Overwrites any value from an earlier live run, so a simulated step reports 0.0.
                _dgMasterConfigValue = 0.0;
            }
        }
    }
}
