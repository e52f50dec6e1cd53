/*
 * Runs the teach step by showing a FrontDoorCalibrationDialog modally for the configured door and
 * position. Outside simulation it first builds the front door board node and hands it to the
 * dialog; in simulation the dialog is shown without that node.
 */
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2DLib;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.FrontDoor
{
    /// <summary>
    /// Step for teaching front door positions
    /// </summary>
    public class FrontDoorCalibrationStep : IStep
    {
        public const string StepDescription = "Front Door - Teach positions";

        private Dna2 _dna2;
        private readonly FrontDoorType _doorToTeach;
        private readonly FrontDoorPosition _doorPosition;
        private bool _simulation;
        
        private NodeContainer FrontDoorBoard;


        public FrontDoorCalibrationStep(Dna2 dna2, FrontDoorType doorToTeach, FrontDoorPosition doorPosition, bool simulation)
        {

            _dna2 = dna2;
            _doorToTeach = doorToTeach;
            _doorPosition = doorPosition;
            _simulation = simulation;
        }

        public Task Execute()
        {
            FrontDoorCalibrationDialog dialog = new FrontDoorCalibrationDialog(_doorToTeach, _doorPosition, StepDescription);

            if (!_simulation)
            {
                InitializeNodes();
                dialog.Initialize(FrontDoorBoard);
            }

            // ShowDialog blocks until the dialog closes, so the returned task is already complete.
            dialog.ShowDialog();
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            // A new node container is created on every non-simulated Execute.
            FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
        }

    }
}
