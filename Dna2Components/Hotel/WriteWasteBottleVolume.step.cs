/*
 * Writes a volume to one waste bottle's tag on the Exit hotel and confirms it by reading it back.
 * The factory creates or deserializes the prototype and reattaches the Dna2 instance. Instantiate
 * declares a double input named Volume, which the step reads only when it runs. Execute checks the
 * Exit hotel service and reads the current volume. It then writes the new value, waits, re-reads
 * the tag and fails if the two differ. Finally it shows the old and new volumes to the operator.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Hotel
{
    public class WriteWasteBottleVolumeStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public String Description
        {
            get { return WriteWasteBottleVolumeStep.StepDescription; }
        }

        internal WriteWasteBottleVolumeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new WriteWasteBottleVolumeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(WriteWasteBottleVolumeStepPrototype));
            WriteWasteBottleVolumeStepPrototype proto =
                ser.Deserialize(dataStream) as WriteWasteBottleVolumeStepPrototype;
            // XmlSerializer leaves _dna2 unset, so the factory attaches its instance here. A
            // stream of another type makes the as cast yield null, and this line then throws a
            // NullReferenceException.
            proto.Dna2 = _dna2;
            return proto;
        }

        public class WriteWasteBottleVolumeStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Waste bottle")]
            public EXIT_HOTEL_RFID_INDEX_MAP_e BottleIndex { get; set; }

            public override String ToString()
            {
                return WriteWasteBottleVolumeStep.StepDescription;
            }

            public WriteWasteBottleVolumeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public WriteWasteBottleVolumeStepPrototype()
            {
                // This is the default for new and deserialized prototypes when the file has no
                // BottleIndex element.
                BottleIndex = EXIT_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_W1;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Only the input source is stored at this point; its value is fetched with Get()
                // inside Execute.
                WriteWasteBottleVolumeStep step = new WriteWasteBottleVolumeStep(_dna2, BottleIndex, visitor.DeclareDoubleInput("Volume"), Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(WriteWasteBottleVolumeStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }

    public class WriteWasteBottleVolumeStep : IStep
    {
        public const String StepDescription = "Hotel - Write Waste bottle volume";

        Dna2 _dna2;

        #region IStep interface functions

        public WriteWasteBottleVolumeStep(Dna2 dna2, EXIT_HOTEL_RFID_INDEX_MAP_e bottleIndex, IInputSource<double> volume, bool simulation)
        {
            _dna2 = dna2;
            _volumeIn = volume;
            _bottleIndex = bottleIndex;

            _simulation = simulation;
        }

        public Task Execute()
        {

            // In simulation nothing is sent to the board and the step succeeds.

            if (_simulation)

                return Task.FromResult<object>(null);
            InitializeNodes();

            // Verify entered bottle exists and read current volume
            Response response = Utils.CheckForApiError(ExitHotel.ExitHotel.GetBottleVolume((byte)_bottleIndex), StepDescription, "verifying bottle is valid and reading volume");
            // oldVolume appears only in the final message box; no check depends on it.
            float oldVolume = response.ParameterByNameAsDecimal("Volume");

            // Write new data to memory and verify it is valid
            WriteAndCheck((byte)_bottleIndex, (uint)_volumeIn.Get());

            // Get() is read a second time, but the written value was cast to uint. For example, an
            // input of 40.9 is written and verified as 40 but displayed as 40.9.
            MessageBox.Show("Old volume = " + oldVolume.ToString("G") + "\nNew volume = " + _volumeIn.Get().ToString("G"));

            return Task.FromResult<object>(null);
        }
        #endregion

        /// <summary>
        /// The method writes the volume, waits, reads the tag back and compares the read float with
        /// the written value cast to float. For example, writing 300 passes only if the read
        /// returns exactly 300; a mismatch throws StepFailedException naming the bottle.
        /// </summary>
        private void WriteAndCheck(byte bottleIndex, uint volume)
        {
            bool volumeChecked = false;

            Response response = Utils.CheckForApiError(ExitHotel.ExitHotel.SetBottleVolume(bottleIndex, volume), StepDescription, "writing bottle volume");

            Thread.Sleep(10000);    // Wait more than 9 seconds before reading non-RFID tag type data

            // Read new data
            response = Utils.CheckForApiError(ExitHotel.ExitHotel.GetBottleVolume((byte)_bottleIndex), StepDescription, "reading updated bottle volume");
            float volumeRead = response.ParameterByNameAsDecimal("Volume");
            volumeChecked = (volumeRead == (float)volume);

            if (!volumeChecked)
            {
                string errMsg = "Error writing " + volume.ToString() + " to " + _bottleIndex + " bottle's tag.";
                throw new StepFailedException(StepDescription, errMsg);
            }
        }

        private void InitializeNodes()
        {
            // Only the Exit hotel node is needed, because waste bottles are addressed through the
            // Exit hotel service.
            ExitHotel = new NodeContainer(_dna2, NodeIds.ExitHotel);
            if (ExitHotel.ExitHotel == null)
                throw new StepFailedException(StepDescription, "ExitHotel service was not available");
        }

        private readonly EXIT_HOTEL_RFID_INDEX_MAP_e _bottleIndex;
        private readonly IInputSource<double> _volumeIn;
        private bool _simulation;
        private NodeContainer ExitHotel;
    }
}
