using System;
using System.IO;
using System.Threading.Tasks;
using StepInterfaces;
using System.Xml.Serialization;
using System.ComponentModel;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2DLib;
using System.Windows.Forms;

namespace Dna2Components.DR
    {
    /// <summary>
    /// Step to check the DR waste line for clogs by pumping oil to waste
    /// </summary>
    public class CheckForCloggedWasteStep : IStep
    {
        /// <summary>
        /// The step description
        /// </summary>
        public const string StepDescription = "DR - Check For Clogged Waste Line";

        /// <summary>
        /// DR initialization is given five minutes, much longer than the configurable action
        /// timeout.
        /// </summary>
        private const uint DrInitTimeoutMs = 300000;
        private const byte DrReadyEventId = 3;

        private readonly Dna2 _dna2;
        private readonly uint _pumpFillVolume;
        private readonly uint _pumpPushVolume;
        private readonly uint _actionTimeout;
        private readonly bool _simulation;

        private NodeContainer DRFluidicsController;
        private NodeContainer DRMaster;
        private NodeContainer PistonPump2;
        private NodeContainer BottleAndFanController;

        /// <summary>
        /// Creates a new instance of the step
        /// </summary>
        /// <param name="dna2">The dna2 instrument</param>
        /// <param name="pumpFillVolume">The volume to fill the pump with from the oil reservoir (mcl)</param>
        /// <param name="pumpPushVolume">The volume to push with the pump (mcl)</param>
        /// <param name="simulation">A flag to simulate running with no instrument</param>
        /// <param name="actionTimeout">Action timeout (ms)</param>
        public CheckForCloggedWasteStep(Dna2 dna2, int pumpFillVolume, int pumpPushVolume, int actionTimeout, bool simulation)
        {
            // Negative values from the prototype wrap to very large unsigned numbers in these
            // casts.
            _dna2 = dna2;
            _pumpFillVolume = (uint)pumpFillVolume;
            _pumpPushVolume = (uint)pumpPushVolume;
            _actionTimeout = (uint)actionTimeout;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step
        /// </summary>
        /// <returns>An awaitable Task</returns>
        public Task Execute()
        {
            // The finally block stops the pump and releases the waste volume even if a fill or
            // prime fails. If setup fails before the waste pump is started, nothing is stopped.
            bool wasteStarted = false;
            try
            {
                InitializeNodes();

                InitializeDr();

                StartWaste();
                wasteStarted = true;

                // Runs at least one fill and push cycle, then repeats while the operator answers
                // Yes.
                do
                {
                    DR_Utils.FillPump2FromReservoir(
                        DRFluidicsController.DRFluidicsRoutines,
                        DRFluidicsController.DRFluidicsController,
                        PistonPump2.Axis,
                        BottleAndFanController.BfcService,
                        _pumpFillVolume,
                        StepDescription,
                        _actionTimeout);

                    DR_Utils.PrimeFromPump2ToCoax(
                        DRFluidicsController.DRFluidicsRoutines,
                        DRFluidicsController.DRFluidicsController,
                        PistonPump2.Axis,
                        _pumpPushVolume, 
                        StepDescription,
                        _actionTimeout);
                }
                while (MessageBox.Show("Do you want to continue pumping oil to waste?", "Continue pumping oil?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes);
            }
            finally
            {
                if (wasteStarted)
                    StopWaste();
            }
            return Task.FromResult((object)null);
        }

        /// <summary>
        /// Fails the step early with a clear message when any required service is missing, instead
        /// of failing later partway through pumping.
        /// </summary>
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);

            if (DRFluidicsController.DRFluidicsController == null)
                throw new StepFailedException(StepDescription, "DRFluidicsController service not available");
            if (DRFluidicsController.DRFluidicsRoutines == null)
                throw new StepFailedException(StepDescription, "DRFluidicsRoutines service not available");

            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);

            if (DRMaster.DRStageService == null)
                throw new StepFailedException(StepDescription, "DRStageService service not available");
            if (DRMaster.DRMasterService == null)
                throw new StepFailedException(StepDescription, "DRMasterService service not available");

            PistonPump2 = new NodeContainer(_dna2, NodeIds.PistonPump2);

            if (PistonPump2.Axis == null)
                throw new StepFailedException(StepDescription, "PistonPump2.Axis service not available");

            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);

            if (BottleAndFanController.BfcService == null)
                throw new StepFailedException(StepDescription, "BfcService service not available");
        }

        private void InitializeDr()
        {
            EventSet Events = DR_Utils.CreateDRInitEventSet();
            // The event set is armed before the init command is sent, so a ready event that comes
            // quickly is not missed.
            Events.Activate(EventSet.WaitTypes.OR);

            Dna2DLib.Utils.CheckForApiError(
                DRMaster.DRMasterService.InitializeDr(),
                StepDescription, "Initializing DR.",
                "");

            bool eventOccurred = Events.Wait(DrInitTimeoutMs);
            if (eventOccurred)
            {
                // Only the first triggered event is checked; anything other than the ready event
                // counts as a failed initialization.
                if (Events.EventsTriggered[0].EventId != DrReadyEventId)
                {
                    string msg = string.Format("DR initialization failed, {0}.", Events.EventsTriggered[0].ToString());
                    throw new StepFailedException(StepDescription, msg);
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "Step timed out while initializing DR after " + DrInitTimeoutMs + "ms.");
            }
        }

        private void StartWaste()
        {
            // Approval, denial and error are all watched, so a denial ends the wait at once
            // instead of waiting for the timeout.
            EventSet pumpEvents = new EventSet(
                new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BFC.EventIds.WasteVolToDrApprovedEvId));
            pumpEvents.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BFC.EventIds.WasteVolToDrDeniedEvId));
            pumpEvents.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BFC.EventIds.ErrorEvId));

            pumpEvents.Activate(EventSet.WaitTypes.OR);

            Dna2DLib.Utils.CheckForApiError(
                BottleAndFanController.BfcService.RequestWasteForDr(_pumpFillVolume),
                StepDescription, "Requesting DR waste", "");

            // Armed before the request is sent so the reply cannot arrive before anyone is
            // listening.
            bool eventOccurred = pumpEvents.Wait(_actionTimeout);
            if (eventOccurred)
            {
                if (pumpEvents.EventsTriggered[0].EventId != (byte)BFC.EventIds.WasteVolToDrApprovedEvId)
                    throw new StepFailedException(StepDescription, "DR waste not approved");
            }
            else
            {
                throw new StepFailedException(StepDescription, "Request for DR waste timed out");
            }

            // The waste pump is only started after the controller approves the waste request.
            Dna2DLib.Utils.CheckForApiError(
                BottleAndFanController.BfcMfgTestService.StartWastePump(),
                StepDescription, "starting the DR waste pump", "");
        }

        private void StopWaste()
        {
            // The pump is stopped before the waste volume is released.
            Dna2DLib.Utils.CheckForApiError(
                BottleAndFanController.BfcMfgTestService.StopWastePump(),
                StepDescription, "stopping the DR waste pump", "");

            EventSet pumpEvents = new EventSet(
                new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BFC.EventIds.ReleaseWasteVolOccurred));
            pumpEvents.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BFC.EventIds.ErrorEvId));

            pumpEvents.Activate(EventSet.WaitTypes.OR);

            Dna2DLib.Utils.CheckForApiError(
                BottleAndFanController.BfcService.ReleaseWasteForDr(),
                StepDescription, "Releasing DR waste", "");

            // An error or a timeout during release fails the step; when this runs from the finally
            // block, that failure replaces any earlier exception.
            bool eventOccurred = pumpEvents.Wait(_actionTimeout);
            if (eventOccurred)
            {
                if (pumpEvents.EventsTriggered[0].EventId != (byte)BFC.EventIds.ReleaseWasteVolOccurred)
                    throw new StepFailedException(StepDescription, "DR waste release failed");
            }
            else
            {
                throw new StepFailedException(StepDescription, "DR waste release timed out");
            }
        }
    };

    /// <summary>
    /// A factory to create a <see cref="CheckForCloggedWasteStep"/>
    /// </summary>
	public class CheckForCloggedWasteStepFactory : IStepFactory
	{
        /// <summary>
        /// The step's description
        /// </summary>
		public string Description
		{
			get { return CheckForCloggedWasteStep.StepDescription; }
		}

	    private Dna2 _dna2;
		internal CheckForCloggedWasteStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

        /// <summary>
        /// Create a new instance of <see cref="CheckForCloggedWasteStep"/>
        /// </summary>
        /// <returns>An instance of <see cref="CheckForCloggedWasteStep"/></returns>
        public IStepPrototype CreateNew()
		{
			return new CheckForCloggedWasteStepPrototype(_dna2);
		}

        /// <summary>
        /// Deserializes the <see cref="CheckForCloggedWasteStep"/> step
        /// </summary>
        /// <param name="dataStream">The data stream</param>
        /// <param name="fileServices">File services</param>
        /// <returns>An instance of <see cref="CheckForCloggedWasteStep"/></returns>
		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(CheckForCloggedWasteStepPrototype));
			var step = serializer.Deserialize(dataStream) as CheckForCloggedWasteStepPrototype;
			step.Dna2 = _dna2;
			return step;
		}

        /// <summary>
        /// A class to instantiate a <see cref="CheckForCloggedWasteStep"/>
        /// </summary>
        public class CheckForCloggedWasteStepPrototype : IStepPrototype
		{
			[NonSerialized]
			private Dna2 _dna2;

            /// <summary>
            /// A flag for running with no physical instrument
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// The volume to fill the DR pump from the oil reservoir (mcl)
            /// </summary>
            [DisplayName("Volume of oil to fill pump with (mcl)")]
            public int PumpFillVolume { get; set; }
            
            /// <summary>
            /// The volume to push with the pump (mcl)
            /// </summary>
            [DisplayName("Volume of oil to push the pump (mcl)")]
            public int PumpPushVolume { get; set; }

            /// <summary>
            /// Action timeout (ms)
            /// </summary>
            [DisplayName("Action timeout (ms)")]
            public int ActionTimeout { get; set; }


            /// <summary>
            /// The step's description
            /// </summary>
            /// <returns>The step's description</returns>
            public override string ToString()
			{
				return CheckForCloggedWasteStep.StepDescription;
			}

            /// <summary>
            /// Creates a new instance of <see cref="CheckForCloggedWasteStepPrototype"/>
            /// </summary>
            /// <param name="dna2">The dna2 instrument</param>
			public CheckForCloggedWasteStepPrototype(Dna2 dna2)
				: this()
			{
				_dna2 = dna2;
			}

            /// <summary>
            /// Creates a new instance of <see cref="CheckForCloggedWasteStepPrototype"/>
            /// </summary>
            public CheckForCloggedWasteStepPrototype()
            {
                // Defaults for new prototypes and for XML that leaves these values out: 500 mcl
                // fill and push and a 60 s action timeout.
                PumpFillVolume = 500;
                PumpPushVolume = 500;
                ActionTimeout = 60000; // 60 sec
            }

            /// <summary>
            /// Instantiates the step
            /// </summary>
            /// <param name="visitor">The instantiation visitor</param>
            /// <returns>An instance of <see cref="CheckForCloggedWasteStep"/></returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
			{
				var step = new CheckForCloggedWasteStep(_dna2, PumpFillVolume, PumpPushVolume, ActionTimeout, Simulation);
				return step;
			}

            /// <summary>
            /// Serializes the step
            /// </summary>
            /// <param name="dataStream">The data stream to serialize to</param>
            /// <param name="fileServices">File services</param>
			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer serializer = new XmlSerializer(typeof(CheckForCloggedWasteStepPrototype));
				serializer.Serialize(dataStream, this);
			}

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }
        }
	}
}
