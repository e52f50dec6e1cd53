using System.Drawing.Design;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Handler
{
    /// <summary>
    /// Moves the plate
    /// </summary>
    public class MovePlateStep : IStep
    {
        public const string StepDescription = "Handler - Move Plate";           ///< Description of this test

        private Dna2 _dna2;                             ///< VM object
        private readonly CalibratedPositions_e _currentPosition;   ///< Current position
        private readonly CalibratedPositions_e _destinationPosition;   ///< Destination position
        private bool _simulation;                       ///< Simulation mode flag

        /// <summary>
        /// The container of nodes for the HandlerXAxis node.
        /// </summary>
        NodeContainer HandlerXAxis;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dna2">VM object</param>
        /// <param name="currentPosition">Current position</param>
        /// <param name="destinationPosition">Destination position</param>
        /// <param name="simulation">Simulation mode flag</param>
        public MovePlateStep(Dna2 dna2, CalibratedPositions_e currentPosition, CalibratedPositions_e destinationPosition, bool simulation)
        {
            _dna2 = dna2;
            _currentPosition = currentPosition;
            _destinationPosition = destinationPosition;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step
        /// </summary>
        /// <returns>awaitable task</returns>
        public async Task Execute()
        {
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return;
            InitializeNodes();
            // The caller supplies both the current and the destination position. The plate is
            // assumed to be at _currentPosition, and nothing here checks that.
            Handler_Utils.MovePlateStep(HandlerXAxis, StepDescription, _currentPosition, _destinationPosition);
        }

        /// <summary>
        /// Private helper method to initialize member variables.
        /// </summary>
        private void InitializeNodes()
        {
            // The node container is recreated on every run, so the service check reflects the
            // state at the time of execution.
            HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
            if (HandlerXAxis.HandlerMasterSvc == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "HandlerMasterSvc service is unavailable");
            }
        }

    }
}
