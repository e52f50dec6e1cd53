/*
 * Commands the DG local controller to fill its oil tank with a chosen oil type, then waits for the
 * controller to report the outcome. When simulating, Execute returns at once and sends nothing.
 * Otherwise it resolves the node's DGMaster service, arms a wait on three DGMaster events, sends
 * FillOilTank, and waits up to eleven minutes for any one of those events. The prototype stores
 * Simulation and OilType through XmlSerializer, and the factory reattaches Dna2 after loading.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    public class FillDGOilReservoirStep : IStep
    {
        public const String StepDescription = "DG - Fill Oil Reservoir";
        private Dna2 _dna2;
        /// <summary>
        /// Set once in the constructor and sent to the controller as a byte.
        /// </summary>
        private readonly OilType_e _oilType;
        private bool _simulation;

        private NodeContainer DgLocalController;

        public FillDGOilReservoirStep(Dna2 dna2,
                                      OilType_e oilType,
                                      bool simulation)
        {
            _dna2 = dna2;
            _oilType = oilType;
            _simulation = simulation;
        }

        /// <summary>
        /// Contains no await, so the whole method, including the blocking event wait, runs
        /// synchronously on the caller's thread.
        /// </summary>
        public async Task Execute()
        {
            if (_simulation == false)
            {
                // Runs before any event is armed, so a missing DGMaster service fails the step
                // without touching the hardware.
                InitializeNodes();

                // The set holds the success event, the fill-failure event and the error-state
                // event, all from the DG local controller's DGMaster service.
                EventSet events = new EventSet(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte) DGMasterEvents.TANK_FILL_DONE_EVENT));
                events.Add(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte) DGMasterEvents.TANK_FILL_FAILED_EVENT));
                events.Add(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte) DGMasterEvents.DG_IN_ERROR_STATE_EVENT));
                // The events are armed before the command is sent, so the wait is already in place
                // when the controller answers. WaitTypes.Any ends the wait on the first of the
                // three.
                events.Activate(EventSet.WaitTypes.Any);

                // The oil type enum is narrowed to a byte for the command; the API result goes
                // through Utils.CheckForApiError together with the step name and a description of
                // the action.
                Utils.CheckForApiError(DgLocalController.DGMaster.FillOilTank((byte)_oilType), StepDescription,"Filling the DG oil tank");

                // 11 minutes × 60 s × 1000 ms gives 660,000 ms.
                const UInt32 TIMEOUT_MILLISECONDS = 11 * 60 * 1000;
                if (events.Wait(TIMEOUT_MILLISECONDS))
                {
                    // Only the first triggered event is checked. Any event other than
                    // TANK_FILL_DONE_EVENT, including the error event, fails the step and reports that
                    // event's name.
                    if (events.EventsTriggered[0].EventId != (byte)DGMasterEvents.TANK_FILL_DONE_EVENT)
                    {
                        // Casting the raw byte back to DGMasterEvents and calling ToString yields
                        // the member name, or the plain number if no member has that value.
                        String eventId = ((DGMasterEvents) events.EventsTriggered[0].EventId).ToString();
                        throw new StepFailedException(StepDescription, "DG oil tank fill failed with event " + eventId);
                    }
                }
                else
                {
                    // A false return from Wait means none of the three events arrived within
                    // 660,000 ms.
                    throw new StepFailedException(StepDescription, "Reservoir fill operation timed out");
                }
            }
        }

        private void InitializeNodes()
        {
            DgLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            // A NodeContainer without a DGMaster service for this node yields null here.
            if (DgLocalController.DGMaster == null)
            {
                throw new StepFailedException(StepDescription, "DRMaster service not available");
            }
        }
    }
    
    public class FillDGOilReservoirStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return FillDGOilReservoirStep.StepDescription; }
        }

        internal FillDGOilReservoirStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new FillDGOilReservoirStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xs = new XmlSerializer(typeof(FillDGOilReservoirStepPrototype));
            FillDGOilReservoirStepPrototype step = xs.Deserialize(dataStream) as FillDGOilReservoirStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class FillDGOilReservoirStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// XmlSerializer writes the enum as its member name, so files stay valid only while
            /// that member name exists.
            /// </summary>
            [DisplayName("Type of DG oil")]
            public OilType_e OilType { get; set; }

            public override string ToString() { return FillDGOilReservoirStep.StepDescription; }

            public FillDGOilReservoirStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// New and loaded prototypes both default to EvaGreen oil. XmlSerializer calls this
            /// constructor before applying stored values, so a file without an oil type keeps
            /// EvaGreen.
            /// </summary>
            public FillDGOilReservoirStepPrototype()
            {
                OilType = OilType_e.OIL_TYPE_EVA_GREEN;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // No inputs are declared through the visitor; the oil type and simulation flag
                // come only from the stored prototype.
                FillDGOilReservoirStep step = new FillDGOilReservoirStep(_dna2,
                                                                         OilType,
                                                                         Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(FillDGOilReservoirStepPrototype));
                xs.Serialize(dataStream, this);
            }

        }
    }

}
