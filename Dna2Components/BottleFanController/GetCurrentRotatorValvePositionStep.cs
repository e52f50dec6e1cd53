namespace Dna2Components.BottleFanController
{
    using System.Threading.Tasks;
    using Dna2CSharp;
    using Dna2DLib;
    using StepInterfaces;
    using StepInterfaces.Exceptions;

    /// <summary>
    /// The get rotator current valve position step.
    /// </summary>
    public class GetCurrentRotatorValvePositionStep : IStep
    {
        /// <summary>
        /// The StepDescription.
        /// </summary>
        public const string StepDescription = "BottleFanController - Get Current Rotator Valve Position";

        /// <summary>
        /// The set of nodes used for this step.
        /// </summary>
        private NodeContainer BottleAndFanController;

        /// <summary>
        /// The value for simulation checkbox on the new step window.
        /// </summary>
        private readonly bool _simulation;

        /// <summary>
        /// The Dna2 main class.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// The position output.
        /// </summary>
        private int _position;

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="GetCurrentRotatorValvePositionStep"/> class.
        /// </summary>
        /// <param name="dna2">
        /// The DNA2 instance.
        /// </param>
        /// <param name="simulation">
        /// The simulation flag.
        /// </param>
        public GetCurrentRotatorValvePositionStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// The Execute method that is called when the step is executed.
        /// </summary>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public Task Execute()
        {
            // In simulation no reading is taken and the output stays at its default of 0.
            if (_simulation == false)
            {
                // This step calls the BottleAndFanController service, not the MfgTest service used
                // by the valve-setting steps.
                this.InitializeNodes();
                Response response =
                    Utils.CheckForApiError(
                        this.BottleAndFanController.BottleAndFanController.GetCurrentValvePosition(),
                        StepDescription,
                        " getting the current valve position");

                // The Position parameter comes back as a decimal and the cast to int drops any
                // fractional part.
                this._position = (int)response.ParameterByNameAsDecimal("Position");
            }

            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// The method to return the valve position.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/> Bottle and fan controller valve position.
        /// </returns>
        public int GetValvePosition()
        {
            // This is read through the output declared in the factory, so the value is only
            // meaningful after Execute has run.
            return this._position;
        }

        /// <summary>
        /// Get nodes used by the step.
        /// </summary>
        private void InitializeNodes()
        {
            this.BottleAndFanController = new NodeContainer(this._dna2, NodeIds.BottleAndFanController);
            if (this.BottleAndFanController.BottleAndFanController == null)
            {
                // Without the node the step fails rather than reporting a stale position.
                throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
            }
        }
    }
}
