/*
 * Defines a hotel step that is configured with a bottle index, an expected presence state and a
 * wait time in milliseconds. It also defines the factory and the XML-serializable prototype that
 * build the step. The prototype's properties are edited and saved as XML. Instantiate passes them,
 * together with the shared Dna2 connection, into the step's constructor. Execute binds the
 * exit-hotel node container and returns a completed task.
 */
using Dna2Components;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.Hotel
{
    public class WaitForWasteBottleStateChangeStep : IStep
    {
        public const string StepDescription = "Hotel - Wait for waste bottle state change";
        private Dna2 _dna2;
        private uint _bottleIndex;
        private BottlePresenceState _expectedState;
        private uint _timeToWait;
        private bool _simulation;

        /// <summary>
        /// Set by InitializeNodes during Execute, so it is null before the first run.
        /// </summary>
        private NodeContainer ExitHotel;
        public WaitForWasteBottleStateChangeStep(Dna2 dna2, uint bottleIndex, BottlePresenceState expectedState, uint timeToWait, bool simulation)
        {
            _dna2 = dna2;
            _bottleIndex = bottleIndex;
            _expectedState = expectedState;
            _timeToWait = timeToWait;
            _simulation = simulation;
        }

        /// <summary>
        /// Creates a fresh node container for the exit hotel on every call, then returns a task
        /// that is already complete.
        /// </summary>
        public Task Execute()
        {
            InitializeNodes();
            return Task.FromResult<object>(null);
        }

        private void WaitForBottleStateChange()
        {
            EventSet eventSet = new EventSet(new Event(this.ExitHotel.NodeId, ServiceTypes.PlasticHotel, (byte)PlasticHotel.Events.LowerBottleChange));
            eventSet.Add(new Event(this.ExitHotel.NodeId, ServiceTypes.PlasticHotel, (byte)PlasticHotel.Events.RaiseBottleChange));
            eventSet.Activate(EventSet.WaitTypes.Any);
            bool eventOccurred = eventSet.Wait(_timeToWait);
            if(eventOccurred)
            {
                //Done
            }
            else
            {
                throw new StepFailedException(StepDescription, "timed out waiting for waste bottle status changed event");
            }
        }

        private void InitializeNodes()
        {
            this.ExitHotel = new NodeContainer(_dna2, NodeIds.ExitHotel);
        }
    }

    public class WaitForWasteBottleStateChangeStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return WaitForWasteBottleStateChangeStep.StepDescription; }
        }

        internal WaitForWasteBottleStateChangeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new WaitForWasteBottleStateChangeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(WaitForWasteBottleStateChangeStepPrototype));
            WaitForWasteBottleStateChangeStepPrototype prototype = serializer.Deserialize(dataStream) as WaitForWasteBottleStateChangeStepPrototype;
            // Only public properties come back from the XML, so the connection is attached
            // afterwards. A prototype read this way gets its Dna2 from the factory, not from the
            // file.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class WaitForWasteBottleStateChangeStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Bottle Index")]
            public uint BottleIndex { get; set; }

            [DisplayName("Expected State")]
            public BottlePresenceState ExpectedState { get; set; }

            /// <summary>
            /// Milliseconds, as the display name says. The uint type keeps it from going negative.
            /// </summary>
            [DisplayName("Time to wait (ms)")]
            public uint TimeToWait { get; set; }

            internal Dna2 Dna2 { set { _dna2 = value; } }

            public override string ToString()
            {
                return WaitForWasteBottleStateChangeStep.StepDescription;
            }
            /// <summary>
            /// A new prototype from CreateNew starts at bottle index 0, expects BottlePresent and
            /// waits 30000 ms, which is 30 seconds.
            /// </summary>
            public WaitForWasteBottleStateChangeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
                BottleIndex = 0;
                ExpectedState = BottlePresenceState.BottlePresent;
                TimeToWait = 30000;
            }

            /// <summary>
            /// XmlSerializer uses this constructor, which sets none of the defaults above. Any
            /// property missing from the XML stays at its type default, so an omitted TimeToWait
            /// becomes 0 ms.
            /// </summary>
            public WaitForWasteBottleStateChangeStepPrototype()
            {}

            /// <summary>
            /// The property values are value types and are copied into the step, so later edits to
            /// the prototype do not change steps already built.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                WaitForWasteBottleStateChangeStep output =
                    new WaitForWasteBottleStateChangeStep(_dna2, BottleIndex, ExpectedState, TimeToWait, Simulation);
                return output;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(WaitForWasteBottleStateChangeStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
