/*
 * Covers the step that tells the bottle and fan controller to carry out the on-timeout DG probes
 * oil release and then waits for it to report released or denied. The factory hands its Dna2 to
 * every prototype, reattaching it to those restored from XML because the reference is not
 * serialized. Each prototype carries the Simulation flag and creates a new step per Instantiate.
 * Execute resolves the node, arms the DG probes oil events, sends the request and waits. It throws
 * StepFailedException when the node is missing, the reply is a denial or no reply arrives in time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.BottleFanController
{
    public class ReleaseOnTimeoutProbesOilStepFactory : StepInterfaces.IStepFactory
    {
        /// <summary>
        /// Returns the step's constant, keeping the description consistent between the factory and
        /// the step.
        /// </summary>
        public string Description
        {
            get { return ReleaseOnTimeoutProbesOilStep.StepDescription; }
        }

        internal ReleaseOnTimeoutProbesOilStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReleaseOnTimeoutProbesOilStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserialization restores only Simulation, so the factory's Dna2 is assigned again. A
        /// step built without it would have no device to talk to. fileServices is unused.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ReleaseOnTimeoutProbesOilStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as ReleaseOnTimeoutProbesOilStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        private Dna2 _dna2;

        /// <summary>
        /// Holds the saveable setting for one probes oil release. Instantiate copies that setting
        /// into a freshly built step each time.
        /// </summary>
        public class ReleaseOnTimeoutProbesOilStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Internal with no getter, so the device link can be restored by the factory but is
            /// never written to or read from XML.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return ReleaseOnTimeoutProbesOilStep.StepDescription;
            }

            public ReleaseOnTimeoutProbesOilStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Kept public and parameterless because XmlSerializer constructs instances through it;
            /// the Dna2 overload calls it first.
            /// </summary>
            public ReleaseOnTimeoutProbesOilStepPrototype()
            {
            }

            /// <summary>
            /// The visitor is ignored. The returned step is new and holds a copy of the current
            /// Simulation value.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var step = new ReleaseOnTimeoutProbesOilStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReleaseOnTimeoutProbesOilStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }

    public class ReleaseOnTimeoutProbesOilStep : StepInterfaces.IStep
    {
        public const string StepDescription = "BottleFanController - Release On Timeout Probes oil";

        public ReleaseOnTimeoutProbesOilStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Completes synchronously: the thread waits on the node's reply, and the task returned is
        /// already done. Problems are thrown directly.
        /// </summary>
        public Task Execute()
        {
            // Simulation bypasses node lookup, the request and the wait.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // Running the node lookup first means an unavailable node fails the step before any
            // events are armed or any request is sent.
            InitializeNodes();

            // Wait for API acknowledgment
            var eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_PROBES_OIL_RELEASED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_PROBES_OIL_DENIED));
            // The probes oil events are activated with Any before ReleaseOnTimeoutProbesOil is
            // sent, so the first reply, even an instant one, releases the wait.
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Send API request
            Dna2DLib.Utils.CheckForApiError(this.BottleAndFanController.BottleAndFanController.ReleaseOnTimeoutProbesOil(), StepDescription, " releasing on timeout DG Probes oil");

            // Wait for API response
            var triggered = eventSet.Wait(_requestTimeout);
            // A false result means the wait on _requestTimeout expired with neither probes oil
            // event seen.
            if (triggered)
            {
                // The first triggered event is checked against the denied id. A match fails the
                // step; otherwise it is the released event and Execute completes.
                if (eventSet.EventsTriggered[0].EventId == (byte)BottleAndFanControllerEvents.EXTERN_DG_PROBES_OIL_DENIED)
                {
                    throw new StepFailedException(StepDescription, " on timeout DG Probes oil release denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, " on timeout DG Probes oil release timed out");
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            this.BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (this.BottleAndFanController.BottleAndFanController == null) throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
        }

        /// <summary>
        /// Static, so every instance of this step shares it; it goes to EventSet.Wait without
        /// change.
        /// </summary>
        private static uint _requestTimeout = 1000;

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Built in InitializeNodes. Its inner BottleAndFanController member carries the on-timeout
        /// probes oil request.
        /// </summary>
        private NodeContainer BottleAndFanController;
    }
}
