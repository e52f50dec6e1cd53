/*
 * Writes a volume to one oil bottle's tag on the Entry hotel and confirms it by reading it back.
 * The factory creates or deserializes the prototype and reattaches the Dna2 instance. Instantiate
 * declares a double input named Volume, which the step reads only when it runs. Execute checks the
 * Entry hotel service and reads the current volume. It then writes the new value, waits, re-reads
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
    public class WriteOilBottleVolumeStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public String Description
        {
            get { return WriteOilBottleVolumeStep.StepDescription; }
        }

        internal WriteOilBottleVolumeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new WriteOilBottleVolumeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(WriteOilBottleVolumeStepPrototype));
            WriteOilBottleVolumeStepPrototype proto =
                ser.Deserialize(dataStream) as WriteOilBottleVolumeStepPrototype;
            // Deserialization leaves _dna2 unset, so it must be attached here. A stream of another
            // type makes the as cast yield null, and this line then throws a
            // NullReferenceException.
            proto.Dna2 = _dna2;
            return proto;
        }

        public class WriteOilBottleVolumeStepPrototype : IStepPrototype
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

            [DisplayName("Oil bottle")]
            public ENTRY_HOTEL_RFID_INDEX_MAP_e BottleIndex { get; set; }

            public override String ToString()
            {
                return WriteOilBottleVolumeStep.StepDescription;
            }

            public WriteOilBottleVolumeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public WriteOilBottleVolumeStepPrototype()
            {
                // This is the default for new and deserialized prototypes when the file has no
                // BottleIndex element.
                BottleIndex = ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P1;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Only the input source is stored at this point; its value is fetched with Get()
                // inside Execute.
                WriteOilBottleVolumeStep step = new WriteOilBottleVolumeStep(_dna2, BottleIndex, visitor.DeclareDoubleInput("Volume"), Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(WriteOilBottleVolumeStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }

    public class WriteOilBottleVolumeStep : IStep
    {
        public const String StepDescription = "Hotel - Write Oil bottle volume";

        Dna2 _dna2;

        #region IStep interface functions

        public WriteOilBottleVolumeStep(Dna2 dna2, ENTRY_HOTEL_RFID_INDEX_MAP_e bottleIndex, IInputSource<double> volume, bool simulation)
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
            Response response = Utils.CheckForApiError(EntryHotel.EntryHotel.GetBottleVolume((byte)_bottleIndex), StepDescription, "verifying bottle is valid and reading volume");
            // oldVolume is used only in the final message box and is not compared with anything.
            float oldVolume = response.ParameterByNameAsDecimal("Volume");

            // Write new data to memory and verify it is valid
            WriteAndCheck((byte)_bottleIndex, (uint)_volumeIn.Get());

            // Get() is called again here, while the written value was cast to uint. For example,
            // an input of 12.5 is written and verified as 12 but displayed as 12.5.
            MessageBox.Show("Old volume = " + oldVolume.ToString("G") + "\nNew volume = " + _volumeIn.Get().ToString("G"));

            return Task.FromResult<object>(null);
        }
        #endregion

        /// <summary>
        /// The method writes the volume, waits, reads the tag back and compares the read float with
        /// the written value cast to float. For example, writing 250 passes only if the read
        /// returns exactly 250; any other value throws StepFailedException.
        /// </summary>
        private void WriteAndCheck(byte bottleIndex, uint volume)
        {
            bool volumeChecked = false;

            Response response = Utils.CheckForApiError(EntryHotel.EntryHotel.SetBottleVolume(bottleIndex, volume), StepDescription, "writing bottle volume");

            Thread.Sleep(10000);    // Wait more than 9 seconds before reading non-RFID tag type data

            // Read new data
            response = Utils.CheckForApiError(EntryHotel.EntryHotel.GetBottleVolume((byte)_bottleIndex), StepDescription, "reading updated bottle volume");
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
            // Only the Entry hotel node is needed, because oil bottles are addressed through the
            // Entry hotel service.
            EntryHotel = new NodeContainer(_dna2, NodeIds.EntryHotel);
            if (EntryHotel.EntryHotel == null)
                throw new StepFailedException(StepDescription, "EntryHotel service was not available");
        }

        private readonly ENTRY_HOTEL_RFID_INDEX_MAP_e _bottleIndex;
        private readonly IInputSource<double> _volumeIn;
        private bool _simulation;
        private NodeContainer EntryHotel;
    }
}
