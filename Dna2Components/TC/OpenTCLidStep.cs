/*
 * Sends an open-lid command to the TC local controller and turns the controller's reply events
 * into a pass or a StepFailedException. Execute resolves the node, starts WaitForLidOpen on a pool
 * thread, sends OpenLid, then polls until the waiter reports back through _done,
 * _lidOpenedSuccessfully and _failureDescription. The factory keeps a Dna2 instance and attaches
 * it to each prototype it creates or deserializes, because only Simulation and Timeout are written
 * to XML.
 */
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;

using System.Threading.Tasks;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.IO;
using System.ComponentModel.Composition;
//Externals
using Dna2DLib;
using Lib;

namespace Dna2Components.TC
{
	/// <summary>
	/// Opens the TC lid and waits for either a LidOpened or a TcLidError event from the local
	/// controller, up to the timeout. Does nothing in simulation.
	/// </summary>
	public class OpenTCLidStep : IStep
	{
		#region Fields
		public const string StepDescription = "TC - Open Lid";

		private Dna2 _dna2;
		private bool _simulation;
		private uint _timeout;
		private NodeContainer TCLocalController;
		private bool _lidOpenedSuccessfully = false;
		private volatile bool _done = false;
		private string _failureDescription = "";
		#endregion

		#region Constructors
		public OpenTCLidStep(Dna2 dna2, uint timeout, bool simulation)
		{
			_dna2 = dna2;
			_timeout = timeout;
			_simulation = simulation;
		}
		#endregion

		#region Execute Methods
		public async Task Execute()
		{
			if (!_simulation)
			{
				InitializeNodes();

				// Wait for LidOpened event to occur, up to the maximum wait time _timeout:
				Func<Task> waitForLidOpen = async () => WaitForLidOpen();
				// Task.Run with a Func<Task> returns a task that completes when the lambda's task
				// does, so awaiting waiter later waits for WaitForLidOpen itself.
				Task waiter = Task.Run(waitForLidOpen);

				// Open the lid
				Utils.CheckForApiError(TCLocalController.TcService.OpenLid(), StepDescription, "opening the TC lid");

				// Polls the flag the waiter sets; _done is written on another thread and is volatile.
				while (!_done && !waiter.IsCompleted)
				{
					await Task.Delay(100);
				}
				// Awaiting the waiter after the poll rethrows any exception raised inside
				// WaitForLidOpen and makes sure its writes to the result fields have finished
				// before they are read.
				await waiter;

				if (!_lidOpenedSuccessfully)
				{
					throw new StepFailedException(StepDescription, _failureDescription);
				}
			}
		}
		#endregion

		#region Utility Methods
		/// <summary>
		/// Sets _failureDescription and _lidOpenedSuccessfully before _done; the result is read
		/// once _done turns true.
		/// </summary>
		private void WaitForLidOpen()
		{
			Event eventLidOpened = new Event(NodeIds.TCLocalController,
											 ServiceTypes.TcService,
											 (byte)TcServiceEvents.LidOpened);

			Event eventError = new Event(NodeIds.TCLocalController,
										 ServiceTypes.TcService,
										 (byte)TcServiceEvents.TcLidError);

			// Both events go into one set so that either can end the wait under WaitTypes.Any
			// below.
			EventSet events = new EventSet(eventLidOpened);

			events.Add(eventError);

			if (!events.IsValid())
			{
				_lidOpenedSuccessfully = false;
				_failureDescription = "TC lid opened event list malformed";
			}

			events.Activate(EventSet.WaitTypes.Any);

			// _timeout comes from the prototype's Timeout, shown to users in milliseconds; the
			// code treats a false result as a timeout.
			bool waitResult = events.Wait(_timeout);

			if (waitResult)
			{
				// Only the first triggered event decides the outcome; any event other than
				// LidOpened, which in this set means TcLidError, counts as a failure.
				if (events.EventsTriggered[0].EventId == eventLidOpened.EventId)
				{
					_lidOpenedSuccessfully = true;
				}
				else
				{
					// The event id is cast back to TcServiceEvents so the message names the event,
					// for example "Event TcLidError occurred while waiting for the TC lid to
					// open".
					string failureEvent = ((TcServiceEvents)events.EventsTriggered[0].EventId).ToString();
					_lidOpenedSuccessfully = false;
					_failureDescription = "Event " + failureEvent + " occurred while waiting for the TC lid to open";
				}
			}
			else
			{
				_lidOpenedSuccessfully = false;
				_failureDescription = "Wait on event timed out with no response from the TC";
			}
			_done = true;
		}

		private void InitializeNodes()
		{
			// Execute calls this first; it builds a new container on each run and fails the step
			// when the node exposes no TcService.
			TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
			if (TCLocalController.TcService == null)
			{
				throw new StepFailedException(StepDescription, "TcService service not available");
			}
		}
		#endregion
	}

	public class OpenTCLidStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public class OpenTCLidStepPrototype : IStepPrototype
		{
			// Fields:

			[NonSerialized]
			private Dna2 _dna2;

			private bool _simulation;
			private uint _timeout;

			// Properties:
			internal Dna2 Dna2 { set { this._dna2 = value; } }

			[DisplayName("Simulation")]
			[StepInterfaces.Attributes.SimulationFlag]
			public bool Simulation
			{
				get { return this._simulation; }
				set { this._simulation = value; }
			}

			[DisplayName("Timeout (ms)")]
			public uint Timeout
			{
				get
				{
					return this._timeout;
				}
				set
				{
					this._timeout = value;
				}
			}

			#region Constructors
			public override string ToString()
			{
				return OpenTCLidStep.StepDescription;
			}
			/// <summary>
			/// Used by CreateNew; it chains to the parameterless constructor that XmlSerializer
			/// requires for deserialization.
			/// </summary>
			public OpenTCLidStepPrototype(Dna2 dna2) : this()
			{
				this._dna2 = dna2;
			}
			public OpenTCLidStepPrototype() { }
			#endregion

			#region IStepParameterized

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				var step = new OpenTCLidStep(_dna2, Timeout, Simulation);
				return step;
			}
			public void Serialize(global::System.IO.Stream dataStream, ISerializeFileService fileServices)
			{
				var serializer = new XmlSerializer(typeof(OpenTCLidStepPrototype));
				serializer.Serialize(dataStream, this);
			}

			#endregion
		}

		internal OpenTCLidStepFactory(Dna2 dna2)
		{
			this._dna2 = dna2;
		}
		public string Description { get { return OpenTCLidStep.StepDescription; } }

		public IStepPrototype CreateNew()
		{
			return new OpenTCLidStepPrototype(this._dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			var serializer = new XmlSerializer(typeof(OpenTCLidStepPrototype));
			var prototype = serializer.Deserialize(dataStream) as OpenTCLidStepPrototype;
			// XmlSerializer writes only public read/write properties, so the internal Dna2 setter
			// never appears in the stream and the factory's instance has to be attached here
			// before Instantiate can pass it to the step.
			prototype.Dna2 = this._dna2;
			return prototype;
		}
	}
}
