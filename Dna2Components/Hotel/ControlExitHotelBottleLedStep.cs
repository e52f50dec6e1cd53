using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.Hotel
{
    /// <summary>
    /// Step that controls the exit hotel bottle led's.
    /// </summary>
    public class ControlExitHotelBottleLedStep : IStep
    {
        // The step description
        public const string StepDescription = "Hotel - Control Exit Hotel Bottle LED";

        /// <summary>
        /// Private object for the DNA2 object.
        /// </summary>
        private Dna2 _dna2;
        /// <summary>
        /// Private variable for the bottle type.
        /// </summary>
        private readonly EXIT_HOTEL_RFID_INDEX_MAP_e _bottleType;
        /// <summary>
        /// Private variable for the status.
        /// </summary>
        private readonly BottleLedColor _ledStatus;
        /// <summary>
        /// Private variable for the simulation.
        /// </summary>
        private bool _simulation;

        /// <summary>
        /// The exit hotel node container.
        /// </summary>
        private NodeContainer ExitHotel;

        /// <summary>
        /// Constructor for the control bottle led step.
        /// </summary>
        /// <param name="dna2">dna2 object.</param>
        /// <param name="bottleType">Bottle whose led is set.</param>
        /// <param name="ledStatus">Led color to set.</param>
        /// <param name="simulation">Run in simulation.</param>
        public ControlExitHotelBottleLedStep(Dna2 dna2, EXIT_HOTEL_RFID_INDEX_MAP_e bottleType, BottleLedColor ledStatus, bool simulation)
        {
            // Intialize the private member
            _dna2 = dna2;
            // Cast to byte when sent, so the enum's underlying values must match the board's
            // bottle indices.
            _bottleType = bottleType;
            // Only RED, BLUE and GREEN have a branch. Any other color does nothing, and the step
            // still succeeds.
            _ledStatus = ledStatus;
            _simulation = simulation;
        }

        /// <summary>
        /// This will set the bottle led to the requested color
        /// </summary>        
        public Task Execute()
        {            
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return Task.FromResult<object>(null);
            // Initialize the node
            InitializeNodes();

            // Switch on the status
            switch(_ledStatus)
            {
                // Red
                case BottleLedColor.Red:
                    // The bottle type is passed as its raw numeric value. Its name appears only in
                    // the error text.
                    Utils.CheckForApiError(ExitHotel.ExitHotelMfgTest.DisplayLedRed((byte)_bottleType),
                        StepDescription, "Setting the " + _bottleType + " bottle LED red");
                    break;
                // Blue
                case BottleLedColor.Blue:
                    // Same bottle index cast as the red case.
                    Utils.CheckForApiError(ExitHotel.ExitHotelMfgTest.DisplayLedBlue((byte)_bottleType),
                        StepDescription, "Setting the " + _bottleType + " bottle to blue");
                    break;
                // Green
                case BottleLedColor.Green:
                    // A board error here becomes a StepFailedException through CheckForApiError.
                    Utils.CheckForApiError(ExitHotel.ExitHotelMfgTest.DisplayLedGreen((byte)_bottleType),
                        StepDescription, "Setting the " + _bottleType + " bottle to green");
                    // There is no default branch, so an unmatched color returns without touching
                    // the LED.
                    break;
            }            
            // Return a signal to UET that the step is done
            return Task.FromResult((object)null);
        }

        /// <summary>
        /// This will instantiate the exit hotel service.
        /// </summary>
        private void InitializeNodes()
        {
            // Grab the node
            ExitHotel = new NodeContainer(_dna2, NodeIds.ExitHotel);
            // If node is null 
            if (ExitHotel.ExitHotelMfgTest == null)
            {
                // The step fails before any LED command when the test service is missing.
                throw new StepFailedException(StepDescription, "ExitHotelMfgTest service is not available");
            }            
        }
    }

    /// <summary>
    /// Step factory for the control exit hotel bottle led step.
    /// </summary>
    public class ControlExitHotelBottleLedStepFactory : IStepFactory
    {
        /// <summary>
        /// Private object for the DNA2 object.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Flag indicating this step's description.
        /// </summary>
        public string Description => ControlExitHotelBottleLedStep.StepDescription;

        /// <summary>
        /// Internal constructor to prevent external instantiation.
        /// </summary>
        /// <param name="dna2">DNA2 object</param>
        internal ControlExitHotelBottleLedStepFactory(Dna2 dna2)
        {
            // Save the object
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates a new instance of the IStepPrototype interface.
        /// </summary>
        /// <returns>A new instance of the IStepPrototype interface.</returns>
        public IStepPrototype CreateNew()
        {
            // Unlike the other factories shown, this one passes Dna2, so a new prototype can
            // instantiate without a reload.
            return new ControlExitHotelBottleLedStepPrototype(_dna2);
        }

        /// <summary>
        /// Creates an IStepPrototype interface from an existing serialized stream in dataStream.
        /// </summary>
        /// <param name="dataStream">Serialized file stream.</param>
        /// <param name="fileServices">Deserialization interface.</param>
        /// <returns>Returns an IStepPrototype interface containing the step's properties.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // Create a serializer and a custom prototype
            XmlSerializer serializer = new XmlSerializer(typeof(ControlExitHotelBottleLedStepPrototype));
            // A type mismatch yields null, and the following Dna2 assignment throws.
            ControlExitHotelBottleLedStepPrototype prototype = serializer.Deserialize(dataStream) as ControlExitHotelBottleLedStepPrototype;

            // Set the private member to the dna2 object
            prototype.Dna2 = _dna2;

            // Return the prototype
            return prototype;
        }

        /// <summary>
        /// Class for the prototype.
        /// </summary>
        public class ControlExitHotelBottleLedStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Private object for the DNA2 object.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Private bool for the simulation property.
            /// </summary>
            private bool _simulation = false;
            /// <summary>
            /// Private variable for the bottle type.
            /// </summary>
            private EXIT_HOTEL_RFID_INDEX_MAP_e _bottleType;
            /// <summary>
            /// Private variable for the bottle led color.
            /// </summary>
            private BottleLedColor _ledStatus;

            /// <summary>
            /// Internal setter for the dna2 object.
            /// </summary>
            internal Dna2 Dna2
            {
                // Set-only and internal, so it is excluded from the recipe XML.
                set
                {
                    // This value is assigned by the factory after loading.
                    _dna2 = value;
                }
            }

            /// <summary>
            /// Boolean that determines if the step will run in simulation.
            /// </summary>
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                // Persisted; in simulation the step sends nothing to the board.
                get { return _simulation; }
                set { _simulation = value; }
            }

            /// <summary>
            /// Property to set the bottle type to turn to the led color.
            /// </summary>
            [DisplayName("Exit Hotel Bottle")]
            public EXIT_HOTEL_RFID_INDEX_MAP_e BottleType
            {
                // Saved by enum name, so renaming a member breaks existing recipe files.
                get { return _bottleType; }
                set { _bottleType = value; }
            }

            /// <summary>
            /// Property to set the led color to the bottle specified.
            /// </summary>
            [DisplayName("Led Status")]
            public BottleLedColor LedStatus
            {
                // Saved by enum name. A value without a matching case makes the step do nothing.
                get { return _ledStatus; }
                set { _ledStatus = value; }
            }
	        
            /// <summary>
            /// Returns the description for the step as the string.
            /// </summary>
            /// <returns>The sequence description.</returns>
            public override string ToString()
            {
                // Description only; bottle and color are not shown here.
                return ControlExitHotelBottleLedStep.StepDescription;
            }

            /// <summary>
            /// Constructor that take in the dna2 class.
            /// </summary>
            /// <param name="dna2">Dna2 class.</param>
            public ControlExitHotelBottleLedStepPrototype(Dna2 dna2)
                : this()
            {
                // Save the dna2 object
                _dna2 = dna2;
            }

            /// <summary>
            /// Default constructor for the control exit hotel led step.
            /// </summary>
            public ControlExitHotelBottleLedStepPrototype()
            {
                // Set the defaults
                BottleType = EXIT_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_W1;
                // XmlSerializer calls this constructor before applying saved values, so these
                // defaults hold only for elements missing from the file.
                LedStatus = BottleLedColor.Blue;
            }

            /// <summary>
            /// Instantiates a IStep according to its prototype.
            /// </summary>
            /// <returns>Returns a new instance of the contained step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Create the control exit hotel bottle led step.
                ControlExitHotelBottleLedStep controlExitHotelBottleLedStep = new ControlExitHotelBottleLedStep(_dna2,BottleType,LedStatus,Simulation);
                // A new step is created per call from the current property values.
                return controlExitHotelBottleLedStep;                                
            }

            /// <summary>
            /// Saves the step's information to a serialized data stream in dataStream.
            /// </summary>
            /// <param name="dataStream">A serialized data stream to save the step's properties.</param>
            /// <param name="fileServices">Serialization interface.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Serialize the step to the stream
                XmlSerializer serializer = new XmlSerializer(typeof(ControlExitHotelBottleLedStepPrototype));
                // Writes Simulation, BottleType and LedStatus. The caller owns the stream.
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
