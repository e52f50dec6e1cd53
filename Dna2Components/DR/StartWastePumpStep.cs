/*
 * Defines an editable, XML-saved step that starts the DR waste pump, along with the factory that
 * makes it and the step it runs. The factory passes its Dna2 connection into each prototype,
 * whether new or loaded. On Instantiate, each prototype passes that connection and its Simulation
 * flag into a fresh StartWastePumpStep. Outside simulation, the step first asks the bottle and fan
 * controller, if that node has one, for waste approval and waits for one of three events. Only
 * then does it send the pump start to the DR fluidics controller.
 */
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
    public class StartWastePumpStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description
        {
            get
            {
                return "DR - Start the waste pump";
            }
        }

        internal StartWastePumpStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new StartWastePumpStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof (StartWastePumpStepPrototype));
            var prototype = xs.Deserialize(dataStream) as StartWastePumpStepPrototype;
            // Only Simulation comes from the stream, so the Dna2 handle is filled in here. Steps
            // instantiated from a loaded prototype need it to reach the instrument.
            prototype.Dna2 = _dna2;

            return prototype;
        }

        public class StartWastePumpStepPrototype : IStepPrototype
        {
            [field: NonSerialized]
            private Dna2 _dna2;

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "DR - Start the waste pump";
            }

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            public StartWastePumpStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public StartWastePumpStepPrototype()
            {
            }

            /// <summary>
            /// Each call builds a separate step with the connection and flag held at that moment,
            /// so later edits to Simulation affect only steps made afterwards.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new StartWastePumpStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xs = new XmlSerializer(typeof (StartWastePumpStepPrototype));
                xs.Serialize(dataStream, this);
            }

        }
    }

    public class StartWastePumpStep : IStep
    {
        public const string StepDescription = "DR - Start the waste pump";

        /// <summary>
        /// 180000 ms, which the trailing comment calls three minutes. It is passed to EventSet.Wait
        /// as the longest wait for the bottle and fan controller's answer.
        /// </summary>
        private const uint wasteTimeout = 3 * 60 * 1000; // 3 minutes
        /// <summary>
        /// Amount passed to RequestWasteForDr when asking for approval.
        /// </summary>
        private const uint wasteVolume = 1000;

        /// <summary>
        /// Any one of these three events ends the wait, and only WasteOkEventId lets the pump
        /// start.
        /// </summary>
        private const byte WasteOkEventId = 4;
        private const byte WasteTooHighEventId = 6;
        private const byte WasteSensorFailureEventId = 2;

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DRFluidicsController;
        private NodeContainer BottleAndFanController;
        public StartWastePumpStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }


        /// <summary>
        /// Runs on the calling thread, including the wait of up to wasteTimeout for approval, and
        /// then returns an already-completed task.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent and no node container is built.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            InitializeNodes();

            // Without a bottle and fan service on that node, approval is skipped and the pump is
            // started straight away.
            if (BottleAndFanController.BottleAndFanController != null)
            {
                EventSet eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, WasteOkEventId));
                
                eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, WasteTooHighEventId));
                eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, WasteSensorFailureEventId));
                
                // The set is armed before the request goes out, so an answer raised right after
                // the request is already being listened for.
                eventSet.Activate(EventSet.WaitTypes.Any);
                Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.RequestWasteForDr(wasteVolume), StepDescription, "Requesting DR waste");

                // The code treats a true result as an event having arrived and false as the
                // timeout running out.
                bool timedOut = eventSet.Wait(wasteTimeout);
                if (timedOut)
                {
                    // Only the first triggered event is checked; WasteTooHighEventId or
                    // WasteSensorFailureEventId there fails the step.
                    if (eventSet.EventsTriggered[0].EventId != WasteOkEventId)
                    {
                        throw new StepFailedException(StepDescription, "DR waste not approved");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "Request for DR waste timed out");
                }

            }

            // Reached only after approval, or when no bottle and fan service exists.
            Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WastePumpStart(), StepDescription, "starting the DR waste pump");
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
        }
    }
}
