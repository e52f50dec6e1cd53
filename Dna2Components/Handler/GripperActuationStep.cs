using System;
using System.Threading;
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
    /// Step that actuates the gripper device.
    /// </summary>
    public class GripperActuationStep : IStep
    {
        // The step description
        public const string StepDescription = "Gripper - Entend/Retract";

        /// <summary>
        /// Private object for the DNA2 object.
        /// </summary>
        private Dna2 _dna2;
        /// <summary>
        /// Private variable for the gripper motion.
        /// </summary>
        private readonly GripperMotion _motion;
        /// <summary>
        /// Private bool for simulation.
        /// </summary>
        private readonly bool _simulation;

        /// <summary>
        /// Private Handler NodeContainer
        /// </summary>
        private NodeContainer HandlerXAxis;

        /// <summary>
        /// Private GripperState variable
        /// </summary>
        private GripperState _state;

        /// <summary>
        /// Constructor for the gripper actuation step..
        /// </summary>
        /// <param name="dna2">dna2 object.</param>
        /// <param name="motion">Motion to perform.</param>
        /// <param name="simulation">Run in simulation.</param>    
        public GripperActuationStep(Dna2 dna2, GripperMotion motion, bool simulation)
        {
            // Intialize the private member
            _dna2 = dna2;
            // The motion is fixed at construction, so each actuation needs its own step instance.
            _motion = motion;
            _simulation = simulation;
        }

        /// <summary>
        /// This will extend and retract the gripper
        /// </summary>        
        public Task Execute()
        {
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return Task.FromResult<object>(null);
            // Set the positon to 0 to move off of the current positon
            float position = 0.0f;

            // Initialize the node
            InitializeNodes();

            // Switch based upon the motion
            switch (_motion)
            { 
                // Extend
                case GripperMotion.EXTEND:
                    // Position 0 goes with both directions; only the direction argument tells
                    // extend from retract.
                    Handler_Utils.MoveHandler(HandlerXAxis, StepDescription, HandlerMotionDirections.EXTEND, position);
                    break;
                // Retract
                case GripperMotion.RETRACT:
                    // RETRACT uses the same zero position as EXTEND.
                    Handler_Utils.MoveHandler(HandlerXAxis, StepDescription, HandlerMotionDirections.RETRACT, position);
                    break;
                // Reached only for a GripperMotion value outside EXTEND and RETRACT, for example
                // an integer read from a recipe file. It throws before any movement or wait.
                default:
                    // not a valid gripper motion
                    throw new StepFailedException(StepDescription, _motion + " is not a valid gripper motion");
            }
            // We don't have feedback from this, so sleep
            Thread.Sleep(10000);

            // Get the state of the gripper
            var response = Utils.CheckForApiError(HandlerXAxis.HXAxisBoard.GetGripperState(),
                " getting the gripper state", "");
            // check the motion/state and make sure its in the correct state.                        
            _state = (GripperState)response.ParameterByNameAsDecimal("State");
            // Only the two motions that passed the first switch reach this point, so this switch
            // needs no default.
            switch (_motion)
            {
                // Extend
                case GripperMotion.EXTEND:
                    // EXTEND_STOP is accepted as well as IS_EXTENDED. Any other reading, including
                    // a finger state, fails the step after the 10 s wait.
                    if (_state != GripperState.IS_EXTENDED && _state != GripperState.EXTEND_STOP)
                    {
                        throw new StepFailedException(StepDescription, " the gripper is not in the exteneded state");                        
                    }
                    // Leaving this switch means the reported state matched the requested motion.
                    break;
                // Retract
                case GripperMotion.RETRACT:
                    // RETRACT_STOP is accepted alongside IS_RETRACTED.
                    if (_state != GripperState.IS_RETRACTED && _state != GripperState.RETRACT_STOP)
                    {
                        throw new StepFailedException(StepDescription, " the gripper is not in the retracted state");                        
                    }
                    // The state read is kept in _state but not exposed as a step output.
                    break;                
            }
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
            if (HandlerXAxis.HandlerMasterSvc == null)
            {
                // HandlerMasterSvc is checked first, so when both services are missing this
                // message is the one reported.
                throw new StepFailedException(StepDescription, "HandlerMasterSvc service unavailable");
            }            
            if (HandlerXAxis.HXAxisBoard == null)
            {                
                // Both services must be present before any move is sent.
                throw new StepFailedException(StepDescription, "HXAxisBoard service unavailable");
            }
        }
    }

    /// <summary>
    /// Step factory for the gripper actuation step.
    /// </summary>
    public class GripperActuationStepFactory : IStepFactory
    {
        /// <summary>
        /// Private object for the DNA2 object.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Flag indicating this step's description.
        /// </summary>
        public string Description => GripperActuationStep.StepDescription;

        /// <summary>
        /// Internal constructor to prevent external instantiation.
        /// </summary>
        /// <param name="dna2">DNA2 object</param>
        internal GripperActuationStepFactory(Dna2 dna2)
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
            // Build the prototype with the factory's Dna2 object, so Motion starts as EXTEND.
            return new GripperActuationStepPrototype(_dna2);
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
            XmlSerializer serializer = new XmlSerializer(typeof(GripperActuationStepPrototype));
            // A stream of another type gives null here, and the Dna2 assignment then throws.
            GripperActuationStepPrototype prototype = serializer.Deserialize(dataStream) as GripperActuationStepPrototype;

            // Set the private member to the dna2 object
            prototype.Dna2 = _dna2;

            // Return the prototype
            return prototype;
        }

        /// <summary>
        /// Class for the prototype.
        /// </summary>
        public class GripperActuationStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Private object for the DNA2 object.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Private Gripper Motion .
            /// </summary>
            private GripperMotion _motion;

            /// <summary>
            /// Private bool for the simulation property.
            /// </summary>
            private bool _simulation = false;

            /// <summary>
            /// Internal setter for the dna2 object.
            /// </summary>
            internal Dna2 Dna2
            {
                // Internal and set-only, so XmlSerializer ignores it and the factory supplies Dna2
                // after loading.
                set
                {
                    // This value must be set before Instantiate; otherwise the step gets a null
                    // Dna2.
                    _dna2 = value;
                }
            }

            /// <summary>
            /// Gripper motion to perfrom.
            /// </summary>
            [DisplayName("Extend or Retract:")]
            public GripperMotion Motion
            {
                // Saved to the recipe file as the enum name. A name not in GripperMotion fails
                // deserialization.
                get { return _motion; }
                set { _motion = value; }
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
            /// Returns the description for the step as the string.
            /// </summary>
            /// <returns>The sequence description.</returns>
            public override string ToString()
            {
                // All gripper actuation steps show the same text, whatever their Motion.
                return GripperActuationStep.StepDescription;
            }

            /// <summary>
            /// Constructor that take in the dna2 class.
            /// </summary>
            /// <param name="dna2">Dna2 class.</param>
            public GripperActuationStepPrototype(Dna2 dna2)
                : this()
            {
                // Save the dna2 object
                _dna2 = dna2;
                // Set the motion
                Motion = GripperMotion.EXTEND;
            }

            /// <summary>
            /// Default constructor for the gripper step.
            /// </summary>
            public GripperActuationStepPrototype()
            {
            }

            /// <summary>
            /// Instantiates a IStep according to its prototype.
            /// </summary>
            /// <returns>Returns a new instance of the contained step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Create the gripper actuation step.
                GripperActuationStep gripperActuationStep = new GripperActuationStep(_dna2, Motion,Simulation);
                // A new step is made on every call, so run state is never shared between runs.
                return gripperActuationStep;                                
            }

            /// <summary>
            /// Saves the step's information to a serialized data stream in dataStream.
            /// </summary>
            /// <param name="dataStream">A serialized data stream to save the step's properties.</param>
            /// <param name="fileServices">Serialization interface.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Serialize the step to the stream
                XmlSerializer serializer = new XmlSerializer(typeof(GripperActuationStepPrototype));
                // Serializes Motion and Simulation. The caller keeps ownership of the stream.
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
