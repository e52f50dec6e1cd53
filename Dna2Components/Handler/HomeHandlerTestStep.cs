/*
 * Runs handler homing repeatedly as a test step, once per configured iteration, with a factory and
 * an XML-serializable prototype like those of the single homing step. The prototype carries
 * Simulation and Iterations, and Instantiate copies both into the step along with the Dna2
 * instance that the factory attaches. Each iteration is a full call to Handler_Utils.HomeHandler,
 * so a timeout or error event asks the operator, and answering No throws and ends the loop early.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.Handler
{
	public class HomeHandlerTestStep : IStep
	{
		public const String StepDescription = "Handler - Homing Test";

		private Dna2 _dna2;
		private Int32 _iterations;
		private Boolean _simulation;

		private NodeContainer HandlerXAxis;

		public HomeHandlerTestStep(Dna2 dna2, Int32 iterations, Boolean simulation)
		{
			_dna2 = dna2;
			_iterations = iterations;
			_simulation = simulation;
		}

		public async Task Execute()
		{
			// In simulation nothing is sent to the board and the step succeeds.
			if (_simulation)
				return;
			// The node check runs before the loop, so a missing service fails the step even when
			// Iterations is zero or negative.
			InitializeNodes();

			// Each pass builds its own event set and sends its own Initialize. For example, with
			// Iterations = 3, three homings run one after another, and each waits for completion
			// or for the operator's answer before the next one starts.
			for (var i = 0; i < _iterations; ++i)
			{
				Handler_Utils.HomeHandler(HandlerXAxis, StepDescription);
			}
		}

		void InitializeNodes()
		{
			if (!_simulation)
			{
				HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);

				if (HandlerXAxis.HandlerMasterSvc == null)
				{
					throw new StepFailedException(StepDescription, "HandlerMasterSvc service is unavailable");
				}
			}
		}
	}

	public class HomeHandlerTestStepFactory : IStepFactory
	{
		private Dna2 _dna2;

		public string Description
		{
			get { return HomeHandlerTestStep.StepDescription; }
		}

		internal HomeHandlerTestStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew()
		{
			return new HomeHandlerTestStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(HomeHandlerTestStepPrototype));
			HomeHandlerTestStepPrototype instance = serializer.Deserialize(dataStream) as HomeHandlerTestStepPrototype;
			// The Dna2 instance is not in the XML, so it is reattached here before the prototype
			// is used.
			instance.Dna2 = _dna2;
			return instance;
		}

		public class HomeHandlerTestStepPrototype : IStepPrototype
		{
			[field: NonSerialized]
			Dna2 _dna2;

			internal Dna2 Dna2 { set { this._dna2 = value; } }

			[StepInterfaces.Attributes.SimulationFlag]
			[DisplayName("Simulation")]
			public Boolean Simulation { get; set; }

[DisplayName("Iterations")]
			public Int32 Iterations { get; set;}

			public HomeHandlerTestStepPrototype(Dna2 dna2)
				: this()
			{
				_dna2 = dna2;
// Only this constructor defaults Iterations to 1. The parameterless one leaves it at 0, so a
// deserialized prototype whose XML has no Iterations element homes zero times.
Iterations = 1;
			}

			public HomeHandlerTestStepPrototype()
			{
			}

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				return new HomeHandlerTestStep(_dna2, this.Iterations, this.Simulation);
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer serializer = new XmlSerializer(typeof(HomeHandlerTestStepPrototype));
				serializer.Serialize(dataStream, this);
			}

			public override string ToString()
			{
				return HomeHandlerTestStep.StepDescription;
			}
		}

	}
}
