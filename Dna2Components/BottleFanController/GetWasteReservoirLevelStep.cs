namespace Dna2Components.BottleFanController
{
    using System.Threading.Tasks;
    using Dna2CSharp;
    using Dna2DLib;
    using StepInterfaces;
    using StepInterfaces.Exceptions;

    /// <summary>
    /// The get waste reservoir level step.
    /// </summary>
    public class GetWasteReservoirLevelStep : IStep
    {
        /// <summary>
        /// The StepDescription.
        /// </summary>
        public const string StepDescription = "BottleFanController - Get Waste Reservoir Level State";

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
        /// The output state.
        /// </summary>
        private bool _state;

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="GetWasteReservoirLevelStep"/> class.
        /// </summary>
        /// <param name="dna2">
        /// The DNA2 instance.
        /// </param>
        /// <param name="simulation">
        /// The simulation flag.
        /// </param>
        public GetWasteReservoirLevelStep(Dna2 dna2, bool simulation)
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
            // In simulation the output stays false, its default.
            if (_simulation == false)
            {
                InitializeNodes();
                Response response =
                    Utils.CheckForApiError(
                        BottleAndFanController.BottleAndFanController.GetLiquidLevelSensor(),
                        StepDescription,
                        " getting the bottle mgmt reservoir state");

                // The first value in the response is read as an enum8.
                int state = response.GetFirstAsValue().enum8;
                // Zero maps to false and any non-zero value maps to true, so for example both 1
                // and 2 read as true.
                _state = (state == 0) ? false : true;
            }

            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// The method get Waste Reservoir State
        /// </summary>
        /// <returns> The <see cref="bool"/> method to return the valve state.</returns>
        public bool GetReservoirState()
        {
            // This returns the value from the last Execute, or false if Execute has not run or ran
            // in simulation.
            return this._state;
        }

        /// <summary>
        /// Get nodes used by the step
        /// </summary>
        private void InitializeNodes()
        {
            // The node is looked up at run time, so the step can be built and saved without a
            // connected controller.
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleAndFanController.BottleAndFanController == null)
            {
                throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
            }
        }
    }
}
