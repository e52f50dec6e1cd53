/*
 * Drives one front door, entry or exit, to its home position and fails unless the matching homed
 * event comes back. The factory creates a prototype, or XML-deserializes one, holding the door, a
 * millisecond timeout and the simulation flag, and Instantiate copies these into a new
 * HomeDoorStep. Execute builds the board node container, hands the board, door, description and
 * timeout to FrontDoorUtils.HomeDoor, and checks the event it returns. With simulation on, no
 * hardware is touched and the step succeeds at once.
 */
#region Using Directives

using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System.Threading.Tasks;

using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Xml.Serialization;

#endregion

namespace Dna2Components.FrontDoor
{
	public class HomeDoorStep : IStep
	{
		#region Constants

		public const string StepDescription = "Front Door - Home Door";

		#endregion

		#region Attributes

		private Dna2 _dna2;

		private readonly FrontDoorType _doorToHome;
		/// <summary>
		/// Passed unchanged to FrontDoorUtils.HomeDoor; the prototype labels it in milliseconds and
		/// defaults it to 30000.
		/// </summary>
		private readonly uint _timeout;

		private bool _simulation;
		private NodeContainer FrontDoorBoard;
		#endregion

		#region Constructor

		public HomeDoorStep(Dna2 dna2, FrontDoorType doorToHome, uint timeout, bool simulation)
		{
			_dna2 = dna2;

			_doorToHome = doorToHome;
			_timeout = timeout;

			_simulation = simulation;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs synchronously and returns an already completed task; a failure is thrown as
		/// StepFailedException directly from this call.
		/// </summary>
		public Task Execute()
		{
			if (_simulation == false)
			{
				InitializeNodes();

				FrontDoorServiceEvents res = FrontDoorUtils.HomeDoor(FrontDoorBoard, _doorToHome, StepDescription, _timeout);
				// Only the homed event for the door being homed counts as success. Any other
				// returned event fails the step, and that event is included in the message.
				if ((_doorToHome == FrontDoorType.Entry) && (res != FrontDoorServiceEvents.EntryDoorHomed))
				{
					throw new StepFailedException(StepDescription, "Homing the entry door failed:  " + res);
				}

				// For example, homing the exit door and getting EntryDoorHomed back fails here,
				// with that event named in the message.
				if ((_doorToHome == FrontDoorType.Exit) && (res != FrontDoorServiceEvents.ExitDoorHomed))
				{
					throw new StepFailedException(StepDescription, "Homing the exit door failed:  " + res);
				}
			}

			return Task.FromResult<object>(null);
		}
		private void InitializeNodes()
		{
			// Rebuilt from the step's Dna2 instance on every non-simulated run, before homing
			// starts.
			FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
		}
		#endregion
	}

	public class HomeDoorStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public string Description
		{
			get { return HomeDoorStep.StepDescription; }
		}

		internal HomeDoorStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew()
		{
			return new HomeDoorStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			var serializer = new XmlSerializer(typeof(HomeDoorStepPrototype));
			var prototype =
				serializer.Deserialize(dataStream) as HomeDoorStepPrototype;
			// Only public read/write properties come back from the XML, so the Dna2 link is
			// reattached from the factory afterwards.
			prototype.Dna2 = _dna2;
			return prototype;
		}

		public class HomeDoorStepPrototype : IStepPrototype
		{
			#region Attributes

			[NonSerialized]
			private Dna2 _dna2;

			private bool _simulation;
			private FrontDoorType _doorToHome;
			private uint _timeout;

			#endregion

			#region Properties

			internal Dna2 Dna2 { set => _dna2 = value; }

			[DisplayName("Simulation"), StepInterfaces.Attributes.SimulationFlag]
			public bool Simulation { get => _simulation; set => _simulation = value; }

			[DisplayName("Front door to home")]
			public FrontDoorType DoorToHome { get => _doorToHome; set => _doorToHome = value; }

			[DisplayName("Timeout (ms)")]
			public uint Timeout { get => _timeout; set => _timeout = value; }
			#endregion

			#region Methods

			public override string ToString()
			{
				return HomeDoorStep.StepDescription;
			}

			public HomeDoorStepPrototype(Dna2 dna2) :
				this()
			{
				_dna2 = dna2;
			}

			/// <summary>
			/// XmlSerializer needs this constructor; the Entry door and 30000 ms defaults remain
			/// only for values missing from the XML.
			/// </summary>
			public HomeDoorStepPrototype()
			{
				DoorToHome = FrontDoorType.Entry;
				Timeout = 30000;
			}

			/// <summary>
			/// Creates a fresh step from the current property values. It declares no outputs, so
			/// success or failure is the step's only result.
			/// </summary>
			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				HomeDoorStep step =
						new HomeDoorStep(_dna2,
											DoorToHome,
											Timeout,
											Simulation);

				return step;
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				var serializer = new XmlSerializer(typeof(HomeDoorStepPrototype));
				serializer.Serialize(dataStream, this);
			}

			#endregion
		}
	}
}
