namespace Dna2Components.Hotel
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Dna2DLib;


    /// <summary>
    /// Defines a step that reads and writes the oil bottle volume.
    /// </summary>
    public class ReadWriteOilBottleVolumeStep : StepInterfaces.IStep
    {
        /// <summary>
        /// String description for steps descriptions
        /// </summary>
        public const string StepDescription = "Hotel - Read/Write Oil bottle volume";
        /// <summary>
        /// The Dna2 instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// The bottle index.
        /// </summary>
        private readonly ENTRY_HOTEL_RFID_INDEX_MAP_e _bottleIndex;

        /// <summary>
        /// The simulation flag.
        /// </summary>
        private bool _simulation;

        /// <summary>
        /// Nodes used
        /// </summary>
        private NodeContainer EntryHotel;
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadWriteOilBottleVolumeStep"/> class.
        /// </summary>
        /// <param name="dna2">The Dna2 instance to use.</param>
        /// <param name="bottleIndex">The bottle index to read.</param>
        /// <param name="simulation">Whether to simulate.</param>
        public ReadWriteOilBottleVolumeStep(Dna2 dna2, ENTRY_HOTEL_RFID_INDEX_MAP_e bottleIndex, bool simulation)
        {
            _dna2 = dna2;
            _bottleIndex = bottleIndex;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            // The volume is read before anything is written, so the original value is known and
            // can be restored at the end.
            Response response = Utils.CheckForApiError(EntryHotel.EntryHotel.GetBottleVolume((byte)_bottleIndex), StepDescription, "verifying bottle is valid and reading volume");

            float volume = response.ParameterByNameAsDecimal("Volume");
            // The test value must differ from the original so that the read-back proves a real
            // write. For example, a read of 500 writes 450 and then 500. The UInt32 casts drop
            // fractions: 12.5 writes 11 and then restores 12.
            double tempDouble = volume * 0.9;      // Use 90% of the existing value

            // A volume of 0 would give a test value of 0, equal to the original. Using 11 makes
            // the first write still change the tag.
            if (tempDouble <= 0) tempDouble = 11;

            // Write Value 1 to bottle
            WriteAndCheck((byte)_bottleIndex, (UInt32)tempDouble);

            // Write back the original value to bottle
            WriteAndCheck((byte)_bottleIndex, (UInt32) volume);
            // The work is synchronous and the returned task is already complete, after at least 20
            // s spent in the two 10 s waits.
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Writes the volume, waits, reads it back, and fails the step unless the read-back equals
        /// the written value exactly.
        /// </summary>
        private void WriteAndCheck(Byte bottleIndex, UInt32 volume)
        {
            bool success = false;
            // Write the value to bottle
            Response response = Utils.CheckForApiError(EntryHotel.EntryHotel.SetBottleVolume(bottleIndex, volume), StepDescription, "writing bottle volume");

            // Wait until tag update/file write is complete
            Thread.Sleep(10000);

            // The read-back uses the _bottleIndex field, not the parameter. Execute always passes
            // that same index.
            response = Utils.CheckForApiError(EntryHotel.EntryHotel.GetBottleVolume((byte)_bottleIndex), StepDescription, "reading updated bottle volume");
            float volume2 = response.ParameterByNameAsDecimal("Volume");

            success = (volume2 == (float)volume);

            if (!success)
            {
                string failureReason = "Error writing " + volume.ToString() + " to " + _bottleIndex.ToString() + " bottle's tag.";

                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, failureReason);
            }
        }

        private void InitializeNodes()
        {
            // The entry hotel is node Hotel1. The waste step uses Hotel2.
            EntryHotel = new NodeContainer(_dna2, (NodeIds)NodeIds.EntryHotel);
            if (EntryHotel == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "EntryHotel service was not available");
        }
    }
}
