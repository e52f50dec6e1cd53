/*
 * Writes the lid load cell's volts-per-pound calibration to the TC local controller's TcService
 * and then asks the service to save its configuration. Both calls are skipped in simulation. The
 * prototype keeps Simulation and VoltsPerPound for XML storage, and the factory gives each new or
 * deserialized prototype its Dna2 instance.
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
	public class SetVoltsPerPoundStep : IStep
	{
		public const string StepDescription = "TC - Set lid loadcell volts/pound";
		private Dna2 _dna2;
		private readonly double _voltsPerPound;
		private bool _simulation;
		private NodeContainer TCLocalController;

		public SetVoltsPerPoundStep(Dna2 dna2, double voltsPerPound, bool simulation)
		{
			_dna2 = dna2;
			_voltsPerPound = voltsPerPound;
			_simulation = simulation;
		}

		public Task Execute()
		{
			if (!_simulation)
			{
				InitializeNodes();
				// The double is narrowed to float for VoltsPerLb; the display name gives the unit
				// as volts per pound-force.
				var voltsPerPoundResponse = Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb((float)_voltsPerPound), StepDescription, "setting the TC volts per pound");
				// SaveConfig is sent after VoltsPerLb, so the save is issued with the new setting
				// already written.
				var saveConfigResonse = Utils.CheckForApiError(TCLocalController.TcService.SaveConfig(), StepDescription, "saving TC service configration");
			}
			// The work is synchronous, so the returned task is already complete.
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

	public class SetVoltsPerPoundStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public class SetVoltsPerPoundStepPrototype : IStepPrototype
		{
			// Fields:

			[NonSerialized]
			private Dna2 _dna2;

			// Step parameters:

			private bool _simulation;
			private double _voltsPerPound;

			// Properties:

			internal Dna2 Dna2 { set { this._dna2 = value; } }

			[SimulationFlag]
			[DisplayName("Simulation")]
			public bool Simulation
			{
				get { return this._simulation; }
				set { this._simulation = value; }
			}
			[DisplayName("Lid Loadcell Volts/Pound (volts/lbf)")]
			public double VoltsPerPound
			{
				get
				{
					return this._voltsPerPound;
				}
				set
				{
					this._voltsPerPound = value;
				}
			}

			#region Constructors

			public override string ToString()
			{
				return SetVoltsPerPoundStep.StepDescription;
			}
			public SetVoltsPerPoundStepPrototype(Dna2 dna2) : this()
			{
				this._dna2 = dna2;
			}
			public SetVoltsPerPoundStepPrototype()
			{
				// A new prototype starts at 0 volts per pound until the user or the XML sets a
				// value.
				VoltsPerPound = 0.0f;
			}
			#endregion

			#region IStepParameterized

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				var step = new SetVoltsPerPoundStep(_dna2, VoltsPerPound, Simulation);
				return step;
			}
			public void Serialize(global::System.IO.Stream dataStream, ISerializeFileService fileServices)
			{
				var serializer = new XmlSerializer(typeof(SetVoltsPerPoundStepPrototype));
				serializer.Serialize(dataStream, this);
			}

			#endregion
		}

		internal SetVoltsPerPoundStepFactory(Dna2 dna2)
		{
			this._dna2 = dna2;
		}
		public string Description { get { return SetVoltsPerPoundStep.StepDescription; } }

		public IStepPrototype CreateNew()
		{
			return new SetVoltsPerPoundStepPrototype(this._dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			var serializer = new XmlSerializer(typeof(SetVoltsPerPoundStepPrototype));
			var prototype = serializer.Deserialize(dataStream) as SetVoltsPerPoundStepPrototype;
			// Only public read/write properties go into the XML, so the Dna2 reference is restored
			// from the factory here.
			prototype.Dna2 = this._dna2;
			return prototype;
		}
	}
}
