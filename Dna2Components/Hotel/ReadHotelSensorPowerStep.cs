/*
 * Reads the power level of the entry hotel's right or left sensor, shows it to the user and keeps
 * it in the step. The prototype registers GetOutputPowerLevel with the visitor as an int output,
 * so other steps can read the value once Execute has stored it. In simulation no request is sent
 * and the output stays 0. The factory builds prototypes new or from XML and attaches the Dna2
 * instance, which the XML does not hold.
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
    public class ReadEntryHotelSensorPowerStep : IStep
    {
        public const string StepDescription = "Hotel - Read entry hotel sensor power level";

        private Dna2 _dna2;
        private readonly HotelSensorType _sensorType;

        /// <summary>
        /// Stays 0 in simulation and before Execute runs, so the output reports 0 in those cases.
        /// </summary>
        ushort _powerLevelRead = 0; //percentage

        private bool _simulation;

        private NodeContainer EntryHotel;

        public ReadEntryHotelSensorPowerStep(Dna2 dna2, HotelSensorType sensorType, bool simulation)
        {
            _dna2 = dna2;
            _sensorType = sensorType;
            _simulation = simulation;
        }

        public Task Execute()
        {

            // In simulation nothing is sent to the board and the step succeeds.

            if (_simulation)

                return Task.FromResult<object>(null);
            InitializeNodes();
            Response resp;
            // Any sensor type other than Right takes the left sensor branch.
            if (_sensorType == HotelSensorType.Right)
            {
                resp = Utils.CheckForApiError(EntryHotel.EntryHotel.RightSensorPower(),
                                                  StepDescription,
                                               "reading entry hotel right sensor power level");
                // The numeric parameter is cast to ushort, so any fraction is dropped.
                _powerLevelRead = (ushort)resp.ParameterByNameAsDecimal("RightSensorPower");
                // MessageBox.Show is modal, so Execute does not return until the user closes the
                // box.
                MessageBox.Show("Entry hotel right sensor power level = " + _powerLevelRead.ToString());
            }
            else
            {
                resp = Utils.CheckForApiError(EntryHotel.EntryHotel.LeftSensorPower(),
                                                  StepDescription,
                                               "reading entry hotel left sensor power level");
                _powerLevelRead = (ushort)resp.ParameterByNameAsDecimal("LeftSensorPower");
                MessageBox.Show("Entry hotel left sensor power level = " + _powerLevelRead.ToString());
            }

            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Handed to the visitor as a delegate, so it returns whatever Execute last stored at the
        /// moment it is called.
        /// </summary>
        public int GetOutputPowerLevel()
        {
            return _powerLevelRead;
        }
        private void InitializeNodes()
        {
            EntryHotel = new NodeContainer(_dna2, NodeIds.EntryHotel);
        }
    }

    public class ReadEntryHotelSensorPowerStepFactory : IStepFactory
    {
        public string Description => ReadEntryHotelSensorPowerStep.StepDescription;

        private Dna2 _dna2;

        internal ReadEntryHotelSensorPowerStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ReadEntryHotelSensorPowerStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(ReadEntryHotelSensorPowerStepPrototype));
            ReadEntryHotelSensorPowerStepPrototype proto = ser.Deserialize(dataStream) as ReadEntryHotelSensorPowerStepPrototype;
            // The Dna2 instance is not in the XML, so it is attached here after reading; the
            // stream must contain this prototype type.
            proto.Dna2 = _dna2;
            return proto;
        }

        public class ReadEntryHotelSensorPowerStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            // Simulation stuff
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            //properties
            [DisplayName("Sensor Type")]
            public HotelSensorType SensorType { get; set; }
        
            public override string ToString()
            {
                return ReadEntryHotelSensorPowerStep.StepDescription;
            }

            public ReadEntryHotelSensorPowerStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public ReadEntryHotelSensorPowerStepPrototype()
            {
                // Right is the default for new and deserialized prototypes; a value from the XML
                // replaces it.
                this.SensorType = HotelSensorType.Right;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ReadEntryHotelSensorPowerStep(_dna2,SensorType, Simulation);
                // Registers the power level read by this step as an int output, labelled with a 0
                // to 100 range.
                visitor.DeclareIntOutput(step.GetOutputPowerLevel, "New Sensor Power level (0-100)", true);

                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(ReadEntryHotelSensorPowerStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }
}
