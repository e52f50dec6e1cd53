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
    /// Step that actates the gripper fingers.
    /// </summary>
    public class GripperFingerActuationStep : IStep
    {
        // The step description
        public const string StepDescription = "Gripper - Finger actuation";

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
        /// Constructor for the gripper finger actuation step..
        /// </summary>
        /// <param name="dna2">dna2 object.</param>
        /// <param name="motion">Motion to perform.</param>
        /// <param name="simulation">Run in simulation.</param>    
        public GripperFingerActuationStep(Dna2 dna2, GripperMotion motion, bool simulation)
        {
            // Intialize the private member
            _dna2 = dna2;
            // The motion is reused for the fingers: EXTEND maps to LOAD and RETRACT maps to
            // UNLOAD.
            _motion = motion;
            _simulation = simulation;
        }

        /// <summary>
        /// This will extend and retract the gripper fingers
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
                    // The fingers are opened through the LOAD direction of the same handler move
                    // call, at position 0.
                    Handler_Utils.MoveHandler(HandlerXAxis, StepDescription, HandlerMotionDirections.LOAD, position);
                    break;
                // Retract
                case GripperMotion.RETRACT:
                    // UNLOAD drives the finger retraction.
                    Handler_Utils.MoveHandler(HandlerXAxis, StepDescription, HandlerMotionDirections.UNLOAD, position);
                    break;
                // Rejects an undefined motion before any hardware command or wait.
                default:
                    // not a valid gripper motion
                    throw new StepFailedException(StepDescription, _motion + " is not a valid gripper finger motion");
            }

            // We don't have feedback from this, so sleep
            Thread.Sleep(5000);
            // Get the state of the gripper
            var response = Utils.CheckForApiError(HandlerXAxis.HXAxisBoard.GetGripperState(),
                "getting the gripper state", "");

            // check the motion/state and make sure its in the correct state.                        
            _state = (GripperState)response.ParameterByNameAsDecimal("State");
            // Only EXTEND and RETRACT can reach here, so there is no default.
            switch (_motion)
            {
                // Extend
                case GripperMotion.EXTEND:
                    // IS_EXTENDED is accepted as well as FINGERS_EXTEND, so a gripper already
                    // extended passes even without a finger-specific state.
                    if (_state != GripperState.IS_EXTENDED && _state != GripperState.FINGERS_EXTEND)
                    {
                        throw new StepFailedException(StepDescription, " gripper did not extend the fingers");                        
                    }
                    // Reaching here means the state check passed for extend.
                    break;
                // Retract
                case GripperMotion.RETRACT:
                    // IS_RETRACTED is accepted alongside FINGERS_RETRACT.
                    if (_state != GripperState.IS_RETRACTED && _state != GripperState.FINGERS_RETRACT)
                    {
                        throw new StepFailedException(StepDescription, " gripper did not retract the fingers");                        
                    }                
                    // The state is stored in _state only; nothing reads it after this point.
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
                // HandlerMasterSvc is checked before HXAxisBoard, so its message wins when both
                // are absent.
                throw new StepFailedException(StepDescription, "HandlerMasterSvc service unavailable");
            }            
            // GetGripperState and the move both need this board.
            if (HandlerXAxis.HXAxisBoard == null)
            {                
                // Thrown before any motion is commanded.
                throw new StepFailedException(StepDescription, "HXAxisBoard service unavailable");
            }
        }
    }

    /// <summary>
    /// Step factory for the gripper finger actuation step.
    /// </summary>
    public class GripperFingerActuationStepFactory : IStepFactory
    {
        /// <summary>
        /// Private object for the DNA2 object.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Flag indicating this step's description.
        /// </summary>
        public string Description => GripperFingerActuationStep.StepDescription;

        /// <summary>
        /// Internal constructor to prevent external instantiation.
        /// </summary>
        /// <param name="dna2">DNA2 object</param>
        internal GripperFingerActuationStepFactory(Dna2 dna2)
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
            // The prototype carries the Dna2 object on to its steps, and Motion defaults to EXTEND.
            return new GripperFingerActuationStepPrototype(_dna2);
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
            XmlSerializer serializer = new XmlSerializer(typeof(GripperFingerActuationStepPrototype));
            // Null if the XML root names another type, and the next line then throws.
            GripperFingerActuationStepPrototype prototype = serializer.Deserialize(dataStream) as GripperFingerActuationStepPrototype;

            // Set the private member to the dna2 object
            prototype.Dna2 = _dna2;

            // Return the prototype
            return prototype;
        }

        /// <summary>
        /// Class for the prototype.
        /// </summary>
        public class GripperFingerActuationStepPrototype : IStepPrototype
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
                // Not serialized, because XmlSerializer skips set-only and non-public members.
                set
                {
                    // The factory must call this after deserializing, or Instantiate passes a null
                    // Dna2.
                    _dna2 = value;
                }
            }

            /// <summary>
            /// Gripper motion to perfrom.
            /// </summary>
            [DisplayName("Extend or Retract")]
            public GripperMotion Motion
            {
                // Persisted by name in the recipe XML.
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
                // Same description for extend and retract instances.
                return GripperFingerActuationStep.StepDescription;
            }

            /// <summary>
            /// Constructor that take in the dna2 class.
            /// </summary>
            /// <param name="dna2">Dna2 class.</param>
            public GripperFingerActuationStepPrototype(Dna2 dna2)
                : this()
            {
                // Save the dna2 object
                _dna2 = dna2;

                // Set the defaults
                Motion = GripperMotion.EXTEND;
            }

            /// <summary>
            /// Default constructor for the gripper finger step.
            /// </summary>
            public GripperFingerActuationStepPrototype()
            {
            }

            /// <summary>
            /// Instantiates a IStep according to its prototype.
            /// </summary>
            /// <returns>Returns a new instance of the contained step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Create the gripper finger actuation step.
                GripperFingerActuationStep gripperActuationStep = new GripperFingerActuationStep(_dna2, Motion,Simulation);
                // Each call returns a fresh step that owns its own node container.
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
                XmlSerializer serializer = new XmlSerializer(typeof(GripperFingerActuationStepPrototype));
                // Writes Motion and Simulation. Dna2 is excluded.
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
