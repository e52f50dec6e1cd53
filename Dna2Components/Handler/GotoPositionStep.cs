using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Handler
{
    /// <summary>
    /// Moves the handler to one calibrated position chosen in the step settings.
    /// </summary>
    public class GotoPositionStep : IStep
    {
        public const string StepDescription = "Handler - Go to position";

        private Dna2 _dna2;
        /// <summary>
        /// Fixed at construction from the prototype's Position property.
        /// </summary>
        private readonly CalibratedPositions_e _position;
        private bool _simulation;

        #region Nodes

        private NodeContainer HandlerXAxis;

        #endregion Nodes

        /// <summary>
        /// cTor
        /// </summary>
        /// <param name="dna2"></param>
        public GotoPositionStep(Dna2 dna2, CalibratedPositions_e position, bool simulation)
        {
            _dna2 = dna2;
            _position = position;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step. Moves the handler to the selected calibrated position.
        /// </summary>
        /// <returns>Task is required to be returned for an awaitable method</returns>
        public async Task Execute()
        {
            // In simulation nothing is sent to the board and the step succeeds.
            if (_simulation)
                return;
            // The handler master service is checked before any move is requested, so a missing
            // service fails with a clear message.
            InitializeNodes();

            // The move itself and any failure reporting for it happen inside
            // Handler_Utils.GotoLocation, using this step's description.
            Handler_Utils.GotoLocation(HandlerXAxis, StepDescription, _position);
        }
        /// <summary>
        /// Resolves the handler X-axis node and throws StepFailedException if its master service is
        /// missing.
        /// </summary>
        private void InitializeNodes()
        {

            HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
            if (HandlerXAxis.HandlerMasterSvc == null)
            {
                throw new StepFailedException(StepDescription, "HandlerMasterSvc service is unavailable");
            }
        }
    }

    /// <summary>
    /// Non-serializable GotoPositionStepFactory - responsible for creating exemplars of the step to be given to the StepDescriptorLoader
    /// for loading into the step list or instantiating a step.  When this step is deserialized, the DNA2 object is passed to the object through
    /// the Dna2 property.
    /// </summary>
    public class GotoPositionStepFactory : IStepFactory
    {
        /// <summary>
        /// Passed into each prototype so that instantiated steps can reach the instrument.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Getter for description of the step.
        /// </summary>
        public string Description => GotoPositionStep.StepDescription;

        /// <summary>
        /// cTor
        /// </summary>
        /// <param name="dna2"></param>
        internal GotoPositionStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Instantiates a new step prototype and returns it to the host.
        /// </summary>
        /// <returns>Serializable prototype object containing the step properties</returns>
        public IStepPrototype CreateNew()
        {
            return new GotoPositionStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes the sequence step prototype and then sets the DNA2 property in the object.
        /// </summary>
        /// <param name="dataStream">Stream name to deserialize from.</param>
        /// <param name="fileServices">File services responsible for managing items in the package.</param>
        /// <returns>Serializable prototype that was deserialized.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xs = new XmlSerializer(typeof(GotoPositionStepPrototype));
            // The prototype comes back without a connection, because the connection is not part of
            // the XML.
            var entry = xs.Deserialize(dataStream) as GotoPositionStepPrototype;
            // Restores the connection that XML serialization does not carry.
            entry.Dna2 = _dna2;
            return entry;
        }

        /// <summary>
        /// Prototype class is used to store properties that the user has set for the step and to instantiate an instance of the
        /// step.
        /// </summary>
        public class GotoPositionStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer skips private fields regardless. This attribute only affects binary
            /// serialization.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// This property is write-only and internal, which keeps it out of the XML output.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// Simulation flag for steps that may run in a Simulation Sequence.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// Calibrated position the handler moves to.
            /// </summary>
            [DisplayName("Desired handler location")]
            public CalibratedPositions_e Position { get; set; }

            /// <summary>
            /// ToString is overriding to print out the name of the step.
            /// </summary>
            /// <returns>String name of the step.</returns>
            public override string ToString()
            {
                return GotoPositionStep.StepDescription;
            }

            /// <summary>
            /// cTor - called by factory
            /// </summary>
            /// <param name="dna2"></param>
            public GotoPositionStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// cTor
            /// </summary>
            public GotoPositionStepPrototype()
            {
                // A new step targets Zero until the user picks another position.
                Position = CalibratedPositions_e.HandlerLocationUnknown;
            }

            /// <summary>
            /// Instantiates a GotoPositionStep and passes it to the client
            /// </summary>
            /// <param name="visitor">Visitor to the instantiation of the step.</param>
            /// <returns>Instance of an IStep object representing the step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The position is copied into the step when it is created. Later changes to the
                // prototype do not reach an existing step.
                var step = new GotoPositionStep(_dna2, Position, Simulation);
                return step;
            }

            /// <summary>
            /// Serializes the prototype object to the process data file.
            /// </summary>
            /// <param name="dataStream">Stream to serialize to.</param>
            /// <param name="fileServices">File service object</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // This must be the same type that Deserialize reads, or saved data will not
                // round-trip.
                XmlSerializer xs = new XmlSerializer(typeof(GotoPositionStepFactory.GotoPositionStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
