/*
 * Runs the lifetime motion test by showing a FrontDoorLifetimeTestDialog modally, passing it the
 * step description and the serial number read from the input source. Outside simulation, the front
 * door board node is built and checked before the dialog is created, and it is handed to the
 * dialog.
 */
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using Dna2DLib;
using DotNet.Utils;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.FrontDoor
{
    /// <summary>
    /// Step for running the front door lifetime motion test
    /// </summary>
    public class FrontDoorLifetimeTestStep : IStep
    {
        public const string StepDescription = "Front Door - Lifetime Motion Test";

        private Dna2 _dna2;
        private IInputSource<string> _serialNumber;
        private bool _simulation;
        
        private NodeContainer FrontDoor;

        public FrontDoorLifetimeTestStep(Dna2 dna2, IInputSource<string> serialNumber, bool simulation)
        {
            _dna2 = dna2;
            _serialNumber = serialNumber;
            _simulation = simulation;
        }

        /// <summary>
        /// There is no await, so the whole body runs synchronously until the dialog closes.
        /// </summary>
        public async Task Execute()
        {
            InitializeNodes();
            FrontDoorLifetimeTestDialog dialog = new FrontDoorLifetimeTestDialog(StepDescription, _serialNumber.Get());

            if (!_simulation)
            {
                dialog.Initialize(FrontDoor);
            }

            dialog.ShowDialog();
        }

        private void InitializeNodes()
        {
            if (!_simulation)
            {
                FrontDoor = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
                // A missing service fails the step with StepFailedException before any dialog is
                // created.
                if (FrontDoor.FrontDoorService == null)
                {
                    throw new StepFailedException(StepDescription, "unable to obtain reference to FrontDoorService");
                }
            }
        }
    }
}
