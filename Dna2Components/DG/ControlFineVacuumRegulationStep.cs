/*
 * Starts or stops the DG fine vacuum regulation loop as one step. When not simulating, Execute
 * builds the fluidics controller node and runs ControlFineVacuumRegulation on a pool thread, then
 * awaits it. A simulated run sends no command.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class ControlFineVacuumRegulationStep : IStep
    {
        public const string StepDescription = "DG - Start/stop fine vacuum regulation";
        private Dna2 _dna2;
        /// <summary>
        /// Readonly, so the choice between start and stop is fixed when the step is built.
        /// </summary>
        private readonly OnOff_e _fineVacuumRegulationState;
        private bool _simulation;

        #region Nodes

        private NodeContainer DGFluidicsController;

        #endregion

        public ControlFineVacuumRegulationStep(Dna2 dna2, OnOff_e fineVacuumRegulationState, bool simulation)
        {
            _dna2 = dna2;
            _fineVacuumRegulationState = fineVacuumRegulationState;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // Running on a pool thread keeps the controller call off the caller's thread, and
                // the await rethrows any exception from it.
                await Task.Run(new Action(ControlFineVacuumRegulation));
            }
            else
            {
                // Simulation.
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        /// <summary>
        /// Only ON calls StartPid, and any other value, for example OFF, calls StopPid. The state
        /// picks which command runs instead of being sent as a byte.
        /// </summary>
        private void ControlFineVacuumRegulation()
        {
            if (_fineVacuumRegulationState == OnOff_e.ON)
            {
                // The call's result goes to CheckForApiError together with the step description
                // and a short action text.
                Dna2DLib.Utils.CheckForApiError(
                    DGFluidicsController.DGFluidicsController.StartPid(), StepDescription, "starting PID");
            }
            else
            {
                Dna2DLib.Utils.CheckForApiError(
                    DGFluidicsController.DGFluidicsController.StopPid(), StepDescription, "stopping PID");
            }
        }
    }
}
