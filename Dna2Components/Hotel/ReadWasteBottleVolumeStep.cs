/*
 * Reads the current volume of one chosen exit hotel bottle and shows it in a message box. The
 * waste flag is requested first and then the volume, each reply taken from the CheckForApiError
 * result. In simulation no request is sent and nothing is shown. The factory and prototype rebuild
 * the step from XML and attach the Dna2 instance, which the XML does not hold.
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
    public class ReadWasteBottleVolumeStep : IStep
    {
        public const string StepDescription = "Hotel - Read the waste current volume";

        private Dna2 _dna2;
        private readonly EXIT_HOTEL_RFID_INDEX_MAP_e _bottleIndex;

        private bool _simulation;

        private NodeContainer ExitHotel;

        public ReadWasteBottleVolumeStep(Dna2 dna2,
            EXIT_HOTEL_RFID_INDEX_MAP_e bottleIndex,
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
            // Nodes are built only after the simulation check, so a simulated run never creates
            // them.
            InitializeNodes();
            Response resp;

            // The exit hotel names its waste flag parameter "Flag", unlike the entry hotel's
            // "IsWaste".
            resp = Utils.CheckForApiError(ExitHotel.ExitHotel.GetIsWasteBottle((byte)_bottleIndex), StepDescription, "Verifying bottle is waste bottle");
            int isWasteFlag = (int)resp.ParameterByNameAsDecimal("Flag");

            // The volume is requested whatever flag value came back, so a bottle is read even if
            // it is not flagged as waste.
            resp = Utils.CheckForApiError(ExitHotel.ExitHotel.GetBottleVolume((byte)_bottleIndex), StepDescription, "reading bottle volume");
            float wasteVolume = resp.ParameterByNameAsDecimal("Volume");

            // Modal, so Execute returns only after the user presses OK.
            MessageBox.Show("Bottle " + _bottleIndex + " = " + wasteVolume.ToString(),
                            "Display Waste Bottle Volume",
                            MessageBoxButtons.OK);

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            ExitHotel = new NodeContainer(_dna2, NodeIds.ExitHotel);
         }
    }

    public class ReadWasteBottleVolumeStepFactory : IStepFactory
    {
        public string Description => ReadWasteBottleVolumeStep.StepDescription;

        private Dna2 _dna2;

        internal ReadWasteBottleVolumeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ReadWasteBottleVolumeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(ReadWasteBottleVolumeStepPrototype));
            ReadWasteBottleVolumeStepPrototype proto = ser.Deserialize(dataStream) as ReadWasteBottleVolumeStepPrototype;
            // The Dna2 instance is not in the XML, so it is attached after reading; the stream
            // must contain this prototype type.
            proto.Dna2 = _dna2;
            return proto;
        }

        public class ReadWasteBottleVolumeStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            // Simulation stuff
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            //properties
            [DisplayName("Waste bottle to read")]
            public EXIT_HOTEL_RFID_INDEX_MAP_e BottleIndex { get; set; }

            public override string ToString()
            {
                return ReadWasteBottleVolumeStep.StepDescription;
            }

            public ReadWasteBottleVolumeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public ReadWasteBottleVolumeStepPrototype()
            {
                // W1 is the default for new and deserialized prototypes; a bottle stored in the
                // XML replaces it.
                this.BottleIndex = EXIT_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_W1;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ReadWasteBottleVolumeStep(_dna2, BottleIndex, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(ReadWasteBottleVolumeStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }
}
