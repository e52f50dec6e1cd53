/*
 * Turns the DG head oil valve on or off as one step. The constructor fixes the target state and
 * the simulation flag. When not simulating, Execute builds the local controller node, confirms the
 * controller service exists and sends the state, while a simulated run does nothing.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class ControlHeadOilValveStep : IStep
    {
        public const string StepDescription = "DG - Turn head oil valve on/off";
        private Dna2 _dna2;
        private readonly OnOff_e _valveState;
        private bool _simulation;

        #region Nodes

        private NodeContainer DGLocalController;

        #endregion

        public ControlHeadOilValveStep(Dna2 dna2, OnOff_e valveState, bool simulation)
        {
            _dna2 = dna2;
            _valveState = valveState;
            _simulation = simulation;
        }

        /// <summary>
        /// With no await, the command runs on the caller's thread and the returned task is already
        /// finished; failures are carried by that task.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // The cast passes the numeric value of the OnOff_e member, so that numbering must
                // match what SetHeadOilValve expects.
                Dna2DLib.Utils.CheckForApiError(
                    DGLocalController.DGLocalController.SetHeadOilValve((byte)_valveState),
                    StepDescription, $"setting DG head oil valve to {_valveState}");
            }
            else
            {
                // Simulation.
            }
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            // A missing controller service makes the step fail with StepFailedException before the
            // valve is touched.
            if (DGLocalController.DGLocalController == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DGLocalController service not available");
            }
        }
    }
}
