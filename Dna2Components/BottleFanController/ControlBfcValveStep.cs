/*
 * Sets one chosen bottle and fan controller valve on or off through the manufacturing-test
 * service. The valve and the state are fixed at construction. When not simulating, Execute
 * resolves the controller node, and a switch maps the valve to its own setter, passing the state
 * cast to byte. The result goes to Utils.CheckForApiError with a message naming the valve and the
 * state. Simulation skips the node lookup and every device call.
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
    public class ControlBfcValveStep : IStep
    {
        public const string StepDescription = "BottleFanController - Turn valve on/off";

        private Dna2 _dna2;
        /// <summary>
        /// Both fields are readonly, so the valve and state chosen in the prototype cannot change
        /// after construction, and rerunning Execute repeats the same command.
        /// </summary>
        private readonly BfcValves _valve;
        private readonly OnOff_e _valveState;
        private bool _simulation;

        /// <summary>
        /// InitializeNodes assigns this on each non-simulated Execute and throws
        /// StepFailedException if the manufacturing-test service is missing, so the switch never
        /// runs against a missing service.
        /// </summary>
        private NodeContainer BottleFanController;

        /// <summary>Full constructor</summary>
        public ControlBfcValveStep(Dna2 dna2, BfcValves valve, OnOff_e valveState, bool simulation)
        {
            _dna2 = dna2;
            _valve = valve;
            _valveState = valveState;
            _simulation = simulation;
        }

        /// <summary>Execute step</summary>
        public async Task Execute()
        {
            if (_simulation == false)
            {
                InitializeNodes();

                // Each of the five BfcValves cases calls a different setter. A value that matches
                // none of them leaves the switch without any call or error.
                switch (_valve)
                {
                    case BfcValves.DrOil1:
                        // The state enum's underlying value is passed as a byte, while the message
                        // uses the enum name, for example "setting the DR oil bottle 1 valve to
                        // ON".
                        Utils.CheckForApiError(
                            BottleFanController.BottleAndFanControllerMfgTest.SetDrOilBottle1Valve(
                                    (byte)_valveState),
                            StepDescription,
                            String.Format("setting the DR oil bottle 1 valve to {0}", _valveState.ToString()));

                        break;
                    case BfcValves.DrOil2:
                        Utils.CheckForApiError(
                            BottleFanController.BottleAndFanControllerMfgTest.SetDrOilBottle2Valve(
                                    (byte)_valveState),
                            StepDescription,
                            String.Format("setting the DR oil bottle 2 valve to {0}", _valveState.ToString()));

                        break;
                    case BfcValves.ModuleWaste:
                        Utils.CheckForApiError(
                            BottleFanController.BottleAndFanControllerMfgTest.SetModuleWasteValve(
                                    (byte)_valveState),
                            StepDescription,
                            String.Format("setting the module waste valve to {0}", _valveState.ToString()));

                        break;
                    case BfcValves.Waste1:
                        Utils.CheckForApiError(
                            BottleFanController.BottleAndFanControllerMfgTest.SetWaste1Valve(
                                    (byte)_valveState),
                            StepDescription,
                            String.Format("setting the waste bottle 1 valve to {0}", _valveState.ToString()));

                        break;
                    case BfcValves.Waste2:
                        Utils.CheckForApiError(
                            BottleFanController.BottleAndFanControllerMfgTest.SetWaste2Valve(
                                    (byte)_valveState),
                            StepDescription,
                            String.Format("setting the waste bottle 2 valve to {0}", _valveState.ToString()));

                        break;
                }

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
