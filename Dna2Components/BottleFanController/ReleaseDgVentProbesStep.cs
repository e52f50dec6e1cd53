/*
 * Builds and runs the step that asks the bottle and fan controller to release the DG vent probes.
 * The step succeeds only when the node answers with the released event. The factory keeps one Dna2
 * reference and hands it to every prototype it makes, whether new or read back from XML. Each
 * prototype stores the Simulation flag and a MicroLiters amount, and Instantiate copies both into
 * a new step. Execute arms a two-event set, sends the request, blocks for the reply, and turns a
 * denial, a timeout or an absent node into StepFailedException.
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
    public class ReleaseDgVentProbesStepFactory : StepInterfaces.IStepFactory
    {
        /// <summary>
        /// Same text as the step's StepDescription constant, so the listing and the running step
        /// agree.
        /// </summary>
        public string Description
        {
            get { return ReleaseDgVentProbesStep.StepDescription; }
        }

        internal ReleaseDgVentProbesStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReleaseDgVentProbesStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserialization rebuilds only the public properties, so the factory's Dna2 must be set
        /// again before the prototype can produce a working step. fileServices plays no part.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ReleaseDgVentProbesStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as ReleaseDgVentProbesStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        private Dna2 _dna2;

        /// <summary>
        /// Holds the user-editable settings for one probes release. It stays separate from the
        /// step, so it can be saved and reloaded without holding a live device.
        /// </summary>
        public class ReleaseDgVentProbesStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Setter only, internal to this assembly, so the device link can be restored after XML
            /// loading but never shows up as a serialized property.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// An int, so XmlSerializer writes it as an element beside Simulation. No range is
            /// enforced here, so zero or negative values pass through to the step unchanged.
            /// </summary>
            [DisplayName("Desired volume to send to waste")]
            public int MicroLiters { get; set; }

            public override string ToString()
            {
                return ReleaseDgVentProbesStep.StepDescription;
            }

            public ReleaseDgVentProbesStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer calls this constructor first and then overwrites any values found in
            /// the XML. A file without a MicroLiters element therefore loads with 5.
            /// </summary>
            public ReleaseDgVentProbesStepPrototype()
            {
                MicroLiters = 5;
            }

            /// <summary>
            /// The visitor argument is not consulted. Each call yields a new step carrying this
            /// prototype's current Dna2, MicroLiters and Simulation values.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var step = new ReleaseDgVentProbesStep(_dna2, MicroLiters, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReleaseDgVentProbesStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }

    public class ReleaseDgVentProbesStep : StepInterfaces.IStep
    {
        public const string StepDescription = "BottleFanController - Release DG Vent Probes";

        public ReleaseDgVentProbesStep(Dna2 dna2, int microLiters, bool simulation)
        {
            _dna2 = dna2;
            _microLiters = microLiters;
            _simulation = simulation;
        }

        /// <summary>
        /// Blocks until the node replies or the wait expires, then hands back an already completed
        /// task. Errors come out as thrown exceptions, not as a faulted task.
        /// </summary>
        public Task Execute()
        {
            // The simulation path skips the node lookup and the request entirely.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // Looking the node up first means a missing node ends the step before any event set is
            // armed or any request goes out.
            InitializeNodes();

            // Wait for API acknowledgment
            var eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_VENT_PROBES_RELEASED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_VENT_PROBES_DENIED));
            // Any lets either the released or the denied event end the wait. Arming the set before
            // the request leaves no gap in which a fast reply could slip past.
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Send API request
            Dna2DLib.Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.ReleaseDgVentProbes(), StepDescription, "releasing DG vent Probes");

            // Wait for API response
            var triggered = eventSet.Wait(_releaseTimeout);
            // False here means the wait on _releaseTimeout ran out with no reply.
            if (triggered)
            {
                // Only the first triggered event is checked. If it is the denied id the step
                // fails; otherwise it is the released event and Execute falls through to success.
                if (eventSet.EventsTriggered[0].EventId == (byte)BottleAndFanControllerEvents.EXTERN_DG_VENT_PROBES_DENIED)
                {
                    throw new StepFailedException(StepDescription, "DG vent Provbes release denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "DG vent Probes release timed out");
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleAndFanController.BottleAndFanController == null) throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
        }

        /// <summary>
        /// Static, so it is shared across every instance of this step and handed directly to
        /// EventSet.Wait.
        /// </summary>
        private static uint _releaseTimeout = 1000;

        private Dna2 _dna2;
        private readonly int _microLiters;
        private bool _simulation;
        /// <summary>
        /// Filled by InitializeNodes on each run. Its inner BottleAndFanController member carries
        /// the ReleaseDgVentProbes call.
        /// </summary>
        private NodeContainer BottleAndFanController;
    }
}
