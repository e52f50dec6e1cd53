using System;
using System.IO;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Xml.Serialization;
using StepInterfaces.Attributes;
using StepInterfaces;
using Dna2DLib;
using static Dna2DLib.Utils;

namespace Dna2Components.Hotel
{
    /// <summary>
    /// Step that sets the LED power of one exit hotel sensor, reads it back and saves the node
    /// configuration.
    /// </summary>
    public class SetExitHotelSensorPowerStep : IStep
    {
        public const string StepDescription = "Hotel - Set exit hotel sensor power level";

        private Dna2 _dna2;
        private readonly HotelSensorType _sensorType;
        /// <summary>
        /// Held as ushort but sent as a byte, so values above 255 wrap; for example 300 is sent as
        /// 44.
        /// </summary>
        private readonly ushort _powerLevel;
        private ushort _powerLevelRead;
        /// <summary>
        /// Kept from the prototype; in simulation Execute sends nothing to the board.
        /// </summary>
        private bool _simulation;

        // The hotel container
        private NodeContainer ExitHotel = null;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="sensorType"></param>
        /// <param name="powerLevel"></param>
        /// <param name="simulation"></param>
        public SetExitHotelSensorPowerStep(Dna2 dna2, HotelSensorType sensorType, ushort powerLevel,
            bool simulation)
        {
            _dna2 = dna2;
            _sensorType = sensorType;
            _powerLevel = powerLevel;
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
            // The node container is rebuilt on every run from the current Dna2 instance.
            InitializeNodes();
            // Set and read back the sensor LED intensity 
            Response resp;
            // Any sensor type other than Right selects the left sensor.
            if (_sensorType == HotelSensorType.Right)
            { 
                CheckForApiError(ExitHotel.ExitHotel.RightSensorPower((byte)_powerLevel), StepDescription,
                            "setting exit hotel right sensor power level");
                // The read back gives the level the node actually holds rather than the one
                // requested.
                resp = CheckForApiError(ExitHotel.ExitHotel.RightSensorPower(), StepDescription,
                            "reading exit hotel right sensor power level");
                // The parameter name must match the name in the node's response.
                _powerLevelRead = (ushort)resp.ParameterByNameAsDecimal("RightSensorPower");

            }
            else
            {
                CheckForApiError(ExitHotel.ExitHotel.LeftSensorPower((byte)_powerLevel), StepDescription,
                            "setting exit hotel left sensor power level");
                resp = CheckForApiError(ExitHotel.ExitHotel.LeftSensorPower(), StepDescription,
                            "reading exit hotel left sensor power level");
                _powerLevelRead = (ushort)resp.ParameterByNameAsDecimal("LeftSensorPower");
            }

            // Saved after the set and read back, so a failed set or read throws before the
            // configuration is stored.
            CheckForApiError(ExitHotel.ExitHotel.SaveConfig(), StepDescription,
              "saving the configuration change");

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
            // Returns 0 until Execute has run.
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
    /// Step factory to produce a set exit hotel sensor power level step
    /// </summary>
    public class SetExitHotelSensorPowerStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        #region Constructors

        internal SetExitHotelSensorPowerStepFactory(Dna2 dna2)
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
            XmlSerializer xs = new XmlSerializer(typeof(SetExitHotelSensorPowerStepFactory.SetExitHotelSensorPowerStepPrototype));

            // A stream holding another type makes the cast null and the next line throws.
            SetExitHotelSensorPowerStepFactory.SetExitHotelSensorPowerStepPrototype newStep = xs.Deserialize(dataStream) as SetExitHotelSensorPowerStepFactory.SetExitHotelSensorPowerStepPrototype;
            // The Dna2 reference is not in the XML, so it is reattached after loading.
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
                return SetExitHotelSensorPowerStep.StepDescription;
            }
        }

        /// <summary>
        /// Creates a new instance of the prototype.
        /// </summary>
        /// <returns></returns>
        public IStepPrototype CreateNew()
        {
            return new SetExitHotelSensorPowerStepPrototype(_dna2);
        }
        #endregion

        /// <summary>
        /// Prototype for the set exit hotel sensor power level step.
        /// </summary>
        public class SetExitHotelSensorPowerStepPrototype : IStepPrototype
        {
            private bool _simulation;
            private HotelSensorType _sensorType;
            private ushort _powerLevel;

            /// <summary>
            /// XmlSerializer ignores this attribute; the field stays out of the XML because it is
            /// private with a setter-only property.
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
            [DisplayName("Simulation")]
            [SimulationFlag]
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

            /// <summary>
            /// Power Level
            /// </summary>    
            [DisplayName("LED intensity for sensor - range 0 to 100")]
            public ushort PowerLevel
            {
                get { return _powerLevel; }
                set { _powerLevel = value; }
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
                return SetExitHotelSensorPowerStep.StepDescription;
            }

            /// <summary>
            /// Constructs a new prototype.
            /// </summary>
            /// <param name="dna2"></param>
            public SetExitHotelSensorPowerStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Constructs a new prototype.
            /// </summary>
            public SetExitHotelSensorPowerStepPrototype()
            {
                SensorType = HotelSensorType.Right;
                // Default LED level for new steps, and for loaded steps without a PowerLevel
                // element.
                PowerLevel = 70;
            }
            #endregion

            #region IStepPrototype implementation

            /// <summary>
            /// Instantiates a new step
            /// </summary>   
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                SetExitHotelSensorPowerStep setHotelSensorPower =
                    new SetExitHotelSensorPowerStep(_dna2, SensorType, PowerLevel, Simulation);

                // allow other steps to access the power level read back
                visitor.DeclareIntOutput(setHotelSensorPower.GetOutputPowerLevel, "New Sensor Power level (0-100)", true);

                return setHotelSensorPower;
            }

            /// <summary>
            /// Serializes the saved XML for this step.  
            /// </summary>
            /// <param name="dataStream">The stream containing the data to be written.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(SetExitHotelSensorPowerStepFactory.SetExitHotelSensorPowerStepPrototype));
                xs.Serialize(dataStream, this);
            }
            #endregion
        }
    }

}
