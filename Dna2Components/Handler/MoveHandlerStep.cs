using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.Handler
{
    /// <summary>
    /// Moves the handler
    /// </summary>
    public class MoveHandlerStep : IStep
    {
        public const string StepDescription = "Handler - Move the handler";           ///< Description of this test

        private Dna2 _dna2;                             ///< VM object
        private readonly HandlerMotionDirections _direction;     ///< Direction to move the handler
        private readonly float _distance;                        ///< Distance to move the handler
        private bool _simulation;                       ///< Simulation mode flag

        /// <summary>
        /// The node container for the HandlerXAxis node
        /// </summary>
        NodeContainer HandlerXAxis;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dna2">VM object</param>
        /// <param name="direction">Direction to move the handler</param>
        /// <param name="distance">Distance to move the handler</param>
        /// <param name="simulation">Simulation mode flag</param>
        public MoveHandlerStep(Dna2 dna2, HandlerMotionDirections direction, float distance, bool simulation)
        {
            _dna2 = dna2;
            _direction = direction;
            _distance = distance;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step
        /// </summary>
        /// <returns>awaitable task</returns>
        public Task Execute()
        {
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            Handler_Utils.MoveHandler(HandlerXAxis, StepDescription, _direction, _distance);
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Private helper method to initialize member variables.
        /// </summary>
        private void InitializeNodes()
        {
            // A fresh node container is built on every run, and the step fails early when the
            // handler master service is missing.
            HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
            // Checking the service before any motion means no move is attempted without it.
            if (HandlerXAxis.HandlerMasterSvc == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "HandlerMasterSvc service is unavailable");
            }
        }

    }

    /// <summary>
    /// Factory for MoveHandlerStep
    /// </summary>
    public class MoveHandlerStepFactory : IStepFactory
    {
        /// <summary>
        /// VM object
        /// </summary>
        private Dna2 _dna2;

        public string Description
        {
            get { return MoveHandlerStep.StepDescription; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dna2">VM object</param>
        internal MoveHandlerStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates a new step prototype
        /// </summary>
        public IStepPrototype CreateNew()
        {
            return new MoveHandlerStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer fills only public settable properties through the parameterless
        /// constructor, so the VM object has to be attached after deserializing.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MoveHandlerStepPrototype));
            MoveHandlerStepPrototype step = serializer.Deserialize(dataStream) as MoveHandlerStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class MoveHandlerStepPrototype : IStepPrototype
        {
            /// <summary>
            /// This attribute has no effect on XmlSerializer. The field is private and is not
            /// written in any case, so the VM object is restored through the Dna2 setter.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;                             ///< VM object

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Direction to Move")]
            public HandlerMotionDirections Direction { get; set; }

            /// <summary>
            /// The distance is in millimetres, as the display name states. No range is checked
            /// here, and the default is 0.
            /// </summary>
            [DisplayName("Distance to Move (mm)")]
            public float Distance { get; set; }

            internal Dna2 Dna2
            {
                set { this._dna2 = value; }
            }

            /// <summary>
            /// String representation of step.
            /// </summary>
            public override string ToString()
            {
                return MoveHandlerStep.StepDescription;
            }

            /// <summary>
            /// Initializes a new instance of the class.
            /// </summary>
            /// <param name="dna2">VM object</param>
            public MoveHandlerStepPrototype(Dna2 dna2) : this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// Default constructor
            /// </summary>
            public MoveHandlerStepPrototype()
            {
                this.Direction = HandlerMotionDirections.LEFT;
                this.Distance = 0;
            }
            
            /// <summary>
            /// The visitor is not used. The step takes a snapshot of the current property values,
            /// so later edits to the prototype do not affect an instantiated step.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                MoveHandlerStep step = new MoveHandlerStep(this._dna2, Direction, Distance, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MoveHandlerStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

}
