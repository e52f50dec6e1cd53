/*
 * Saves the DG configuration. Outside simulation, Execute builds a NodeContainer for the DG local
 * controller node and, on a thread-pool task, calls SaveConfig first on its DGLocalController
 * service and then on its DGMaster service. Each reply goes to CheckForApiError with its own
 * action text.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using NLog;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class SaveDgLocalControllerConfigurationStep : IStep
    {
        public const string StepDescription = "DG - Save configuration parameter changes";
        private Dna2 _dna2;
        private readonly bool _simulation;
        private NodeContainer DGLocalController;

        public SaveDgLocalControllerConfigurationStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                await Task.Run(() => { SaveDgLocalConfig(); });
            }
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void SaveDgLocalConfig()
        {
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.SaveConfig(),
                    StepDescription, "saving DG local controller service config");
            // This runs only after the local controller save has returned from CheckForApiError,
            // and it uses the same container that was built for the local controller node.
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGMaster.SaveConfig(),
                    StepDescription, "saving DG master service config");
        }
    }
};
