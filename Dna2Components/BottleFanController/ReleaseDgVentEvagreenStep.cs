/*
 * Lets a step sequence ask the bottle and fan controller node to release the DG vent Evagreen,
 * then waits for the node to report released or denied. The factory makes prototypes, either new
 * or read back from XML, and gives each one the Dna2 instance the factory was built with. A
 * prototype holds the editable Simulation setting and turns it into a runnable step through
 * Instantiate. Execute either returns at once in simulation, or it finds the node, arms an event
 * set for both outcomes, sends the request and blocks until one outcome arrives or the wait runs
 * out. A denial, a timeout or a missing node each surface as StepFailedException.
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
    public class ReleaseDgVentEvagreenStepFactory : StepInterfaces.IStepFactory
    {
        /// <summary>
        /// Read from the step's constant, so the factory, its prototypes and the running step all
        /// show the same text.
        /// </summary>
        public string Description
        {
            get { return ReleaseDgVentEvagreenStep.StepDescription; }
        }

        internal ReleaseDgVentEvagreenStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReleaseDgVentEvagreenStepPrototype(_dna2);
        }

        /// <summary>
        /// The XML carries only the public settings, so the Dna2 reference is lost on the way out
        /// and is attached again here. Without it, Instantiate would pass a null Dna2 into the
        /// step. The fileServices argument is not used.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ReleaseDgVentEvagreenStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as ReleaseDgVentEvagreenStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        private Dna2 _dna2;

        /// <summary>
        /// Editable, serializable description of one step. Instantiate copies the current settings
        /// into a new step, so later edits do not reach steps already created.
        /// </summary>
        public class ReleaseDgVentEvagreenStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Write-only and internal, so only code in this assembly, such as the factory, can
            /// attach the device after deserialization. The XML shape stays limited to the public
            /// properties.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return ReleaseDgVentEvagreenStep.StepDescription;
            }

            public ReleaseDgVentEvagreenStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor to rebuild the prototype.
            /// The overload that takes Dna2 chains through it.
            /// </summary>
            public ReleaseDgVentEvagreenStepPrototype()
            {
            }

            /// <summary>
            /// The visitor is ignored. Each call builds a fresh step from the prototype's Dna2 and
            /// its Simulation value at that moment.
            /// </summary>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var step = new ReleaseDgVentEvagreenStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReleaseDgVentEvagreenStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }

    public class ReleaseDgVentEvagreenStep : StepInterfaces.IStep
    {
        public const string StepDescription = "BottleFanController - Release DG Vent Evagreen";

        public ReleaseDgVentEvagreenStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Runs synchronously on the caller's thread and returns a task that is already complete.
        /// Failures are thrown directly and are not carried inside the task.
        /// </summary>
        public Task Execute()
        {
            // In simulation the node is never looked up and no request is sent.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // The node is resolved on every Execute, before any event is armed, so a missing node
            // fails the step before any request is sent.
            InitializeNodes();

            // Wait for API acknowledgment
            var eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_VENT_EVAGREEN_RELEASED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_VENT_EVAGREEN_DENIED));
            // The set is armed with WaitTypes.Any before the request goes out. Either reply then
            // ends the wait, and a reply that comes back at once is not missed.
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Send API request
            Dna2DLib.Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.ReleaseDgVentEvagreen(), StepDescription, "releasing DG vent Evagreen");

            // Wait for API response
            var triggered = eventSet.Wait(_requestTimeout);
            // A false result means neither event arrived within _requestTimeout.
            if (triggered)
            {
                // Under Any, the first triggered event decides the outcome. The denied id fails
                // the step; the only other event in the set is the released one, which lets the
                // step complete.
                if (eventSet.EventsTriggered[0].EventId == (byte)BottleAndFanControllerEvents.EXTERN_DG_VENT_EVAGREEN_DENIED)
                {
                    throw new StepFailedException(StepDescription, "DG vent Evagreen release denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "DG vent Evagreen release timed out");
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleAndFanController.BottleAndFanController == null) throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
        }

        /// <summary>
        /// Static, so every instance of this step shares one value, which is passed to
        /// EventSet.Wait unchanged.
        /// </summary>
        private static uint _requestTimeout = 1000;

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Set by InitializeNodes. Its inner BottleAndFanController member is the handle the
        /// release request goes through.
        /// </summary>
        private NodeContainer BottleAndFanController;
    }
}
