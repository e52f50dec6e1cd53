using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step that starts the DR oil pump.
    /// </summary>
    public class StartOilPumpStep : IStep
    {
        /// <summary>
        /// A string that describes the step to the end user
        /// </summary>
        public const string StepDescription = "DR - Start the oil pump";

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DRFluidicsController;

        /// <summary>
        /// The constructor for the step. This class is instantiated using variables defined in the StartOilPumpStepFactory
        /// </summary>
        /// <param name="dna2">A reference to the current instance of dna2.</param>
        /// <param name="simulation">If true the step will simulate instead of executing the actual step</param>
        public StartOilPumpStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step
        /// </summary>
        public Task Execute()
        {
            // When simulation is requested the step does not talk to the device.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.OilPumpStart(), StepDescription,
                "starting the DR oil pump");
            // Returns once the start command is accepted; the step does not wait for the pump to
            // reach any state.
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }
    }
}
