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

namespace Dna2Components.DR
{
    /// <summary>
    /// Runs one homing of the ejector motor, then repeats homing for the configured number of
    /// iterations, optionally raising the ejector before each repeat. It fails on a missing
    /// service, a timeout or an unexpected first event.
    /// </summary>
    public class EjectorMotorTestStep : IStep
    {
        public const string StepDescription = "Handler - Ejector Motor Test Step";

        private Dna2 _dna2;
        /// <summary>
        /// Zero or a negative value skips the loop, so only the first homing runs.
        /// </summary>
        private readonly int _iterations;
        private readonly bool _moveEjector;
        private bool _simulation;

        #region Nodes

        private NodeContainer HandlerXAxis;
        private NodeContainer Ejector;

        #endregion Nodes

        /// <summary>
        /// cTor
        /// </summary>
        /// <param name="dna2"></param>
        public EjectorMotorTestStep(Dna2 dna2, int iterations, bool moveEjector, bool simulation)
        {
            _dna2 = dna2;
            _iterations = iterations;
            _moveEjector = moveEjector;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step. Homes the ejector once, then for each iteration optionally moves the ejector up,
        /// waits for it to settle and homes it again. The step fails if an expected event does not arrive in time.
        /// </summary>
        /// <returns>Task is required to be returned for an awaitable method</returns>
        public async Task Execute()
        {
            // Both node services must exist before any hardware call, so a missing service fails
            // the step before anything moves.
            InitializeNodes();

            // query the hardware to find out which direction is out flag
            Response response = Dna2DLib.Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.AXIS_EJECTOR_DirectionOutOfFlag(), StepDescription, "getting ejector direction out of flag");
            // The direction is passed to Home as a byte, so only values from 0 to 255 keep their
            // meaning.
            int direction = (int)response.ParameterByNameAsDecimal("AXIS_EJECTOR_DirectionOutOfFlag");
            
            // query the calibrated value for homing speed
            response = Dna2DLib.Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.AXIS_EJECTOR_HomeSpeedMillimetersPerSecond(), StepDescription, "getting ejector homing speed");
            float speed = (float)response.ParameterByNameAsDecimal("AXIS_EJECTOR_HomeSpeedMillimetersPerSecond");

