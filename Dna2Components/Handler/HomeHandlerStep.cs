/*
 * Homes the handler as a single sequence step, with a factory and an XML-serializable prototype
 * that create it. The factory makes prototypes either new or from an XML stream, and in both cases
 * gives them the Dna2 instance, which is not part of the XML. Instantiate passes that instance and
 * the Simulation flag to a new step. When not simulating, Execute resolves the handler X-axis node
 * and then calls Handler_Utils.HomeHandler, whose StepFailedException reaches the caller
 * unchanged.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Xml.Serialization;
using System.IO;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Dna2Components.Handler
{
	public class HomeHandlerStep : StepInterfaces.IStep
	{
		public const String StepDescription = "Handler - Home";

		private Dna2 _dna2;
		private Boolean _simulation;

		private NodeContainer HandlerXAxis;

		public HomeHandlerStep(Dna2 dna2, Boolean simulation)
		{
			_dna2 = dna2;
			_simulation = simulation;
		}

		public async Task Execute()
		{
			// In simulation nothing is sent to the board and the step succeeds.
			if (_simulation)
				return;
			// The node is resolved at execute time, not in the constructor, so a missing
			// HandlerMasterSvc fails the step run rather than step creation.
			InitializeNodes();

			Handler_Utils.HomeHandler(HandlerXAxis, StepDescription);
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

	public class HomeHandlerStepFactory : StepInterfaces.IStepFactory
	{
		private Dna2 _dna2;

		public string Description
		{
			get { return HomeHandlerStep.StepDescription; }
		}

		internal HomeHandlerStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew()
		{
			return new HomeHandlerStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(HomeHandlerStepPrototype));
			HomeHandlerStepPrototype instance = serializer.Deserialize(dataStream) as HomeHandlerStepPrototype;
			// XmlSerializer leaves _dna2 unset, so the factory's instance is attached here. If the
			// stream holds another type, the as-cast yields null and this line throws.
			instance.Dna2 = _dna2;
			return instance;
		}

		public class HomeHandlerStepPrototype : IStepPrototype
		{
			[field: NonSerialized]
			Dna2 _dna2;

			internal Dna2 Dna2 { set { this._dna2 = value; } }

			[SimulationFlag]
			[DisplayName("Simulation")]
			public Boolean Simulation { get; set; }

			public HomeHandlerStepPrototype(Dna2 dna2)
				: this()
			{
				_dna2 = dna2;
			}

			/// <summary>
			/// XmlSerializer needs this parameterless constructor. A prototype made through it has
			/// no Dna2 until the factory sets one.
			/// </summary>
			public HomeHandlerStepPrototype()
			{
			}

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				return new HomeHandlerStep(_dna2, Simulation);
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer serializer = new XmlSerializer(typeof(HomeHandlerStepPrototype));
				serializer.Serialize(dataStream, this);
			}

			public override string ToString()
			{
				return HomeHandlerStep.StepDescription;
			}
		}

	}
}
