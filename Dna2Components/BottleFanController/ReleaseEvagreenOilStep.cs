/*
 * Defines a step that asks the bottle and fan controller to release the DG Evagreen oil and treats
 * the node's reply as pass or fail. The factory supplies prototypes and reattaches its Dna2 to any
 * prototype read back from XML, because that reference is not serialized. Each prototype keeps the
 * Simulation flag and produces a new step from it on Instantiate. Execute resolves the node,
 * subscribes to the DG Evagreen oil released and denied events, issues the release and waits. A
 * denial, a timeout or a missing node ends in StepFailedException.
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
    public class ReleaseEvagreenOilStepFactory : StepInterfaces.IStepFactory
    {
        /// <summary>
        /// Returns the step's constant, keeping menu text and runtime messages in step.
        /// </summary>
        public string Description
        {
            get { return ReleaseEvagreenOilStep.StepDescription; }
        }

        internal ReleaseEvagreenOilStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReleaseEvagreenOilStepPrototype(_dna2);
        }

        /// <summary>
        /// The Dna2 reference does not survive XML, so the factory supplies it again before
        /// returning. A prototype left without it would build a step with no device. fileServices
        /// goes unused.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ReleaseEvagreenOilStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as ReleaseEvagreenOilStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        private Dna2 _dna2;

        /// <summary>
        /// Editable, saveable settings for one Evagreen oil release. Each Instantiate call captures
        /// them in a separate step.
        /// </summary>
        public class ReleaseEvagreenOilStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Write-only and internal, so only the factory side can inject the device, and the
            /// serialized form holds nothing but public properties.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return ReleaseEvagreenOilStep.StepDescription;
            }

            public ReleaseEvagreenOilStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The public parameterless constructor lets XmlSerializer create the object before
            /// filling in properties; the Dna2 overload chains to it.
            /// </summary>
            public ReleaseEvagreenOilStepPrototype()
            {
            }

            /// <summary>
            /// Does not use the visitor. It returns a new step holding this prototype's Dna2 and
            /// its Simulation value at call time.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var step = new ReleaseEvagreenOilStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReleaseEvagreenOilStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }

    public class ReleaseEvagreenOilStep : StepInterfaces.IStep
    {
        public const string StepDescription = "BottleFanController - Release Evagreen oil";

        public ReleaseEvagreenOilStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// The work runs synchronously and the returned task has already completed. Exceptions are
        /// thrown straight out to the caller.
        /// </summary>
        public Task Execute()
        {
            // With simulation on, nothing is looked up, sent or awaited.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // The node check comes first, so an unavailable node fails the step before any events
            // are registered or any request is made.
            InitializeNodes();

            // Wait for API acknowledgment
            var eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_EVAGREEN_OIL_RELEASED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_EVAGREEN_OIL_DENIED));
            // The DG Evagreen oil events are armed with Any before ReleaseEvagreenOil is called,
            // so whichever reply comes first ends the wait, even an immediate one.
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Send API request
            Dna2DLib.Utils.CheckForApiError(this.BottleAndFanController.BottleAndFanController.ReleaseEvagreenOil(), StepDescription, "releasing DG Evagreen oil");

            // Wait for API response
            var triggered = eventSet.Wait(_requestTimeout);
            // A false result means no reply arrived within _requestTimeout.
            if (triggered)
            {
                // Only the first triggered event matters. If it is the denied id the step fails;
                // the only other event in the set is the released one, which means success.
                if (eventSet.EventsTriggered[0].EventId == (byte)BottleAndFanControllerEvents.EXTERN_DG_EVAGREEN_OIL_DENIED)
                {
                    throw new StepFailedException(StepDescription, "DG Evegreen oil release denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "DG Evegreen oil release timed out");
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            this.BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (this.BottleAndFanController.BottleAndFanController == null) throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
        }

        /// <summary>
        /// Static, so this value is shared by every instance of this step and goes straight to
        /// EventSet.Wait.
        /// </summary>
        private static uint _requestTimeout = 1000;

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Created by InitializeNodes on each run. The Evagreen oil request travels through its
        /// inner BottleAndFanController member.
        /// </summary>
        private NodeContainer BottleAndFanController;
    }
}
