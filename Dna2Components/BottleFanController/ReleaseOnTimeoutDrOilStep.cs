/*
 * Provides a step that asks the bottle and fan controller to perform its on-timeout DR oil
 * release, then waits for confirmation. It listens for the same DR oil released and denied events
 * as the plain DR oil release; only the request call differs. The factory builds prototypes and
 * gives them back its Dna2 after XML loading. Each prototype carries the Simulation flag into the
 * steps it creates. Execute fails with StepFailedException if the node is missing, if the reply is
 * a denial or if no reply arrives before the wait ends.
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
    public class ReleaseOnTimeoutDrOilStepFactory : StepInterfaces.IStepFactory
    {
        /// <summary>
        /// Mirrors the step's constant, so the factory and the step describe themselves the same
        /// way.
        /// </summary>
        public string Description
        {
            get { return ReleaseOnTimeoutDrOilStep.StepDescription; }
        }

        internal ReleaseOnTimeoutDrOilStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReleaseOnTimeoutDrOilStepPrototype(_dna2);
        }

        /// <summary>
        /// Only the public Simulation property comes back from XML. The factory's Dna2 is
        /// reattached so that Instantiate has a device to give the step. fileServices is ignored.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ReleaseOnTimeoutDrOilStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as ReleaseOnTimeoutDrOilStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        private Dna2 _dna2;

        /// <summary>
        /// Saveable settings for the on-timeout DR oil release. Instantiate turns a snapshot of
        /// them into an independent step.
        /// </summary>
        public class ReleaseOnTimeoutDrOilStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// A setter with no getter, visible only inside the assembly, so the device can be
            /// restored after loading but is never part of the XML.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return ReleaseOnTimeoutDrOilStep.StepDescription;
            }

            public ReleaseOnTimeoutDrOilStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer depends on this public parameterless constructor; the overload that
            /// takes Dna2 calls it first.
            /// </summary>
            public ReleaseOnTimeoutDrOilStepPrototype()
            {
            }

            /// <summary>
            /// The visitor is not used. Each call produces a separate step from the current Dna2
            /// and Simulation values.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var step = new ReleaseOnTimeoutDrOilStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReleaseOnTimeoutDrOilStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }

    public class ReleaseOnTimeoutDrOilStep : StepInterfaces.IStep
    {
        public const string StepDescription = "BottleFanController - Release On Timeout DR oil";

        public ReleaseOnTimeoutDrOilStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Runs to completion on the calling thread before returning an already finished task. Any
        /// failure is thrown immediately.
        /// </summary>
        public Task Execute()
        {
            // Simulation mode skips node lookup, the request and the event wait.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // The node lookup comes before anything is armed or sent, so an unavailable node fails
            // the step cleanly.
            InitializeNodes();

            // Wait for API acknowledgment
            var eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_RELEASED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_DENIED));
            // Registering both DR oil events with Any before the request is sent means the first
            // reply, however fast, ends the wait.
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Send API request
            Dna2DLib.Utils.CheckForApiError(this.BottleAndFanController.BottleAndFanController.ReleaseOnTimeoutDrOil(), StepDescription, "releasing On Timeout DR oil");

            // Wait for API response
            var triggered = eventSet.Wait(_requestTimeout);
            // False means neither DR oil event was seen within _requestTimeout.
            if (triggered)
            {
                // The outcome is read from the first triggered event. The denied id fails the
                // step; the released id lets Execute return normally.
                if (eventSet.EventsTriggered[0].EventId == (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_DENIED)
                {
                    throw new StepFailedException(StepDescription, "DR on timeout oil release denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "DR on timeout oil release timed out");
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            this.BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (this.BottleAndFanController.BottleAndFanController == null) throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
        }

        /// <summary>
        /// Static, so it is shared by every instance of this step and passed unchanged to
        /// EventSet.Wait.
        /// </summary>
        private static uint _requestTimeout = 1000;

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Set up by InitializeNodes. ReleaseOnTimeoutDrOil is called on its inner
        /// BottleAndFanController member.
        /// </summary>
        private NodeContainer BottleAndFanController;
    }
}
