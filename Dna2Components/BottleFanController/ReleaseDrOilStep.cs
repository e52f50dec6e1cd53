/*
 * Runs a sequence step that requests release of the DR oil from the bottle and fan controller,
 * then checks the node's reply. The factory creates prototypes and, after XML loading, gives them
 * back the Dna2 instance that serialization leaves out. A prototype stores only the Simulation
 * flag and builds a fresh step from it on each Instantiate. During Execute, the step finds the
 * node, listens for the DR oil released or denied event, sends the request and waits. It throws
 * StepFailedException if the node is missing, if the release is denied or if no reply comes in
 * time.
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
    public class ReleaseDrOilStepFactory : StepInterfaces.IStepFactory
    {
        /// <summary>
        /// Delegates to the step's constant so every place that names this step uses one string.
        /// </summary>
        public string Description
        {
            get { return ReleaseDrOilStep.StepDescription; }
        }

        internal ReleaseDrOilStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReleaseDrOilStepPrototype(_dna2);
        }

        /// <summary>
        /// XML restores only public state, so Dna2 is set again here from the factory's own field.
        /// Skipping it would leave the step built by Instantiate without a device. fileServices is
        /// not read.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ReleaseDrOilStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as ReleaseDrOilStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        private Dna2 _dna2;

        /// <summary>
        /// The serializable, editable form of the step. Instantiate snapshots its Simulation value
        /// into each step it creates.
        /// </summary>
        public class ReleaseDrOilStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Internal setter with no getter, so the factory can restore the device link while
            /// XmlSerializer neither reads nor writes it.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return ReleaseDrOilStep.StepDescription;
            }

            public ReleaseDrOilStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Required by XmlSerializer for rebuilding instances; the Dna2 overload reuses it
            /// through this().
            /// </summary>
            public ReleaseDrOilStepPrototype()
            {
            }

            /// <summary>
            /// The visitor goes unused, and each call returns a new, independent step.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var step = new ReleaseDrOilStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReleaseDrOilStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }

    public class ReleaseDrOilStep : StepInterfaces.IStep
    {
        public const string StepDescription = "BottleFanController - Release DR oil";

        public ReleaseDrOilStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Completes synchronously: the caller's thread waits for the node's reply, and the
        /// returned task is already finished. Failures are thrown, not stored in the task.
        /// </summary>
        public Task Execute()
        {
            // Simulation returns before the node is touched, so no request or event wait happens.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // Rebuilds the node container on each run and throws if the node cannot be found,
            // before any event is registered.
            InitializeNodes();

            // Wait for API acknowledgment
            var eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_RELEASED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_DENIED));
            // Activating the two-event set with Any before ReleaseDrOil is sent ensures a quick
            // reply is already being listened for, and lets either outcome end the wait.
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Send API request
            Dna2DLib.Utils.CheckForApiError(this.BottleAndFanController.BottleAndFanController.ReleaseDrOil(), StepDescription, "releasing DR oil");

            // Wait for API response
            var triggered = eventSet.Wait(_requestTimeout);
            // Triggered is false only when _requestTimeout passed with neither DR oil event seen.
            if (triggered)
            {
                // The first triggered event is compared with the denied id. A match fails the
                // step; the other possibility is the released event, which counts as success.
                if (eventSet.EventsTriggered[0].EventId == (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_DENIED)
                {
                    throw new StepFailedException(StepDescription, "DR oil release denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "DR oil release timed out");
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            this.BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (this.BottleAndFanController.BottleAndFanController == null) throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
        }

        /// <summary>
        /// Static, so one value serves every instance of this step and is passed to EventSet.Wait
        /// as is.
        /// </summary>
        private static uint _requestTimeout = 1000;

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Assigned in InitializeNodes. The release request is made through its inner
        /// BottleAndFanController member.
        /// </summary>
        private NodeContainer BottleAndFanController;
    }
}
