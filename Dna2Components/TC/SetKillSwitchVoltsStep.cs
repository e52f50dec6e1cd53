/*
 * Sets the TC local controller's kill switch trigger voltage in three calls: it unlocks the kill
 * switch DAC, writes a count derived from the requested volts, and locks the DAC again. The step
 * rejects volts outside 0 to 3.3 before contacting the hardware. It also fails when the unlock
 * reply's Status byte is not 1. The factory and prototype keep Simulation and Volts in XML, and
 * the factory attaches its Dna2 instance to each prototype.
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
	public class SetKillSwitchVoltsStep : IStep
	{
		#region Fields
		public const string StepDescription = "TC - Set kill switch trigger voltage";
		private Dna2 _dna2;
		private readonly double _volts;
		private bool _simulation;
		private NodeContainer TCLocalController;
		#endregion
		#region Constructors

		public SetKillSwitchVoltsStep(Dna2 dna2, double volts, bool simulation)
		{
			_dna2 = dna2;
			_volts = volts;
			_simulation = simulation;

		}
		#endregion

		public Task Execute()
		{
			if (!_simulation)
			{
				// The bounds are inclusive: 0 and 3.3 pass, while 3.31 or -0.01 fail.
				if (3.3 < _volts || 0 > _volts)
				{
					throw new StepFailedException(StepDescription, "Error: (3.3 < _volts || 0 > _volts) in SetKillSwitchVoltsStep");
				}
				InitializeNodes();
				Response uRes = Utils.CheckForApiError(TCLocalController.TCLocalController.UnlockKillSwitchDac(
					4028263246u), StepDescription, "UnlockKillSwitchDac");
				// The Status parameter of the unlock reply is read as an 8-bit value, and 1 is the
				// only value that lets the write go ahead.
				byte uVal = uRes.ParameterByNameAsValue("Status").uint8;
				if (uVal == 1)
				{
					double vRef = TC_Utils.GetKillSwitchVRef();
					double hys = TC_Utils.GetKillSwitchHysteresis();
					// The requested volts are raised by the reference voltage and lowered by the
					// hysteresis; for example, 1.0 with a VRef of 0.5 and a hysteresis of 0.1
					// gives 1.4, which DacVoltsToCounts turns into the DAC count.
					double killV = _volts + vRef - hys;
					Response res = Utils.CheckForApiError(
						TCLocalController.TCLocalController.WriteKillSwitchDacValue(
							TC_Utils.DacVoltsToCounts(killV)),
						StepDescription, "WriteKillSwitchDacValue");
					// Locking follows the write, so the DAC is locked again with the new value in
					// place.
					Utils.CheckForApiError(TCLocalController.TCLocalController.LockKillSwitchDac(), StepDescription, "LockKillSwitchDac");
				}
				else
				{
					throw new StepFailedException(StepDescription, "could not set digital pot");
				}
			}
			// Execute has no await, so it returns an already completed task, and any exception
			// above reaches the caller synchronously.
			return Task.FromResult<object>(null);
		}

		private void InitializeNodes()
		{
			TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
			if (TCLocalController.TCLocalController == null)
			{
				throw new StepFailedException(StepDescription, "TCLocalController service not available");
			}
		}
	}

	public class SetKillSwitchVoltsStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public class SetKillSwitchVoltsStepPrototype : IStepPrototype
		{
			// Fields:
			[NonSerialized]
			private Dna2 _dna2; // Should always seem to have the Dna2 attached.

			// Step parameters:
			private bool _simulation;
			private double _volts;

			// Properties:

			internal Dna2 Dna2 { set { this._dna2 = value; } }

			[DisplayName("Simulation")]
			[StepInterfaces.Attributes.SimulationFlag]
			public bool Simulation
			{
				get { return this._simulation; }
				set { this._simulation = value; }
			}
			[DisplayName("Kill Switch Trigger Voltage (volts)")]
			public double Volts
			{
				get
				{
					return this._volts;
				}
				set
				{
					this._volts = value;
				}
			}

			#region Constructors

			public override string ToString()
			{
				return SetKillSwitchVoltsStep.StepDescription;
			}
			public SetKillSwitchVoltsStepPrototype(Dna2 dna2) : this()
			{
				this._dna2 = dna2;
			}
			public SetKillSwitchVoltsStepPrototype()
			{
				// 0.0f widens to 0.0 as a double, which lies inside the accepted 0 to 3.3 range.
				Volts = 0.0f;
			}
			#endregion
			#region IStepParameterized

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				var step = new SetKillSwitchVoltsStep(_dna2, Volts, Simulation);
				return step;
			}
			public void Serialize(global::System.IO.Stream dataStream, ISerializeFileService fileServices)
			{
				var serializer = new XmlSerializer(typeof(SetKillSwitchVoltsStepPrototype));
				serializer.Serialize(dataStream, this);
			}

			#endregion
		}

		internal SetKillSwitchVoltsStepFactory(Dna2 dna2)
		{
			this._dna2 = dna2;
		}
		public string Description { get { return SetKillSwitchVoltsStep.StepDescription; } }

		public IStepPrototype CreateNew()
		{
			return new SetKillSwitchVoltsStepPrototype(this._dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			var serializer = new XmlSerializer(typeof(SetKillSwitchVoltsStepPrototype));
			var prototype = serializer.Deserialize(dataStream) as SetKillSwitchVoltsStepPrototype;
			// The Dna2 reference is not part of the XML, so the factory's instance is set on every
			// deserialized prototype.
			prototype.Dna2 = this._dna2;
			return prototype;
		}
	}
}
