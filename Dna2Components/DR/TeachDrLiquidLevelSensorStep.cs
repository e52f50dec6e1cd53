/*
 * Defines a step that drives the DR liquid level sensor's teach input for a set time, with its
 * factory and an XML-saved prototype storing Simulation and SignalDuration. The factory passes its
 * Dna2 connection into each prototype, and Instantiate copies the connection and both settings
 * into a new step. Unless in simulation, Execute runs the on, wait, off, wait sequence on a thread
 * pool thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;


namespace Dna2Components.DR
{
	public class TeachDrLiquidLevelSensorStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public string Description
		{
			get 
			{
				return "DR - Teach liquid level sensor full/empty setting";
			}
		}

		internal TeachDrLiquidLevelSensorStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew()
		{
			return new TeachDrLiquidLevelSensorStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			var xs = new XmlSerializer(typeof(TeachDrLiquidLevelSensorStepPrototype));
			var prototype = xs.Deserialize(dataStream) as TeachDrLiquidLevelSensorStepPrototype;
			// XmlSerializer does not fill the connection, so the factory sets it before returning
			// the loaded prototype.
			prototype.Dna2 = _dna2;

			return prototype;
		}

		public class TeachDrLiquidLevelSensorStepPrototype : IStepPrototype
		{
			[field: NonSerialized]
			private Dna2 _dna2;

			[SimulationFlag]
			[DisplayName("Simulation")]
			public bool Simulation { get; set; }

			[DisplayName("Teach signal duration (ms) (5000ms for full/ 10000ms for empty)")]
			public int SignalDuration { get; set; }

			public override string ToString()
			{
				return "DR - Teach liquid level sensor full/empty setting";
			}

			internal Dna2 Dna2
			{
				set { _dna2 = value; }
			}

			public TeachDrLiquidLevelSensorStepPrototype(Dna2 dna2) : this()
			{
				_dna2 = dna2;
			}

			/// <summary>
			/// XmlSerializer calls this constructor too, so a saved file with no SignalDuration
			/// element loads with 5000.
			/// </summary>
			public TeachDrLiquidLevelSensorStepPrototype()
			{
				SignalDuration = 5000;
			}

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				var Step = new TeachDrLiquidLevelSensorStep(_dna2, SignalDuration, Simulation);
				return Step;
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				var xs = new XmlSerializer(typeof(TeachDrLiquidLevelSensorStepPrototype));
				xs.Serialize(dataStream, this);
			}

		}
	}

	public class TeachDrLiquidLevelSensorStep : IStep
	{
		public const string StepDescription = "DR - Teach liquid level sensor full/empty setting";

		Dna2 _dna2;
		readonly int _signalDuration;
		bool _simulation;
		NodeContainer DRFluidicsController;

		public TeachDrLiquidLevelSensorStep(Dna2 dna2, int signalDuration, bool simulation)
		{
			_dna2 = dna2;
			_signalDuration = signalDuration;
			_simulation = simulation;
		
		}

		/// <summary>
		/// Task.Run moves the two Thread.Sleep calls off the caller's thread, so awaiting callers
		/// are not blocked for the whole teach time. In simulation the method completes at once.
		/// </summary>
		public async Task Execute()
		{
			if(!_simulation)
			{
				InitializeNodes();
                await Task.Run(() => TeachLiquidLevelSensor());
			}
		}

		void InitializeNodes()
		{
			DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
		}

		private void TeachLiquidLevelSensor()
		{
			// Teach is switched on with 1 and off with 0. With the default 5000, the whole
			// sequence takes about 10000 ms, because the wait is repeated after switching off.
			Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.SetLiquidLevelSensorTeach(1), StepDescription, "turning on the level sensor teach mode");
			// SignalDuration reaches Thread.Sleep as given: -1 waits forever, other negative
			// values throw ArgumentOutOfRangeException, and 0 returns almost at once.
			Thread.Sleep(_signalDuration);
			Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.SetLiquidLevelSensorTeach(0), StepDescription, "turning off the level sensor teach mode");
			// The second wait keeps the step open for the same time after teach mode is turned
			// off, before Execute completes.
			Thread.Sleep(_signalDuration);
		}
	}
}
