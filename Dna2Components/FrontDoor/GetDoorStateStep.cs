/*
 * Reads the current state of one front door, entry or exit, from the front door board and exposes
 * it as a string output. The factory creates a prototype, or XML-deserializes one, holding the
 * door choice and the simulation flag. Instantiate builds a step from those settings and registers
 * GetDoorState as its output, which is read after Execute has stored the state. In simulation,
 * Execute contacts no hardware and the stored state stays at its default value.
 */
#region Using Directives

using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Xml.Serialization;

#endregion

namespace Dna2Components.FrontDoor
{
	public class GetDoorStateStep : IStep
	{
		#region Constants

		public const string StepDescription = "Front Door - Get The Door State";

		#endregion

		#region Attributes

		private Dna2 _dna2;

		private readonly FrontDoorType _doorToQuery;

		private bool _simulation;
		/// <summary>
		/// Set only by a non-simulated Execute; until then, or when simulating, it holds the enum's
		/// default (zero) value.
		/// </summary>
		private DoorState_e _doorState;
		/// <summary>
		/// Created anew by InitializeNodes on each non-simulated Execute, which must happen before
		/// the door service is queried.
		/// </summary>
		private NodeContainer FrontDoorBoard;
		#endregion

		#region Constructor

		public GetDoorStateStep(Dna2 dna2, FrontDoorType doorToQuery, bool simulation)
		{
			_dna2 = dna2;

			_doorToQuery = doorToQuery;

			_simulation = simulation;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs synchronously and returns an already completed task, so a StepFailedException is
		/// thrown straight out of the call.
		/// </summary>
		public Task Execute()
		{
			if (_simulation == false)
			{
				InitializeNodes();

				Response r = new Response();

				switch (_doorToQuery)
                {
					case FrontDoorType.Entry:
						{
							// The raw API reply passes through CheckForApiError together with the
							// step description and action text, and the State parameter is read
							// from the Response it returns.
							r = Dna2DLib.Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.GetEntryDoorState(), StepDescription, "getting the entry door state");
							break;
						}
					case FrontDoorType.Exit:
						{
							r = Dna2DLib.Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.GetExitDoorState(), StepDescription, "getting the exit door state");
							break;
						}
				}

				    // The decimal State value is truncated toward zero to uint, and a value
				    // outside the uint range throws OverflowException. For example, 2 becomes enum
				    // value 2, and GetDoorState later returns that member's name, or the bare
				    // number if no member has that value.
				    uint fr_state = (uint)r.ParameterByNameAsDecimal("State");

				    _doorState =(DoorState_e)fr_state;
			}

			return Task.FromResult<object>(null);
		}

		/// <summary>
		/// Passed as a delegate to DeclareStringOutput, so it runs when the output is read, not
		/// when the step is built.
		/// </summary>
		public string GetDoorState()
		{
			return (_doorState.ToString());
		}

		private void InitializeNodes()
		{
			FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
			// Checked here so that a missing service fails the step with a clear message before
			// any door query.
			if (FrontDoorBoard.FrontDoorService == null)
			{
				throw new StepFailedException(StepDescription, "FrontDoorService not available");
			}
		}
		#endregion
	}

	public class GetDoorStateStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public string Description
		{
			get { return GetDoorStateStep.StepDescription; }
		}

		internal GetDoorStateStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew()
		{
			return new GetDoorStateStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			var serializer = new XmlSerializer(typeof(GetDoorStateStepPrototype));
			var prototype =
				serializer.Deserialize(dataStream) as GetDoorStateStepPrototype;
			// XmlSerializer restores only the public Simulation and DoorToQuery values, so the
			// Dna2 link is attached here from the factory.
			prototype.Dna2 = _dna2;
			return prototype;
		}

		public class GetDoorStateStepPrototype : IStepPrototype
		{
			#region Attributes

			[NonSerialized]
			private Dna2 _dna2;

			private bool _simulation;
			private FrontDoorType _doorToQuery;

			#endregion

			#region Properties

			internal Dna2 Dna2 { set => _dna2 = value; }

			[DisplayName("Simulation"), StepInterfaces.Attributes.SimulationFlag]
			public bool Simulation { get => _simulation; set => _simulation = value; }

			[DisplayName("Front door to query")]
			public FrontDoorType DoorToQuery { get => _doorToQuery; set => _doorToQuery = value; }
			#endregion

			#region Methods

			public override string ToString()
			{
				return GetDoorStateStep.StepDescription;
			}

			public GetDoorStateStepPrototype(Dna2 dna2) :
				this()
			{
				_dna2 = dna2;
			}

			/// <summary>
			/// XmlSerializer also needs this parameterless constructor; values present in the XML
			/// then overwrite the Entry default.
			/// </summary>
			public GetDoorStateStepPrototype()
			{
				DoorToQuery = FrontDoorType.Entry;
			}

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				GetDoorStateStep step =
						new GetDoorStateStep(_dna2,
												DoorToQuery,
												Simulation);


				// Registers the step's GetDoorState method as the "Door State" string output.
				visitor.DeclareStringOutput(step.GetDoorState, "Door State", true);

				return step;
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				var serializer = new XmlSerializer(typeof(GetDoorStateStepPrototype));
				serializer.Serialize(dataStream, this);
			}

			#endregion
		}
	}
}
