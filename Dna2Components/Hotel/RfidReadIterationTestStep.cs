namespace Dna2Components.Hotel
{
    using System.Threading.Tasks;
    using Dna2DLib;

    /// <summary>
    /// Defines a step that opens a form with the RfidIterationTestDialog control on it to test RFID reading on Hotels
    /// </summary>
    public class RfidReadIterationTestStep : StepInterfaces.IStep
    {
        /// <summary>
        /// String description for steps descriptions
        /// </summary>
        public const string StepDescription = "Hotel - RFID read iteration test";
        /// <summary>
        /// The Dna2 instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// The simulation flag.
        /// </summary>
        private bool _simulation;

        /// <summary>
        /// Nodes used
        /// </summary>
        private NodeContainer EntryHotel;
        private NodeContainer ExitHotel;

        /// <summary>
        /// Initializes a new instance of the <see cref="RfidReadIterationTestStep"/> class.
        /// </summary>
        /// <param name="dna2">The Dna2 instance to use.</param>
        /// <param name="simulation">Whether to simulate.</param>
        public RfidReadIterationTestStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step.
        /// </summary>
        public async Task Execute()
        {
            // Nothing is awaited, so the method runs synchronously and its task completes only
            // after the modal dialog closes.
            InitializeNodes();
            // The dialog is created even in simulation. Only Initialize and ShowDialog are skipped
            // there.
            RfidIterationTestDialog testDialog = new RfidIterationTestDialog(StepDescription);
            // Skip Dialog if running a simulation
            if (!_simulation)
            {
                // Both hotel nodes must be handed over before ShowDialog.
                testDialog.Initialize(_dna2, EntryHotel, ExitHotel);
                testDialog.ShowDialog();
            }
        }


        private void InitializeNodes()
        {
            // Entry is Hotel1 and exit is Hotel2, the same nodes the bottle volume steps use.
            EntryHotel = new NodeContainer(_dna2, (NodeIds)NodeIds.EntryHotel);

            ExitHotel = new NodeContainer(_dna2, (NodeIds)NodeIds.ExitHotel);

        }
    }
}
