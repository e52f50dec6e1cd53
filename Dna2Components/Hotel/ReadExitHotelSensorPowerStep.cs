using System;
using System.IO;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using StepInterfaces.Attributes;
using StepInterfaces;
using Dna2DLib;
using static Dna2DLib.Utils;

namespace Dna2Components.Hotel
{
    /// <summary>
    /// Step that reads the LED power of one exit hotel sensor, shows it in a message box and
    /// exposes it as an int output for later steps.
    /// </summary>
    public class ReadExitHotelSensorPowerStep : IStep
    {
        public const string StepDescription = "Hotel - Read exit hotel sensor power level";

        private Dna2 _dna2;
        private readonly HotelSensorType _sensorType;
        /// <summary>
        /// Holds zero until Execute has run, so a later step reading the output before then gets 0.
        /// </summary>
        private ushort _powerLevelRead;
        private bool _simulation;

        // The hotel container
        private NodeContainer ExitHotel = null;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="sensorType"></param>
        /// <param name="simulation"></param>
        public ReadExitHotelSensorPowerStep(Dna2 dna2, HotelSensorType sensorType,
            bool simulation)
        {
            _dna2 = dna2;
            _sensorType = sensorType;
            _simulation = simulation;
        }
        #endregion

        #region IStep implementation

        /// <summary>
        /// Execute the step
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return Task.FromResult<object>(null);
            // The node container is rebuilt on every run, so each execution works against the
            // current Dna2 instance.
            InitializeNodes();
            // Read the sensor LED intensity 
            Response resp;
            // Any sensor type other than Right falls through to the left sensor branch.
            if (_sensorType == HotelSensorType.Right)
            {
                // CheckForApiError wraps the call, so a failed read is reported under this step's
                // description before the response is used.
                resp = CheckForApiError(ExitHotel.ExitHotel.RightSensorPower(), StepDescription,
                            "reading exit hotel right sensor power level");
                // The parameter name must match the one the node returns; the decimal is truncated
                // to ushort.
                _powerLevelRead = (ushort)resp.ParameterByNameAsDecimal("RightSensorPower");
                // MessageBox.Show blocks until the operator dismisses it, so the step does not
                // finish until then.
                MessageBox.Show("Exit hotel right sensor power level = " + _powerLevelRead.ToString());

            }
            else
            {
                resp = CheckForApiError(ExitHotel.ExitHotel.LeftSensorPower(), StepDescription,
                            "reading exit hotel left sensor power level");
                _powerLevelRead = (ushort)resp.ParameterByNameAsDecimal("LeftSensorPower");
                MessageBox.Show("Exit hotel left sensor power level = " + _powerLevelRead.ToString());
            }

            // need this to return a Task because the interface requires it.  
            return Task.FromResult<object>(null);

        }
        #endregion

        #region Support methods
        /// <summary>
        /// Returns the LED intensity level read from the sensor
        /// </summary>
        /// <returns></returns>
        public int GetOutputPowerLevel()
        {
            // Widened from ushort to int to fit the int output declared by the prototype.
            return _powerLevelRead;
        }

        /// <summary>
        /// Initailzes the required nodes
        /// </summary>
        private void InitializeNodes()
        {
            ExitHotel = new NodeContainer(_dna2, NodeIds.ExitHotel);
        }
        #endregion

    }

    /// <summary>
    /// Step factory to produce a read exit hotel sensor power level step
    /// </summary>
    public class ReadExitHotelSensorPowerStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        #region Constructors

        internal ReadExitHotelSensorPowerStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        #endregion

        #region IStepFactory implementation

        /// <summary>
        /// Deserializes the saved XML for this step.  
        /// </summary>
        /// <param name="dataStream">The stream containing the data to read.</param>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // The serializer is built for the nested prototype type, so the saved XML holds only
            // the prototype's public properties.
            XmlSerializer xs = new XmlSerializer(typeof(ReadExitHotelSensorPowerStepFactory.ReadExitHotelSensorPowerStepPrototype));

            // If the stream holds a different type, the "as" cast yields null and the next line
            // throws.
            ReadExitHotelSensorPowerStepFactory.ReadExitHotelSensorPowerStepPrototype newStep = xs.Deserialize(dataStream) as ReadExitHotelSensorPowerStepFactory.ReadExitHotelSensorPowerStepPrototype;
            // The Dna2 reference is not stored in the XML, so it is reattached from the factory
            // after loading.
            newStep.Dna2 = _dna2;

            return newStep;
        }

        /// <summary>
        /// gets the description of this factory
        /// </summary>
        public string Description
        {
            get
            {
                return ReadExitHotelSensorPowerStep.StepDescription;
            }
        }

        /// <summary>
        /// Creates a new instance of the prototype.
        /// </summary>
        /// <returns></returns>
        public IStepPrototype CreateNew()
        {
            return new ReadExitHotelSensorPowerStepPrototype(_dna2);
        }
        #endregion

        /// <summary>
        /// Prototype for the read exit hotel sensor power level step.
        /// </summary>
        public class ReadExitHotelSensorPowerStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Backing fields written and read through the public properties, which are what
            /// XmlSerializer saves.
            /// </summary>
            private bool _simulation;
            private HotelSensorType _sensorType;

            /// <summary>
            /// XmlSerializer ignores this attribute; the field stays out of the XML because it is
            /// private and its property has no public getter.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #region Properties
            /// <summary>
            /// Simulation flag
            /// </summary>    
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            /// <summary>
            /// Sensor type
            /// </summary>    
            [DisplayName("Sensor Type")]
            public HotelSensorType SensorType
            {
                get { return _sensorType; }
                set { _sensorType = value; }
            }
            #endregion

            #region Constructors

            /// <summary>
            /// a string representation of the step type.  This is what shows
            /// up in the "Add New Step" list box.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return ReadExitHotelSensorPowerStep.StepDescription;
            }

            /// <summary>
            /// Constructs a new prototype.
            /// </summary>
            /// <param name="dna2"></param>
            public ReadExitHotelSensorPowerStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Constructs a new prototype.
            /// </summary>
            public ReadExitHotelSensorPowerStepPrototype()
            {
                // Defaults to the right sensor, and XML without a SensorType element keeps this
                // value.
                SensorType = HotelSensorType.Right;
            }
            #endregion

            #region IStepPrototype implementation

            /// <summary>
            /// Instantiates a new step
            /// </summary>   
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ReadExitHotelSensorPowerStep setHotelSensorPower =
                    new ReadExitHotelSensorPowerStep(_dna2, SensorType, Simulation);

                // allow other steps to access the power level read
                visitor.DeclareIntOutput(setHotelSensorPower.GetOutputPowerLevel, "New Sensor Power level (0-100)", true);

                return setHotelSensorPower;
            }

            /// <summary>
            /// Serializes the saved XML for this step.  
            /// </summary>
            /// <param name="dataStream">The stream containing the data to be written.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(ReadExitHotelSensorPowerStepFactory.ReadExitHotelSensorPowerStepPrototype));
                xs.Serialize(dataStream, this);
            }
            #endregion
        }
    }
}
