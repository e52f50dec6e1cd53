using System;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;
using System.Xml.Serialization;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.IO;

namespace Dna2Components.Handler
{
    /// <summary>
    /// Step that checks for the presence of the plate on the plate presence sensor
    /// </summary>
    public class CheckForPlatePresenceStep : IStep
    {
        // The step description
        public const string StepDescription = "Gripper - Check for plate presence";

        // Definitions for the Enable/Disable flag
        private const byte ENABLE = 1;
        /// <summary>
        /// ENABLE and DISABLE are passed as raw bytes to SetEnablePlatePresenceSensor, so any other
        /// value reaches the board unchecked.
        /// </summary>
        private const byte DISABLE = 0;
        /// <summary>
        /// Private object for the DNA2 object.
        /// </summary>
        private Dna2 _dna2;
        /// <summary>
        /// Private bool for simulation.
        /// </summary>
        private readonly bool _simulation;

        /// <summary>
        /// Private Handler NodeContainer
        /// </summary>
        private NodeContainer HandlerXAxis;

        /// <summary>
        /// Private PlateState variable
        /// </summary>
        private PlateState _state;

        /// <summary>
        /// Constructor for the check for plate presence step..
        /// </summary>
        /// <param name="dna2">dna2 object.</param>
        /// <param name="simulation">Run in simulation.</param>    
        public CheckForPlatePresenceStep(Dna2 dna2, bool simulation)
        {
            // Intialize the private member
            _dna2 = dna2;
            // In simulation Execute sends nothing to the board.
            _simulation = simulation;
        }

        /// <summary>
        /// This will check for the presence of a plate on the plate presence sensor
        /// </summary>        
        public Task Execute()
        {            
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return Task.FromResult<object>(null);
            // Initialize the node
            InitializeNodes();

            // Enable the sensor
            Utils.CheckForApiError(HandlerXAxis.HXAxisBoard.SetEnablePlatePresenceSensor(ENABLE),
                StepDescription, " enabling the plate presence sensor");

            // Check for the presence of the plate
            var response = Utils.CheckForApiError(HandlerXAxis.HXAxisBoard.IsPlatePresent(),
                StepDescription, " checking for plate presence");

            // Get the state of the plate
            _state = (PlateState)response.ParameterByNameAsDecimal("State");

            // Disable the sensor
            Utils.CheckForApiError(HandlerXAxis.HXAxisBoard.SetEnablePlatePresenceSensor(DISABLE),
                StepDescription, " disabling the plate presence sensor");

            // Return a signal to UET that the step is done
            return Task.FromResult((object)null);
        }
        /// <summary>
        /// This will instantiate the gripper service.
        /// </summary>
        private void InitializeNodes()
        {
            // Grab the node
            HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
            // If node is null 
            if (HandlerXAxis.HXAxisBoard == null)
            {
                // Thrown before the sensor is enabled, so a missing board leaves the sensor state
                // untouched.
                throw new StepFailedException(StepDescription, "HXAxisBoard service unavailable");
            }
        }
        /// <summary>
        /// Only valid after Execute has run, because _state is set there. Before that it holds the
        /// enum default, which reports false unless IS_PRESENT is that default.
        /// </summary>
        public bool IsPlatePresent()
        {
            // Any state other than IS_PRESENT, including unknown values cast from the response,
            // counts as no plate.
            if (_state == PlateState.Present)
                return true;
            return false;
        }
    }

    /// <summary>
    /// Step factory for the check for plate presence step.
    /// </summary>
    public class CheckForPlatePresenceStepFactory : IStepFactory
    {
        /// <summary>
        /// Private object for the DNA2 object.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Flag indicating this step's description.
        /// </summary>
        public string Description => CheckForPlatePresenceStep.StepDescription;

        /// <summary>
        /// Internal constructor to prevent external instantiation.
        /// </summary>
        /// <param name="dna2">DNA2 object</param>
        internal CheckForPlatePresenceStepFactory(Dna2 dna2)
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
            // The prototype carries the Dna2 object on to the steps instantiated from it.
            return new CheckForPlatePresenceStepPrototype(_dna2);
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
            XmlSerializer serializer = new XmlSerializer(typeof(CheckForPlatePresenceStepPrototype));
            // The "as" cast yields null if the stream holds a different type, and the Dna2
            // assignment below then throws NullReferenceException. Malformed XML throws
            // InvalidOperationException from Deserialize itself.
            CheckForPlatePresenceStepPrototype prototype = serializer.Deserialize(dataStream) as CheckForPlatePresenceStepPrototype;

            // Set the private member to the dna2 object
            prototype.Dna2 = _dna2;

            // Return the prototype
            return prototype;
        }

        /// <summary>
        /// Class for the prototype.
        /// </summary>
        public class CheckForPlatePresenceStepPrototype : IStepPrototype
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
            /// Internal setter for the dna2 object.
            /// </summary>
            internal Dna2 Dna2
            {
                // Write-only and internal, so XmlSerializer skips it. The Dna2 object is never
                // written to recipe files and must be reattached after loading.
                set
                {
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
                // Public read/write, so XmlSerializer saves it; only Simulation is persisted for
                // this step.
                get { return _simulation; }
                set { _simulation = value; }
            }
	        
            /// <summary>
            /// Returns the description for the step as the string.
            /// </summary>
            /// <returns>The sequence description.</returns>
            public override string ToString()
            {
                // The editor shows this text for every instance, whatever its settings.
                return CheckForPlatePresenceStep.StepDescription;
            }

            /// <summary>
            /// Constructor that take in the dna2 class.
            /// </summary>
            /// <param name="dna2">Dna2 class.</param>
            public CheckForPlatePresenceStepPrototype(Dna2 dna2)
                : this()
            {
                // Save the dna2 object
                _dna2 = dna2;
            }

            /// <summary>
            /// Default constructor for the check for plate presence step.
            /// </summary>
            public CheckForPlatePresenceStepPrototype()
            {
            }

            /// <summary>
            /// Instantiates a IStep according to its prototype.
            /// </summary>
            /// <returns>Returns a new instance of the contained step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Create the Check For Plate Presence Step Step
                CheckForPlatePresenceStep checkForPlatePresenceStep = new CheckForPlatePresenceStep(_dna2, Simulation);
		        // Declare Step Output
                visitor.DeclareBoolOutput(checkForPlatePresenceStep.IsPlatePresent, "Is plate present? (true/false)", true);
                // return the step.
                return checkForPlatePresenceStep;                
            }

            /// <summary>
            /// Saves the step's information to a serialized data stream in dataStream.
            /// </summary>
            /// <param name="dataStream">A serialized data stream to save the step's properties.</param>
            /// <param name="fileServices">Serialization interface.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Serialize the step to the stream
                XmlSerializer serializer = new XmlSerializer(typeof(CheckForPlatePresenceStepPrototype));
                // The stream is left open; the caller owns and disposes it.
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
