/*
 * Switches the DG chip vent valve to a chosen on or off state as one step. The constructor fixes
 * the target state and the simulation flag. When not simulating, Execute first builds the local
 * controller node and then sends the state, while a simulated run sends nothing.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class ControlChipVentValveStep : IStep
    {
        public const string StepDescription = "DG - Turn chip vent valve on/off";
        private Dna2 _dna2;
        /// <summary>
        /// Readonly and set once by the constructor, so an instance drives the valve to the same
        /// state on every run.
        /// </summary>
        private readonly OnOff_e _valveState;
        private bool _simulation;

        #region Nodes

        private NodeContainer DGLocalController;

        #endregion

        public ControlChipVentValveStep(Dna2 dna2, OnOff_e valveState, bool simulation)
        {
            _dna2 = dna2;
            _valveState = valveState;
            _simulation = simulation;
        }

        /// <summary>
        /// There is no await here, so the controller call runs on the caller's thread and the
        /// returned task has already finished; an exception from InitializeNodes or the call is
        /// carried by that task.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // The cast sends the numeric value of the OnOff_e member, so that numbering must
                // match what SetChipVentValve expects.
                Dna2DLib.Utils.CheckForApiError(
                    DGLocalController.DGLocalController.SetChipVentValve((byte)_valveState),
                    StepDescription, $"setting DG chip vent valve to {_valveState}");
            }
            else
            {
                // Simulation.
            }
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            // If the controller service is missing, StepFailedException ends the step before any
            // command is sent.
            if (DGLocalController.DGLocalController == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DGLocalController service not available");
            }
        }
    }
}
