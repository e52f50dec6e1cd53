/*
 * Reads the current volume of one chosen entry hotel bottle and shows it in a message box. The
 * bottle's waste flag is checked first, and a bottle flagged as waste fails the step before its
 * volume is read. Each request's reply is taken from the CheckForApiError result. The factory and
 * prototype rebuild the step from XML and attach the Dna2 instance, which the XML does not hold.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dna2Components.Hotel
{
    public class ReadOilBottleVolumeStep : IStep
    {
        public const string StepDescription = "Hotel - Read the oil bottle current volume";

        private Dna2 _dna2;
        private readonly ENTRY_HOTEL_RFID_INDEX_MAP_e _bottleIndex;

        private bool _simulation;

        private NodeContainer EntryHotel;

        public ReadOilBottleVolumeStep(Dna2 dna2, 
            ENTRY_HOTEL_RFID_INDEX_MAP_e bottleIndex, 
            bool simulation)
        {
            _dna2 = dna2;
            _bottleIndex = bottleIndex;
            _simulation = simulation;
        }

        public Task Execute()
        {     

            // In simulation nothing is sent to the board and the step succeeds.

            if (_simulation)

                return Task.FromResult<object>(null);
            InitializeNodes();
            Response resp;

            // The request carries no async id, and its reply comes straight back as the
            // CheckForApiError result instead of through a callback queue.
            resp = Utils.CheckForApiError(EntryHotel.EntryHotel.GetIsWasteBottle((byte)_bottleIndex), StepDescription, "Verifying bottle is not waste bottle");
            int isWasteFlag = (int)resp.ParameterByNameAsDecimal("IsWaste");
            // Only the value 1 stops the step; 0 or any other value goes on to the volume read.
            if (isWasteFlag == 1) //1=is waste
            {
                //One of the DR bottles was identified as a waste bottle
                throw new StepFailedException(StepDescription, "Requested bottle is set as a waste bottle");
            }   

            resp = Utils.CheckForApiError(EntryHotel.EntryHotel.GetBottleVolume((byte)_bottleIndex), StepDescription, "reading bottle volume");
            // Kept as a float, so the shown volume can carry a fraction.
            float oilVolume = resp.ParameterByNameAsDecimal("Volume");

            // The modal box holds the step until the user presses OK.
            MessageBox.Show("Bottle " + _bottleIndex + " = " + oilVolume.ToString(),
                            "Display Oil Bottle Volume",
                            MessageBoxButtons.OK);

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            EntryHotel = new NodeContainer(_dna2, NodeIds.EntryHotel);
        }
    }

    public class ReadOilBottleVolumeStepFactory : IStepFactory
    {
        public string Description => ReadOilBottleVolumeStep.StepDescription;

        private Dna2 _dna2;

        internal ReadOilBottleVolumeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ReadOilBottleVolumeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(ReadOilBottleVolumeStepPrototype));
            ReadOilBottleVolumeStepPrototype proto = ser.Deserialize(dataStream) as ReadOilBottleVolumeStepPrototype;
            // The Dna2 instance is not in the XML, so it is attached after reading; the stream
            // must contain this prototype type.
            proto.Dna2 = _dna2;
            return proto;
        }

        public class ReadOilBottleVolumeStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            // Simulation stuff
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            //properties
            [DisplayName("Oil bottle to read")]
            public ENTRY_HOTEL_RFID_INDEX_MAP_e BottleIndex { get; set; }

            public override string ToString()
            {
                return ReadOilBottleVolumeStep.StepDescription;
            }

            public ReadOilBottleVolumeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public ReadOilBottleVolumeStepPrototype()
            {
                // P1 is the default for new and deserialized prototypes; a bottle stored in the
                // XML replaces it.
                this.BottleIndex = ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P1;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call builds a new step from the prototype's current settings; the visitor
                // is not used.
                var step = new ReadOilBottleVolumeStep(_dna2, BottleIndex, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(ReadOilBottleVolumeStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }
}
