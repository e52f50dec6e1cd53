/*
 * Sends a temporary approach distance to the TcService of the TC local controller, or does nothing
 * when the simulation flag is set. The prototype holds the distance as a double and passes it
 * unchanged to the step, which narrows it to float for the ApproachPosition call. The factory
 * supplies its Dna2 instance to new and deserialized prototypes. Only Simulation and
 * ApproachDistance go through XmlSerializer.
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

namespace Dna2Components.TC
{
	/// <summary>
	/// Implementation of IStep:
	/// </summary>
	public class SetTemporaryApproachDistanceStep : IStep
	{
		#region Fields
		public const string StepDescription = "TC - Set temporary approach distance";
		private Dna2 _dna2;
		private readonly double _approachDistance;
		private bool _simulation;
		private NodeContainer TCLocalController;
		#endregion
		#region Constructors	
		public SetTemporaryApproachDistanceStep(Dna2 dna2, double approachDistance, bool simulation)
		{
			_dna2 = dna2;
			_approachDistance = approachDistance;
			_simulation = simulation;
		}
		#endregion

		/// <summary>
		/// Like the sibling steps, this one skips contacting the TC when the simulation flag is set.
		/// </summary>
		public Task Execute()
		{
			if (_simulation)
			{
				return Task.FromResult<object>(null);
			}
			// The node container is resolved on every run, and a missing TcService fails the step
			// before any command is sent.
			InitializeNodes();
			var approachPositionResponse = Utils.CheckForApiError(
				TCLocalController.TcService.ApproachPosition((float)_approachDistance), StepDescription, "setting the approach distance");
			// Since Execute is not async, any exception thrown above reaches the caller directly
			// rather than through the returned task.
			return Task.FromResult<object>(null);
		}

		private void InitializeNodes()
		{
			TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
			if (TCLocalController.TcService == null)
			{
				throw new StepFailedException(StepDescription, "TcService service not available");
			}
		}
	}

	public class SetTemporaryApproachDistanceStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public class SetTemporaryApproachDistanceStepPrototype : IStepPrototype
		{
			// Fields:
			[NonSerialized]
			private Dna2 _dna2;

			// Step parameters:
			private bool _simulation;
			private double _approachDistance;

			// Properties:

			internal Dna2 Dna2 { set { this._dna2 = value; } }

			[DisplayName("Simulation")]
			[StepInterfaces.Attributes.SimulationFlag]
			public bool Simulation
			{
				get { return this._simulation; }
				set { this._simulation = value; }
			}
			[DisplayName("Temporary Approach Distance (mm)")]
			public double ApproachDistance
			{
				get
				{
					return this._approachDistance;
				}
				set
				{
					this._approachDistance = value;
				}
			}

			#region Constructors

			public override string ToString()
			{
				return SetTemporaryApproachDistanceStep.StepDescription;
			}

			/// <summary>
			/// CreateNew uses this constructor; the parameterless one it chains to is also the one
			/// XmlSerializer requires.
			/// </summary>
			public SetTemporaryApproachDistanceStepPrototype(Dna2 dna2) : this()
			{
				this._dna2 = dna2;
			}
			public SetTemporaryApproachDistanceStepPrototype()
			{
				// The default distance is 0, and XmlSerializer overwrites it when ApproachDistance
				// is present in the stream.
				ApproachDistance = 0.0f;
			}
			#endregion
			#region IStepParameterized

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				var step = new SetTemporaryApproachDistanceStep(_dna2, ApproachDistance, Simulation);
				return step;
			}
			public void Serialize(global::System.IO.Stream dataStream, ISerializeFileService fileServices)
			{
				var serializer = new XmlSerializer(typeof(SetTemporaryApproachDistanceStepPrototype));
				serializer.Serialize(dataStream, this);
			}

			#endregion
		}

		internal SetTemporaryApproachDistanceStepFactory(Dna2 dna2)
		{
			this._dna2 = dna2;
		}
		public string Description { get { return SetTemporaryApproachDistanceStep.StepDescription; } }

		public IStepPrototype CreateNew()
		{
			return new SetTemporaryApproachDistanceStepPrototype(this._dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			var serializer = new XmlSerializer(typeof(SetTemporaryApproachDistanceStepPrototype));
			var prototype = serializer.Deserialize(dataStream) as SetTemporaryApproachDistanceStepPrototype;
			// The Dna2 field is never serialized, so it is reattached here; without this,
			// Instantiate would hand the step a null Dna2.
			prototype.Dna2 = this._dna2;
			return prototype;
		}
	}
}
