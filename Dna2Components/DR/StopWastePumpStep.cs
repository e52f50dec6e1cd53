/*
 * Defines the step that stops the DR waste pump, with its factory and XML-saved prototype. As in
 * the other DR steps, the factory's Dna2 connection reaches each prototype, and on Instantiate it
 * goes with the Simulation flag into a new StopWastePumpStep. Outside simulation the step first
 * stops the pump on the DR fluidics controller. Then, if the bottle and fan controller service is
 * present, it asks that service to release the DR oil and waits up to wasteTimeout for one of
 * three events. Only DrOilStopOkEventId as the first triggered event lets the step finish; another
 * event or a timeout throws StepFailedException.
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
    public class StopWastePumpStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description
        {
            get
            {
                return "DR - Stop the waste pump";
            }
        }

        internal StopWastePumpStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new StopWastePumpStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(StopWastePumpStepPrototype));
            var prototype = xs.Deserialize(dataStream) as StopWastePumpStepPrototype;
            // Loaded prototypes get the factory's connection here, since the XML carries only
            // Simulation.
            prototype.Dna2 = _dna2;

            return prototype;
        }

        public class StopWastePumpStepPrototype : IStepPrototype
        {
            [field: NonSerialized]
            private Dna2 _dna2;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "DR - Stop the waste pump";
            }

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            public StopWastePumpStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public StopWastePumpStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new StopWastePumpStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xs = new XmlSerializer(typeof(StopWastePumpStepPrototype));
                xs.Serialize(dataStream, this);
            }

        }
    }

    public class StopWastePumpStep : IStep
    {
        public const string StepDescription = "DR - Stop the waste pump";

        /// <summary>
        /// 180000 ms, which the trailing comment calls three minutes, used as the limit for the
        /// release confirmation.
        /// </summary>
        private const uint wasteTimeout = 3 * 60 * 1000; // 3 minutes

        /// <summary>
        /// These three events share one EventSet, and the first to fire decides the result.
        /// </summary>
        private const byte DrOilStopOkEventId = 26;
        private const byte GeneralFailedEventId = 25;
        private const byte DrOilStopRequestFailedEventId = 1;

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DRFluidicsController;
        private NodeContainer BottleAndFanController;

        public StopWastePumpStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }


        /// <summary>
        /// Runs on the calling thread, including the wait for the release confirmation, and returns
        /// an already-completed task.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            InitializeNodes();

            // The pump is stopped before the release is asked for, and this runs whether or not a
            // bottle and fan service exists.
            Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WastePumpStop(), StepDescription, "stopping the DR waste pump");

            if (BottleAndFanController.BottleAndFanController != null)
            {

                // The dr oil is "released" for waste (it flows through the trough, into the waste pump and is pumped out of the instrument) is 
                // done by applying a positive pressure to the bottle containing the dr oil.
                // This is done by the bottle and fan controller (BF) which remembers that it applied this pressure.
                // We now need to release this pressure - we therefore need to ask the BF to stop applying this pressure, and wait for confirmation.

                EventSet eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, DrOilStopOkEventId));

                eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, GeneralFailedEventId));
                eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, DrOilStopRequestFailedEventId));

                // Armed before ReleaseDrOil is sent, so a confirmation raised right after the
                // request is caught.
                eventSet.Activate(EventSet.WaitTypes.Any);
                Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.ReleaseDrOil(), StepDescription, "Releasing DR waste");

                // A true result is treated as an event having arrived, and false as the wait
                // running out.
                bool timedOut = eventSet.Wait(wasteTimeout);
                if (timedOut)
                {
                    // GeneralFailedEventId or DrOilStopRequestFailedEventId first in
                    // EventsTriggered fails the step.
                    if (eventSet.EventsTriggered[0].EventId != DrOilStopOkEventId)
                    {
                        throw new StepFailedException(StepDescription, "DR waste release failed");
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "DR waste release timed out");
                }
            }

            // Reached when the release is confirmed, or when there is no bottle and fan service to
            // ask.
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Both containers are rebuilt on each run, so every Execute looks up the nodes afresh.
        /// </summary>
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
        }
    }
}
