/*
 * Implements a sequence step that sends the on-timeout DG Evagreen oil release to the bottle and
 * fan controller and waits for the node's verdict. It reuses the DG Evagreen oil released and
 * denied events that the plain Evagreen oil release waits on, so only the call sent to the node
 * differs. The factory creates prototypes and reinstates the Dna2 reference on those loaded from
 * XML. A prototype keeps the Simulation flag and builds a new step from it on Instantiate. Execute
 * throws StepFailedException on a missing node, a denial or a timeout, and otherwise returns a
 * completed task.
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
    public class ReleaseOnTimeoutEvagreenOilStepFactory : StepInterfaces.IStepFactory
    {
        /// <summary>
        /// Tied to the step's constant so that every reference to this step shows one description.
        /// </summary>
        public string Description
        {
            get { return ReleaseOnTimeoutEvagreenOilStep.StepDescription; }
        }

        internal ReleaseOnTimeoutEvagreenOilStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReleaseOnTimeoutEvagreenOilStepPrototype(_dna2);
        }

        /// <summary>
        /// XML holds only public properties, so Dna2 is reattached from the factory before the
        /// prototype is used. Otherwise the next Instantiate would produce a step with no device.
        /// fileServices is not consulted.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ReleaseOnTimeoutEvagreenOilStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as ReleaseOnTimeoutEvagreenOilStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        private Dna2 _dna2;

        /// <summary>
        /// The persisted, user-facing form of the step. It yields a separate step, with its
        /// settings copied in, on each Instantiate.
        /// </summary>
        public class ReleaseOnTimeoutEvagreenOilStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Internal and write-only, so the factory can set the device after loading while the
            /// device stays out of the serialized XML.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return ReleaseOnTimeoutEvagreenOilStep.StepDescription;
            }

            public ReleaseOnTimeoutEvagreenOilStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The parameterless public constructor XmlSerializer needs; the Dna2 overload chains
            /// to it.
            /// </summary>
            public ReleaseOnTimeoutEvagreenOilStepPrototype()
            {
            }

            /// <summary>
            /// The visitor plays no role. A new step is made each time from the current Dna2 and
            /// Simulation values.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var step = new ReleaseOnTimeoutEvagreenOilStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReleaseOnTimeoutEvagreenOilStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }

    public class ReleaseOnTimeoutEvagreenOilStep : StepInterfaces.IStep
    {
        public const string StepDescription = "BottleFanController - Release On Timeout Evagreen oil";

        public ReleaseOnTimeoutEvagreenOilStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Blocks the caller until the outcome is known, then returns an already completed task.
        /// Failures propagate as thrown exceptions.
        /// </summary>
        public Task Execute()
        {
            // In simulation, the step returns without looking up the node or sending anything.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // The node is resolved before events are armed, so if it is absent the step fails
            // without sending a request.
            InitializeNodes();

            // Wait for API acknowledgment
            var eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_EVAGREEN_OIL_RELEASED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_EVAGREEN_OIL_DENIED));
            // Arming both Evagreen oil events with Any ahead of the request ensures an immediate
            // reply is caught and that either outcome ends the wait.
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Send API request
            Dna2DLib.Utils.CheckForApiError(this.BottleAndFanController.BottleAndFanController.ReleaseOnTimeoutEvagreenOil(), StepDescription, "releasing on timeout DG Evagreen oil");

            // Wait for API response
            var triggered = eventSet.Wait(_requestTimeout);
            // Triggered stays false if _requestTimeout passes without a released or denied event.
            if (triggered)
            {
                // The first triggered event settles the result. The denied id throws; otherwise
                // the event is the released one and the step succeeds.
                if (eventSet.EventsTriggered[0].EventId == (byte)BottleAndFanControllerEvents.EXTERN_DG_EVAGREEN_OIL_DENIED)
                {
                    throw new StepFailedException(StepDescription, " on timeout DG Evegreen oil release denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, " on timeout DG Evegreen oil release timed out");
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            this.BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (this.BottleAndFanController.BottleAndFanController == null) throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
        }

        /// <summary>
        /// Static, so all instances of this step share it; EventSet.Wait receives it as is.
        /// </summary>
        private static uint _requestTimeout = 1000;

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Populated by InitializeNodes. ReleaseOnTimeoutEvagreenOil is invoked on its inner
        /// BottleAndFanController member.
        /// </summary>
        private NodeContainer BottleAndFanController;
    }
}