            // Every motor event the ejector may raise is registered, so the wait ends on whichever
            // comes first. The check below then decides success from that first event.
            EventSet eventSet = new EventSet(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.AtSpeed));
            eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.Stopped));
            eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.Moving));
            eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.InMotion));
            eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.CycleComplete));
            eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.HomeSequenceComplete));
            // The set is activated before Home is called, so an event raised immediately after the
            // command is still captured.
            eventSet.Activate(EventSet.WaitTypes.Or);
            Ejector.Axis.Home((byte)direction, speed);

            // Wait up to 5000 ms. A false result means none of the registered events arrived.
            bool didHappen = eventSet.Wait(5000);
            if (didHappen)
            {
                // Only AtSpeed as the first triggered event counts as success. Stopped, Moving or
                // any other event arriving first fails the step.
                if (eventSet.EventsTriggered[0].EventId != (byte)Event.MotorEvents.AtSpeed)
                {
                    throw new StepFailedException(StepDescription, "ejector did not home");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "ejector timed out on intial homing");
            }

            // Each pass rebuilds the event sets, so events from an earlier pass are not reused.
            for (int i = 0; i < _iterations; i++)
            {
                if (_moveEjector)
                {
                    // The sequencing events come from the handler X-axis node, not the ejector
                    // node, because the upward move is issued through the handler master service.
                    EventSet eventSet2 = new EventSet(new Event(HandlerXAxis.NodeId, ServiceTypes.Sequencing, (byte)Event.SequencingEvents.StepFinish));
                    eventSet2.Add(new Event(HandlerXAxis.NodeId, ServiceTypes.Sequencing, (byte)Event.SequencingEvents.SequenceComplete));
                    // The set is activated before MoveEjectorUp is sent, so a fast StepFinish is
                    // not missed.
                    eventSet2.Activate(EventSet.WaitTypes.Or);
                    Dna2DLib.Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.MoveEjectorUp(1.0f), StepDescription, "moving the ejector up");

                    // Wait up to 5000 ms for the handler sequence to report on the move.
                    didHappen = eventSet2.Wait(5000);
                    if (didHappen)
                    {
                        // StepFinish arriving first means the move succeeded. SequenceComplete
                        // arriving first is treated as a failure.
                        if (eventSet2.EventsTriggered[0].EventId == (byte)Event.SequencingEvents.StepFinish)
                        { }
                        else
                        {
                            throw new StepFailedException(StepDescription, "moving the ejector up");
                        }
                    }
                    else
                    {
                        throw new StepFailedException(StepDescription, "moving the ejector up timed out");
                    }
                }

                // wait a bit for the ejector to stop moving
                System.Threading.Thread.Sleep(2000);

                // A new set is built for this homing. Reusing the initial set could return its
                // already triggered events.
                eventSet = new EventSet(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.AtSpeed));
                eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.Stopped));
                eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.Moving));
                eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.InMotion));
                eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.CycleComplete));
                eventSet.Add(new Event(Ejector.NodeId, ServiceTypes.Motor, (byte)Event.MotorEvents.HomeSequenceComplete));
                eventSet.Activate(EventSet.WaitTypes.Or);
                // The same direction and speed as the initial homing are used, so every iteration
                // repeats identical conditions.
                Ejector.Axis.Home((byte)direction, speed);

                didHappen = eventSet.Wait(5000);
                if (didHappen)
                {
                    // The same rule as the initial homing applies: only AtSpeed as the first event
                    // passes.
                    if (eventSet.EventsTriggered[0].EventId != (byte)Event.MotorEvents.AtSpeed)
                    {
                        throw new StepFailedException(StepDescription, "ejector did not home");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "ejector timed out on intial homing");
                }
            }
        }
        /// <summary>
        /// Resolves the handler X-axis and ejector nodes. It throws StepFailedException if either
        /// required service is absent.
        /// </summary>
        private void InitializeNodes()
        {

            HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
            if (HandlerXAxis.HandlerMasterSvc == null)
            {
                throw new StepFailedException(StepDescription, "HandlerMasterSvc service is unavailable");
            }
            Ejector = new NodeContainer(_dna2, NodeIds.TCEjector);
            if (Ejector.Axis == null)
            {
                throw new StepFailedException(StepDescription, "Axis service is unavailable");
            }
        }
    }

    /// <summary>
    /// Non-serializable EjectorMotorTestStepFactory - responsible for creating exemplars of the step to be given to the StepDescriptorLoader
    /// for loading into the step list or instantiating a step.  When this step is deserialized, the DNA2 object is passed to the object through
    /// the Dna2 property.
    /// </summary>
    public class EjectorMotorTestStepFactory : IStepFactory
    {
        /// <summary>
        /// The instrument connection is handed to every prototype this factory creates or
        /// deserializes.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Getter for description of the step.
        /// </summary>
        public string Description => EjectorMotorTestStep.StepDescription;

        /// <summary>
        /// cTor
        /// </summary>
        /// <param name="dna2"></param>
        internal EjectorMotorTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Instantiates a new step prototype and returns it to the host.
        /// </summary>
        /// <returns>Serializable prototype object containing the step properties</returns>
        public IStepPrototype CreateNew()
        {
            return new EjectorMotorTestStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes the sequence step prototype and then sets the DNA2 property in the object.
        /// </summary>
        /// <param name="dataStream">Stream name to deserialize from.</param>
        /// <param name="fileServices">File services responsible for managing items in the package.</param>
        /// <returns>Serializable prototype that was deserialized.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // Only the public read-write properties are written to XML. The connection is not
            // among them and must be reattached after reading.
            XmlSerializer xs = new XmlSerializer(typeof(EjectorMotorTestStepPrototype));
            var entry = xs.Deserialize(dataStream) as EjectorMotorTestStepPrototype;
            // A deserialized prototype has no connection until this assignment. Without it,
            // Instantiate would build a step with a null Dna2.
            entry.Dna2 = _dna2;
            return entry;
        }

        /// <summary>
        /// Prototype class is used to store properties that the user has set for the step and to instantiate an instance of the
        /// step.
        /// </summary>
        public class EjectorMotorTestStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer ignores private fields anyway. This attribute applies to binary
            /// serialization.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// This property is write-only and internal, so XmlSerializer does not serialize it and
            /// callers outside the assembly cannot set it.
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
            /// Number of homing iterations the test runs.
            /// </summary>
            [DisplayName("Number of test iterations")]
            public int Iterations { get; set; }

            /// <summary>
            /// When true, each iteration first raises the ejector through the handler before homing
            /// it again.
            /// </summary>
            [DisplayName("Move ejector before homing")]
            public bool MoveEjector { get; set; }

            /// <summary>
            /// ToString is overriding to print out the name of the step.
            /// </summary>
            /// <returns>String name of the step.</returns>
            public override string ToString()
            {
                return EjectorMotorTestStep.StepDescription;
            }

            /// <summary>
            /// cTor - called by factory
            /// </summary>
            /// <param name="dna2"></param>
            public EjectorMotorTestStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// cTor
            /// </summary>
            public EjectorMotorTestStepPrototype()
            {
                // The defaults give one iteration with the ejector move enabled. These are the
                // values a newly created step shows.
                Iterations = 1;
                MoveEjector = true;
            }

            /// <summary>
            /// Instantiates an EjectorMotorTestStep and passes it to the client
            /// </summary>
            /// <param name="visitor">Visitor to the instantiation of the step.</param>
            /// <returns>Instance of an IStep object representing the step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Property values are copied into the step at this point. Later edits to the
                // prototype do not affect a step that was already built.
                var step = new EjectorMotorTestStep(_dna2, Iterations, MoveEjector, Simulation);
                return step;
            }

            /// <summary>
            /// Serializes the prototype object to the process data file.
            /// </summary>
            /// <param name="dataStream">Stream to serialize to.</param>
            /// <param name="fileServices">File service object</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // The type must match the one used in Deserialize, or saved data will not read
                // back.
                XmlSerializer xs = new XmlSerializer(typeof(EjectorMotorTestStepFactory.EjectorMotorTestStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
