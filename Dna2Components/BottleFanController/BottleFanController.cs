/*
 * Defines steps that drive the bottle and fan controller node through the Dna2 driver. Each step
 * comes with a factory and a nested prototype that holds the parameters a user edits. A factory
 * hands out prototypes, either new with defaults or loaded from XML, and attaches its driver to
 * them. A prototype's Instantiate copies its parameters into a step, and the step's Execute does
 * the hardware work. In simulation every Execute returns at once; otherwise it builds a
 * NodeContainer for the controller node, fails if the needed service is absent, and sends one
 * command. The three request steps also listen for a granted and a denied event and wait up to one
 * second for either, failing on a denial or a timeout.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;
using static Dna2DLib.Utils;
using System.ComponentModel;

namespace Dna2Components.BottleFanController
{
	/// <summary>
	/// Requests for DR waste from the Bottle and Fan Controller
	/// </summary>
	public class RequestWasteForDrStep : IStep
	{
        /// <summary>
        /// Shared text used by the factory's Description, by the prototype's ToString and by every
        /// StepFailedException this step throws, and passed to CheckForApiError with each command.
        /// </summary>
        public const string StepDescription = "BottleFanController - Request waste for DR";

		/// <summary>
		/// Event IDs on the controller's service for a granted and a denied DR waste request.
		/// Execute listens for both and tells them apart by ID.
		/// </summary>
		private const byte WasteRequestedEventId = 4;
		private const byte WasteDeniedEventId = 6;

		/// <summary>
		/// Wait limit for the reply event, 1000 ms, held in one static field shared by all
		/// instances of this class.
		/// </summary>
		private static uint _requestTimeout = 1000; // in ms

		private Dna2 _dna2;
		private readonly int _microLiters;
		private bool _simulation;
		/// <summary>
		/// Set by InitializeNodes on each real run and used right after to send the request; it
		/// stays null until then.
		/// </summary>
		private NodeContainer BottleAndFanController;

		/// <param name="dna2">The Dna2 driver.</param>
		/// <param name="simulation">Simulation flag</param>
		public RequestWasteForDrStep(Dna2 dna2, int microLiters, bool simulation)
		{
			_dna2 = dna2;
			_microLiters = microLiters;
			_simulation = simulation;
		}

        /// <summary>
        /// Execute the step.
        /// </summary>
        public Task Execute()
        {
            // In simulation the step returns a completed task at once, with no node lookup, no
            // events and no command.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // The node is resolved first, so a missing service fails the step before any listener
            // is activated or any command is sent.
            InitializeNodes();

            // The set holds both outcomes, the granted event here and the denied one added below,
            // so a single wait covers either reply.
            EventSet EventsToListenFor = new EventSet(
                new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, WasteRequestedEventId)
                );

            EventsToListenFor.Add(
                new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, WasteDeniedEventId)
                );

            // The set is activated before the request goes out, so a reply raised right after the
            // command is already being listened for.
            EventsToListenFor.Activate(EventSet.WaitTypes.Any);

			// The int volume is cast to uint in the default unchecked context, so a negative value
			// wraps; for example, -1 becomes 4294967295. The command's return code goes to
			// CheckForApiError together with the description and the action text.
			CheckForApiError(BottleAndFanController.BottleAndFanController.RequestWasteForDr((uint)_microLiters),
				StepDescription, "requesting DR waste");

			// Blocks the calling thread for up to 1000 ms. Execute does all its work synchronously
			// and only then returns an already completed task.
			bool requestSuccess = EventsToListenFor.Wait(_requestTimeout);

			// Only the first triggered event decides the outcome. If it carries the denied ID the
			// step fails; any other ID is taken as granted.
			if (requestSuccess)
			{
				// did we get denied?
				if (EventsToListenFor.EventsTriggered[0].EventId == WasteDeniedEventId)
				{
                    throw new StepFailedException(StepDescription, "DR waste request denied");
				}
			}
			else
			{
				// If no event arrives within the limit, the step fails the same way as on a
				// denial, but with its own message.
				throw new StepFailedException(StepDescription, "DR waste request timed out");
			}
			return Task.FromResult((object)null);
		}

		/// <summary>
		/// Creates a new container for the controller node on every call and checks that it exposes
		/// the BottleAndFanController service, throwing StepFailedException when it does not.
		/// </summary>
		private void InitializeNodes()
		{
			BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
			if (BottleAndFanController.BottleAndFanController == null)
			{
                throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
			}
		}
	}      

    /// <summary>
    /// Hands out prototypes for the DR waste step and gives each one the driver the factory was
    /// built with, since the driver is not part of the saved XML.
    /// </summary>
    public class RequestWasteForDrStepFactory : IStepFactory
    {
        /// <summary>
        /// Driver given to the factory at construction and passed to every prototype it creates or
        /// loads.
        /// </summary>
        private Dna2 _dna2;

        /// <param name="dna2">The Dna2 driver.</param>
        internal RequestWasteForDrStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get
            {
                // Same text the step uses in its errors and the prototype returns from ToString.
                return RequestWasteForDrStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new RequestWasteForDrStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RequestWasteForDrStepPrototype));
            // XmlSerializer builds the object through the public parameterless constructor and
            // then sets only the elements found in the stream, so a missing MicroLiters keeps its
            // default of 5.
            var step = serializer.Deserialize(dataStream) as RequestWasteForDrStepPrototype;
            // The driver is reattached after loading; without this the prototype would instantiate
            // a step holding a null driver.
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// Holds the parameters a user edits for one DR waste step and turns them into a runnable
        /// step. XmlSerializer saves and loads it through its public read/write properties.
        /// </summary>
        public class RequestWasteForDrStepPrototype : IStepPrototype
        {    
            /// <summary>
            /// The field is private and reachable only through a write-only internal property, so
            /// XmlSerializer, which handles public readable and writable members, leaves it out of
            /// the XML.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Write-only and internal, so only code in this assembly, such as the factory, can set
            /// it, and the serializer ignores it.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// Marked with SimulationFlag so it can be found by attribute. When true, the created
            /// step skips all hardware access.
            /// </summary>
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// Volume in microliters. It is sent to the controller as uint and defaults to 5.
            /// </summary>
            [DisplayName("Desired volume to send to waste")]
            public int MicroLiters { get; set; }
                        
            /// <summary>
            /// Used as the step's name wherever the prototype is shown as text.
            /// </summary>
            public override string ToString()
            {
                return RequestWasteForDrStep.StepDescription;
            }

            /// <summary>
            /// Chains to the parameterless constructor first so the defaults apply, then stores the
            /// driver.
            /// </summary>
            public RequestWasteForDrStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor. It also sets the default
            /// volume of 5 for new prototypes.
            /// </summary>
            public RequestWasteForDrStepPrototype()
            {
                // set defaults for parameters
                MicroLiters = 5;
            }

            /// <summary>
            /// The visitor is not used. Current property values are copied into a new step, so
            /// editing the prototype later does not change a step already created.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new RequestWasteForDrStep(_dna2, MicroLiters, Simulation);
                return step;
            }

            /// <summary>
            /// Writes Simulation and MicroLiters as XML; the file services are not used here.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RequestWasteForDrStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
	
    /// <summary>
    /// Requests for Bottle DG waste from the Bottle and Fan Controller
    /// </summary>
    public class RequestWasteForDgStep : IStep
    {
        public const string StepDescription = "BottleFanController - Request waste for DG";

        /// <summary>
        /// The DG request uses its own pair of event IDs, different from the DR step's, so each
        /// step reacts only to replies for its own kind of request.
        /// </summary>
        private const byte WasteRequestedEventId = 3;
        private const byte WasteDeniedEventId = 5;

        private static uint _requestTimeout = 1000; // in ms

        private Dna2 _dna2;
        /// <summary>
        /// Volume in microliters to request for DG waste, fixed when the step is created.
        /// </summary>
        private readonly int _microLiters;
        private bool _simulation;
        private NodeContainer BottleAndFanController;

        /// <param name="dna2">The Dna2 driver.</param>
        /// <param name="simulation">Simulation flag</param>
        public RequestWasteForDgStep(Dna2 dna2, int microLiters, bool simulation)
        {
            _dna2 = dna2;
            _microLiters = microLiters;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute the step.
        /// </summary>
        public Task Execute()
        {
            // Simulation returns at once, before any node or event is touched.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            InitializeNodes();

            EventSet EventsToListenFor = new EventSet(
                new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, WasteRequestedEventId)
                );

            EventsToListenFor.Add(
                new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, WasteDeniedEventId)
                );

            EventsToListenFor.Activate(EventSet.WaitTypes.Any);

            // Same sequence as the DR step: the listeners are active before this command, then a
            // single wait decides between granted, denied and timeout.
            CheckForApiError(BottleAndFanController.BottleAndFanController.RequestWasteForDg((uint)_microLiters),
                StepDescription, "requesting DG waste");

            bool requestSuccess = EventsToListenFor.Wait(_requestTimeout);

            // A true result with the denied event first still fails; a true result with the
            // granted event first lets the step finish.
            if (requestSuccess)
            {
                // did we get denied?
                if (EventsToListenFor.EventsTriggered[0].EventId == WasteDeniedEventId)
                {
                    throw new StepFailedException(StepDescription, "DG waste request denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "DG waste request timed out");
            }
            return Task.FromResult((object)null);
        }

        private void InitializeNodes()
        {
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleAndFanController.BottleAndFanController == null)
            {
                throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
            }
        }
    }      

    /// <summary>
    /// Factory for the DG waste step. Apart from the types, it works the same way as the DR
    /// factory.
    /// </summary>
    public class RequestWasteForDgStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <param name="dna2">The Dna2 driver.</param>
        internal RequestWasteForDgStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get
            {
                return RequestWasteForDgStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new RequestWasteForDgStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RequestWasteForDgStepPrototype));
            var step = serializer.Deserialize(dataStream) as RequestWasteForDgStepPrototype;
            // The loaded prototype gets this factory's driver, which the XML does not carry.
            step.Dna2 = _dna2;
            return step;
        }

        public class RequestWasteForDgStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Desired volume to send to waste")]
            public int MicroLiters { get; set; }

            public override string ToString()
            {
                return RequestWasteForDgStep.StepDescription;
            }

            public RequestWasteForDgStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The default volume of 5 applies to new prototypes and to loaded ones whose XML lacks
            /// MicroLiters.
            /// </summary>
            public RequestWasteForDgStepPrototype()
            {
                // set defaults for parameters
                MicroLiters = 5;
            }

            /// <summary>
            /// Copies MicroLiters and Simulation into a new DG step; the visitor is not used.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new RequestWasteForDgStep(_dna2, MicroLiters, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RequestWasteForDgStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }	

    /// <summary>
    /// Requests for DP oil from the Bottle and Fan Controller
    /// </summary>
    public class RequestProbesOilStep : IStep
    {
        public const string StepDescription = "BottleFanController - Request Probes oil";

        /// <summary>
        /// Granted and denied event IDs for the oil request. As with the waste steps, the set waits
        /// for whichever comes first.
        /// </summary>
        private const byte OilRequestedEventId = 15;
        private const byte OilDeniedEventId = 16;

        private static uint _requestTimeout = 1000; // in ms

        private Dna2 _dna2;
        private readonly int _microLiters;
        private bool _simulation;
        private NodeContainer BottleAndFanController;
                
        /// <param name="dna2">The Dna2 driver.</param>
        /// <param name="simulation">Simulation flag</param>
        public RequestProbesOilStep(Dna2 dna2, int microLiters, bool simulation)
        {
            _dna2 = dna2;
            _microLiters = microLiters;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute the step.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            InitializeNodes();

            EventSet EventsToListenFor = new EventSet(
                new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, OilRequestedEventId)
                );

            EventsToListenFor.Add(
                new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, OilDeniedEventId)
                );

            EventsToListenFor.Activate(EventSet.WaitTypes.Any);

            // The volume goes out as uint, so negative input wraps as in the waste steps. The
            // error text passed to CheckForApiError names the oil request.
            CheckForApiError(BottleAndFanController.BottleAndFanController.RequestProbesOil((uint)_microLiters),
                StepDescription, "requesting DG Probes oil");

            // Waits up to 1000 ms; false here means neither event arrived and leads to the timeout
            // failure below.
            bool requestSuccess = EventsToListenFor.Wait(_requestTimeout);

            if (requestSuccess)
            {
                // did we get denied?
                if (EventsToListenFor.EventsTriggered[0].EventId == OilDeniedEventId)
                {
                    throw new StepFailedException(StepDescription, "DG Probes oil request denied");
                }
            }
            else
            {
                throw new StepFailedException(StepDescription, "DG Probes oil request timed out");
            }
            return Task.FromResult((object)null);
        }

        private void InitializeNodes()
        {
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleAndFanController.BottleAndFanController == null)
            {
                throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
            }
        }
    }      

    /// <summary>
    /// Creates and loads oil request prototypes and attaches its driver to each one.
    /// </summary>
    public class RequestProbesOilStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <param name="dna2">The Dna2 driver.</param>
        internal RequestProbesOilStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get
            {
                return RequestProbesOilStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new RequestProbesOilStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RequestProbesOilStepPrototype));
            var step = serializer.Deserialize(dataStream) as RequestProbesOilStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// Parameters for one oil request step. As with the waste prototypes, only the public
        /// properties Simulation and MicroLiters are saved.
        /// </summary>
        public class RequestProbesOilStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Desired volume to send to waste")]
            public int MicroLiters { get; set; }

            public override string ToString()
            {
                return RequestProbesOilStep.StepDescription;
            }

            public RequestProbesOilStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public RequestProbesOilStepPrototype()
            {
                // set defaults for parameters
                MicroLiters = 5;
            }

            /// <summary>
            /// Builds an oil step from the current volume and simulation flag.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new RequestProbesOilStep(_dna2, MicroLiters, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RequestProbesOilStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    /// <summary>
    /// Set Valve State from the Bottle and Fan Controller
    /// </summary>
    public class SetValveStateStep : IStep
    {
        public const string StepDescription = "BottleFanController - Set Specified Valve State";

        private static uint _requestTimeout = 1000; // in ms

        private Dna2 _dna2;
        /// <summary>
        /// Valve number as set in the prototype. It is cast to byte when sent, so only its low
        /// eight bits reach the controller; for example, 257 goes out as 1.
        /// </summary>
        private readonly uint _valveId;
        private readonly OnOff_e _state;
        private bool _simulation;
        private NodeContainer BottleAndFanController;

        /// <param name="dna2">The Dna2 driver.</param>
        /// <param name="simulation">Simulation flag</param>
        public SetValveStateStep(Dna2 dna2, uint valveId, OnOff_e state, bool simulation)
        {
            _dna2 = dna2;
            _valveId = valveId;
            _state = state;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute the step.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing runs, including the UNKNOWN check, so a UNKNOWN state passes
            // silently there.
            if (!_simulation)
            {
                // The node lookup runs before the state check, so a missing service is reported
                // ahead of an invalid state.
                InitializeNodes();

                // UNKNOWN is the prototype default. A step left at that default fails at run time
                // outside simulation, before any command is sent.
                if (_state == OnOff_e.UNKNOWN)
                {
                    throw new StepFailedException(StepDescription, _state.ToString() + " is not a valid state");
                }

                // Valve ID and state both go out as single bytes, and no event is awaited
                // afterwards. The action text names the valve and the state, for example " setting
                // valve 2 to " followed by the state name.
                CheckForApiError(BottleAndFanController.BottleAndFanController.SetValveState((byte)_valveId, (byte)_state),
                    StepDescription, " setting valve " + _valveId.ToString() + " to " + _state.ToString());
            }
            return Task.FromResult((object)null);
        }

        /// <summary>
        /// Same lookup as the other steps: a new container per run, and StepFailedException when
        /// the service is missing.
        /// </summary>
        private void InitializeNodes()
        {
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleAndFanController.BottleAndFanController == null)
            {
                throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
            }
        }
    }

    /// <summary>
    /// Factory for valve steps; new prototypes start at valve 1 with state UNKNOWN.
    /// </summary>
    public class SetValveStateStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <param name="dna2">The Dna2 driver.</param>
        internal SetValveStateStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get
            {
                return SetValveStateStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new SetValveStateStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SetValveStateStepPrototype));
            // The driver is not stored in the XML and is reattached here after loading. A missing
            // State element leaves UNKNOWN.
            var step = serializer.Deserialize(dataStream) as SetValveStateStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// Parameters for one valve command: the simulation flag, the valve number and the state,
        /// all saved as public properties.
        /// </summary>
        public class SetValveStateStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Valve ID (1 - 5")]
            public uint ValveId { get; set; }

            [DisplayName("State (On/Off)")]
            public OnOff_e State { get; set; }

            public override string ToString()
            {
                return SetValveStateStep.StepDescription;
            }

            public SetValveStateStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// State defaults to UNKNOWN, which Execute rejects, so the user has to pick On or
            /// Off.
            /// </summary>
            public SetValveStateStepPrototype()
            {
                // set defaults for parameters
                State = OnOff_e.UNKNOWN;
                // Valve 1 is the starting number. Nothing here limits the range; the value is only
                // narrowed to a byte at run time.
                ValveId = 1;
            }

            /// <summary>
            /// ValveId and State are copied as they stand, UNKNOWN included. The rejection happens
            /// later in Execute, and only outside simulation.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetValveStateStep(_dna2, ValveId, State, Simulation);
                return step;
            }

            /// <summary>
            /// Writes Simulation, ValveId and State to XML.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SetValveStateStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    /// <summary>
    /// Set the Liquid Level Sensor Teach state from the Bottle and Fan Controller
    /// </summary>
    public class SetLiquidLevelSensorTeachStep : IStep
    {
        public const string StepDescription = "BottleFanController - Set Liquid Level Sensor Teach";

        private static uint _requestTimeout = 1000; // in ms

        private Dna2 _dna2;
        /// <summary>
        /// The only command parameter, sent to the controller as a single byte after the UNKNOWN
        /// check.
        /// </summary>
        private readonly OnOff_e _state;
        private bool _simulation;
        private NodeContainer BottleAndFanController;

        /// <param name="dna2">The Dna2 driver.</param>
        /// <param name="simulation">Simulation flag</param>
        public SetLiquidLevelSensorTeachStep(Dna2 dna2, OnOff_e state, bool simulation)
        {
            _dna2 = dna2;
            _state = state;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute the step.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing runs, including the UNKNOWN check below.
            if (!_simulation)
            {
                // The service check comes first, then the state check, then the single command; no
                // event is awaited.
                InitializeNodes();

                // UNKNOWN is the prototype default, so the state must be set explicitly before a
                // real run.
                if (_state == OnOff_e.UNKNOWN)
                {
                    throw new StepFailedException(StepDescription, _state.ToString() + " is not a valid state");
                }

                // The action text names the requested state, so a failure report says which state
                // was being set.
                CheckForApiError(BottleAndFanController.BottleAndFanController.SetLiquidLevelSensorTeach((byte)_state),
                    StepDescription, " setting the level sensor teach state to " + _state.ToString());
            }
            return Task.FromResult((object)null);
        }

        private void InitializeNodes()
        {
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleAndFanController.BottleAndFanController == null)
            {
                throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
            }
        }
    }

    /// <summary>
    /// Factory for teach steps; it attaches its driver to each new or loaded prototype.
    /// </summary>
    public class SetLiquidLevelSensorTeachStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <param name="dna2">The Dna2 driver.</param>
        internal SetLiquidLevelSensorTeachStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get
            {
                return SetLiquidLevelSensorTeachStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new SetLiquidLevelSensorTeachStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SetLiquidLevelSensorTeachStepPrototype));
            var step = serializer.Deserialize(dataStream) as SetLiquidLevelSensorTeachStepPrototype;
            // Reattaches the driver. A State element missing from the XML leaves the UNKNOWN
            // default, which Execute rejects outside simulation.
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// Holds the simulation flag and the teach state, saved as XML through the public
        /// properties.
        /// </summary>
        public class SetLiquidLevelSensorTeachStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }
                       
            [DisplayName("State (On/Off)")]
            public OnOff_e State { get; set; }

            public override string ToString()
            {
                return SetLiquidLevelSensorTeachStep.StepDescription;
            }

            public SetLiquidLevelSensorTeachStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// State defaults to UNKNOWN, which Execute rejects outside simulation.
            /// </summary>
            public SetLiquidLevelSensorTeachStepPrototype()
            {
                // set defaults for parameters
                State = OnOff_e.UNKNOWN;
            }

            /// <summary>
            /// Passes State through unchanged; an UNKNOWN state only fails when the step runs
            /// outside simulation.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetLiquidLevelSensorTeachStep(_dna2, State, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SetLiquidLevelSensorTeachStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    /// <summary>
    /// Set the Exhaust Fans from the Bottle and Fan Controller
    /// </summary>
    public class SetFansStep : IStep
    {
        public const string StepDescription = "BottleFanController - Control the Fans";

        /// <summary>
        /// Per-fan choice. DontCare leaves a fan's two command bits clear; On and Off both set the
        /// upper bit of the pair, and On also sets the lower one.
        /// </summary>
        public enum FanState
        {
            On,
            Off,
            DontCare
        }

        private static uint _requestTimeout = 1000; // in ms

        private Dna2 _dna2;
        /// <summary>
        /// One FanState per fan, copied from the prototype and encoded into a bitfield in Execute.
        /// </summary>
        private readonly FanState _fan1State;
        private readonly FanState _fan2State;
        private readonly FanState _fan3State;
        private bool _simulation;
        private NodeContainer BottleAndFanController;

        /// <param name="dna2">The Dna2 driver.</param>
        /// <param name="simulation">Simulation flag</param>
        public SetFansStep(Dna2 dna2, FanState fan1State, FanState fan2State, FanState fan3state,  bool simulation)
        {
            _dna2 = dna2;
            _fan1State = fan1State;
            _fan2State = fan2State;
            _fan3State = fan3state;

            _simulation = simulation;
        }

        /// <summary>
        /// Execute the step.
        /// </summary>
        public Task Execute()
        {
            // Outside simulation the fans command is built and sent. In simulation nothing happens
            // and the task completes.
            if (!_simulation)
            {
                InitializeNodes();

                // bit 0,1 fan 1 control,  bits 2,3, fan2, bits 4, 5 fan 3
                uint command = 0;

                // Fan 1 starts the word: DontCare gives 0, On gives 0x03 and Off gives 0x02. This
                // is an assignment rather than an OR, so fan 1 sets bits 0 and 1 outright.
                switch(_fan1State)
                {
                    case FanState.DontCare:
                    {
                        command = 0;
                        break;
                    }
                    case FanState.On:
                    {
                        command = 0x03;
                        break;
                    }
                    case FanState.Off:
                    {
                        command = 0x02;
                        break;
                    }
                }

                // Fan 2 is ORed into bits 2 and 3. For DontCare the mask 0x03 keeps only fan 1's
                // bits, which leaves bits 2 and 3 clear since nothing has set them yet.
                switch (_fan2State)
                {
                    case FanState.DontCare:
                    {
                        command = command & 0x03;
                        break;
                    }
                    case FanState.On:
                    {
                        command = command | 0x0C;
                        break;
                    }
                    case FanState.Off:
                    {
                        command = command | 0x08;
                        break;
                    }
                }
                // Fan 3 fills bits 4 and 5, and for DontCare the mask 0x0F keeps fans 1 and 2.
                // Example: fan 1 On, fan 2 DontCare and fan 3 Off give 0x03, then 0x03 & 0x03 =
                // 0x03, then 0x03 | 0x20 = 0x23.
                switch (_fan3State)
                {
                    case FanState.DontCare:
                    {
                        command = command & 0x0F;
                        break;
                    }
                    case FanState.On:
                    {
                        command = command | 0x30;
                        break;
                    }
                    case FanState.Off:
                    {
                        command = command | 0x20;
                        break;
                    }
                }
                
                // The highest possible value is 0x3F, with all three fans On, so the cast to byte
                // loses nothing; all DontCare sends 0.
                CheckForApiError(BottleAndFanController.BottleAndFanController.SetFans((byte)command),
                    StepDescription, " settting the the fans");

            }
            return Task.FromResult((object)null);
        }
        /// <summary>
        /// Resolves the controller node and its service before the command word is built.
        /// </summary>
        private void InitializeNodes()
        {
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleAndFanController.BottleAndFanController == null)
            {
                throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
            }
        }
    }
        
    /// <summary>
    /// Factory for fan steps; new prototypes start with every fan at DontCare.
    /// </summary>
    public class SetFansStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <param name="dna2">The Dna2 driver.</param>
        internal SetFansStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get
            {
                return SetFansStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new SetFansStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SetFansStepPrototype));
            var step = serializer.Deserialize(dataStream) as SetFansStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// Saves the three fan states and the simulation flag as XML through the public properties.
        /// </summary>
        public class SetFansStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Fan 1 State")]
            public SetFansStep.FanState Fan1State { get; set; }

            [DisplayName("Fan 2 State")]
            public SetFansStep.FanState Fan2State { get; set; }

            [DisplayName("Fan 3 State")]
            public SetFansStep.FanState Fan3State { get; set; }

            public override string ToString()
            {
                return SetFansStep.StepDescription;
            }

            public SetFansStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// All fans default to DontCare, which sends a command word of 0 if left unchanged.
            /// </summary>
            public SetFansStepPrototype()
            {
                // set defaults for parameters
                Fan1State = SetFansStep.FanState.DontCare;
                Fan2State = SetFansStep.FanState.DontCare;
                Fan3State = SetFansStep.FanState.DontCare;
            }

            /// <summary>
            /// Copies the three fan states in order into the new step; the visitor is not used.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetFansStep(_dna2, Fan1State, Fan2State, Fan3State, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SetFansStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    /// <summary>
    /// Starts the waste pump through the controller's manufacturing-test service rather than its
    /// normal service. It takes no parameters beyond the simulation flag and sends one command
    /// without waiting for any event.
    /// </summary>
    public class StartPeristalticPumpStep : IStep
    {
        public const string StepDescription = "BottleFanController - Start the peristaltic pump";
        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Container for the controller node, set by InitializeNodes on each real run.
        /// </summary>
        private NodeContainer BottleFanController;

        public StartPeristalticPumpStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // Simulation skips the lookup and the command and returns a completed task.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            InitializeNodes();

            // Uses BottleAndFanControllerMfgTest, the service that InitializeNodes checked, not
            // BottleAndFanController.
            CheckForApiError(BottleFanController.BottleAndFanControllerMfgTest.StartWastePump(),
                StepDescription, "starting the peristaltic pump");

            return Task.FromResult((object)null);
        }

        /// <summary>
        /// Unlike the other steps, this lookup checks for the manufacturing-test service and fails
        /// with its own message when that service is missing.
        /// </summary>
        private void InitializeNodes()
        {
            BottleFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleFanController.BottleAndFanControllerMfgTest == null)
            { 
                throw new StepFailedException(StepDescription, "BottleAndFanControllerMfgTest service not available");
            }
        }
    }
}
