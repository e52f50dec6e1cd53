/*
 * Runs an operator-driven motion test of the handler X axis by showing a modal dialog built from
 * the step description and the serial number taken from the input source. Execute first resolves
 * the node containers, then hands them to the dialog, but only outside simulation, and then shows
 * it. In simulation the dialog still opens, but without any node references.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.Handler
{
    public class HandlerLifetimeMotionTestStep : IStep
    {
        public const string StepDescription = "Handler - Lifetime Motion Test";

        private Dna2 _dna2;
        private IInputSource<string> _serialNumber;
        private bool _simulation;

        // Nodes
        NodeContainer HandlerXAxis;
        NodeContainer TcLocalController;

        public HandlerLifetimeMotionTestStep(Dna2 dna2, IInputSource<string> serialNumber, bool simulation)
        {
            _dna2 = dna2;
            _serialNumber = serialNumber;
            _simulation = simulation;
        }
        
        /// <summary>
        /// Launches Lifetime Motion Test for the Handler
        /// </summary>
        public async Task Execute()
        {
            // Initialize nodes
            InitializeNodes();

            // The serial number is read here, each time the step executes, rather than when the
            // step is constructed.
            LifetimeTestDialog lifetimeTestDialog = new LifetimeTestDialog(StepDescription, _serialNumber.Get());

            if (!_simulation)
            {
                lifetimeTestDialog.Initialize(HandlerXAxis, TcLocalController);
            }

            lifetimeTestDialog.ShowDialog();
        }

        private void InitializeNodes()
        {
            if (!_simulation)
            {
                // Each lookup fails fast. If a required service reference is missing,
                // StepFailedException is thrown before the dialog is created, so the dialog never
                // receives a half-resolved pair of nodes.
                HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
                if (HandlerXAxis.HandlerMasterSvc == null)
                { throw new StepFailedException(StepDescription, "unable to obtain reference to HandlerMasterSvc"); }

                TcLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
                if (TcLocalController.TcService == null)
                { throw new StepFailedException(StepDescription, "unable to obtain reference to TcService"); }
            }
        }
    }
}
