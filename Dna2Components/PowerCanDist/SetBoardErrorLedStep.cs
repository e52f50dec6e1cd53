/*
 * Sends one on/off command for the board error LED to the PowerCanDist node through its
 * PowerMgmtSvc. Execute builds the node container only in a real run, fails the step if the
 * service is missing, sends the mode cast to a byte and returns a task that is already complete,
 * because the command is issued synchronously.
 */
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System.Threading.Tasks;

namespace Dna2Components.PowerCanDist
{
    /// <summary>
    /// Sets the error LED on the PowerCanDist node; in simulation nothing is sent.
    /// </summary>
    public class SetBoardErrorLedStep : IStep
    {
        public const string StepDescription = "PowerCanDist - Set Board Error LED";
        private Dna2 _dna2;
        private readonly OnOff_e _mode;
        private bool _simulation;

        private NodeContainer PowerCanDist;

        public SetBoardErrorLedStep(Dna2 dna2, OnOff_e mode, bool simulation)
        {
            _dna2 = dna2;
            _mode = mode;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // In simulation nothing is sent to the node.
            if (_simulation)
                return Task.FromResult<object>(null);

            InitializeNodes();

            // The mode enum is cast to a byte for the command; the checked response is not kept.
            Dna2DLib.Utils.CheckForApiError(PowerCanDist.PowerMgmtSvc.SetBoardErrorLedCmd((byte)_mode), StepDescription, " setting the board error LED to " + _mode + ".");

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            // The node ID is fixed, so the LED command always goes to PowerCanDist.
            PowerCanDist = new NodeContainer(_dna2, NodeIds.PowerCanDist);

            if (PowerCanDist.PowerMgmtSvc == null)
            {
                throw new StepFailedException(StepDescription, "PowerMgmtSvc service is not available");
            }
        }
    }
}
