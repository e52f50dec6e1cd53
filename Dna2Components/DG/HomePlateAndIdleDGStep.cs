/*
 * Homes the plate and idles the DG by switching the DG master to master run mode, sending
 * Initialize, and waiting for one of three DG master events. The event set is activated before the
 * command is sent, and the blocking wait runs on the thread pool so that Execute can be awaited.
 * Only the initialize-done event counts as success; any other event or a timeout raises
 * StepFailedException. The file also holds the factory and the XML-serialized prototype that
 * create the step, which carries only a simulation flag.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dna2DLib;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using Dna2CSharp;
using StepInterfaces.Attributes;
using System.ComponentModel;
using StepInterfaces.Exceptions;
using NLog;

namespace Dna2Components.DG
{
    /// <summary>
    /// Step to home the plate mover to its limit and idle the Z axis
    /// </summary>
    public class HomePlateAndIdleDgStep : IStep
    {
        public const string StepDescription = "DG - Home plate and idle DG";

        /// <summary>
        /// Timeout to allow plate homing and auto-idle after pressing initialize.
        /// </summary>
        private const int initializationTimeout = 60000;

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DGLocalController;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public HomePlateAndIdleDgStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // In simulation mode the step completes without touching the DG.
            if (_simulation) return;
            InitializeNodes();
            await HomePlateAndIdleDg();
        }

        private void InitializeNodes()
        {
            // Create local copies on the nodes we will be using in this step, 
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private async Task HomePlateAndIdleDg()
        {
            // Run mode is set before the event set exists, so events caused by this call alone are
            // not waited on.
            this.DGLocalController.DGMaster.SetRunModeMaster();

            // Wait up to 60 (initializationTimeout) sec for the DG to complete the power-up sequence
            Event eventSuccessfulMoveClear = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster,
                (byte)DGMasterEvents.INITIALIZE_DONE_EVENT);
            Event eventAbortMoveClear = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster,
                (byte)DGMasterEvents.DG_IN_ERROR_STATE_EVENT);
            Event eventFailedHomingZ = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster,
                (byte)DGMasterEvents.DG_STAGE_MOTION_ERROR);

            try
            {
                // Created inside the outer try, so the three events are still disposed if building
                // or filling the set throws.
                var eventSet = new EventSet();

                try
                {
                    eventSet.Add(eventSuccessfulMoveClear);
                    eventSet.Add(eventAbortMoveClear);
                    eventSet.Add(eventFailedHomingZ);
                    // Activated before Initialize is sent, so an event the DG raises immediately
                    // is still caught.
                    eventSet.Activate(EventSet.WaitTypes.Any);

                    Log.Debug("About to initialize DGMaster");
                    Utils.CheckForApiError(
                        DGLocalController.DGMaster.Initialize(),
                        StepDescription,
                        "Homing and idling DG");

                    // The wait blocks a thread-pool thread rather than the caller's, for at most
                    // 60000 ms.
                    bool result = await Task.Run(() => eventSet.Wait(initializationTimeout));

                    if (result)
                    {
                        // Only the first triggered event is checked; an error event arriving first
                        // fails the step even if initialize-done also fires.
                        if (eventSet.EventsTriggered[0].EventId == eventSuccessfulMoveClear.EventId)
                        {
                            Log.Info("DG initialization succeeded");
                        }
                        else
                        {
                            Log.Info("DG initialization failed");
                            throw new StepFailedException(StepDescription, "DG initialization failed");
                        }
                    }
                    else
                    {
                        Log.Warn("Timeout waiting for event indicating DG initialization completion or failure");
                        // Integer division turns the 60000 ms timeout into "60 seconds" in the
                        // message.
                        throw new StepFailedException(StepDescription,
                            $"DG initialization failed: Wait on event timed out with no response from the DG after {initializationTimeout / 1000} seconds");
                    }
                }
                finally
                {
                    // Runs before the outer finally, so the set is disposed before the events it
                    // holds, including when a StepFailedException or an API error is thrown.
                    eventSet.Dispose();
                }
            }
            finally
            {
                eventFailedHomingZ.Dispose();
                eventAbortMoveClear.Dispose();
                eventSuccessfulMoveClear.Dispose();
            }
        }
    }

    // Prototype corresponding to HomePlateAndIdleDgStep is a nested public class within its factory
    public class HomePlateAndIdleDgStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description { get => HomePlateAndIdleDgStep.StepDescription; }

        internal HomePlateAndIdleDgStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new HomePlateAndIdleDgStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer s = new XmlSerializer(typeof(HomePlateAndIdleDgStepPrototype));
            HomePlateAndIdleDgStepPrototype prototype = s.Deserialize(dataStream) as HomePlateAndIdleDgStepPrototype;
            // The Dna2 instance is not stored in the XML, so the factory reattaches its own after
            // reading.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class HomePlateAndIdleDgStepPrototype: IStepPrototype
        {
            /// <summary>
            /// XmlSerializer ignores private fields, so this reference never reaches the XML.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return HomePlateAndIdleDgStep.StepDescription;
            }

            public HomePlateAndIdleDgStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }
            /// <summary>
            /// Parameterless constructor needed by XmlSerializer; Dna2 is set afterwards by the
            /// factory.
            /// </summary>
            public HomePlateAndIdleDgStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                return new HomePlateAndIdleDgStep(_dna2, Simulation);
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer s = new XmlSerializer(typeof(HomePlateAndIdleDgStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }
}
