/*
 * Closes every valve on the bottle and fan controller through a single manufacturing-test call.
 * When not simulating, Execute first builds a node container for the controller and fails the step
 * if its manufacturing-test service is missing. It then passes the call's result to
 * Utils.CheckForApiError, together with the step description and a text naming the action. In
 * simulation mode nothing is sent and the step completes at once.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2CSharp;
using Dna2DLib;
using DotNet.Utils;

namespace Dna2Components.BottleFanController
{
    public class CloseAllBfcValvesStep : IStep
    {
        public const string StepDescription = "BottleFanController - Close all valves";

        private Dna2 _dna2;
        private bool _simulation;

        /// <summary>
        /// Set only by InitializeNodes, so it stays null until the first non-simulated Execute.
        /// </summary>
        private NodeContainer BottleFanController;

        /// <summary>Full constructor</summary>
        public CloseAllBfcValvesStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>Execute step</summary>
        public async Task Execute()
        {
            if (_simulation == false)
            {
                InitializeNodes();

                Utils.CheckForApiError(BottleFanController.BottleAndFanControllerMfgTest.CloseAllValves(),
                    StepDescription,
                    String.Format("closing all the bottle and fan controller valves"));
            }
        }

        /// <summary>Get nodes used by the step</summary>
        private void InitializeNodes()
        {
            BottleFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleFanController.BottleAndFanControllerMfgTest == null)
            {
                throw new StepFailedException(StepDescription, "BottleAndFanControllerMfgTest service not available");
            }
        }
    }
}
