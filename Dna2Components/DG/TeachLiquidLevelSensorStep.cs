/*
 * Pulses the liquid level sensor teach signal on the local controller node. It sets teach to 1,
 * waits the configured number of milliseconds, sets it to 0, then waits the same time again before
 * finishing. In simulation mode Execute does nothing. The factory creates or XML-deserializes a
 * prototype and re-attaches the Dna2 reference, which the XML does not carry. The prototype passes
 * only the duration and simulation flag into the step and declares no inputs or outputs.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class TeachLiquidLevelSensorStep : IStep
    {
        public const string StepDescription = "DG - Teach liquid level sensor full/empty setting";

        private Dna2 _dna2;
        private readonly int _signalDuration;

        private bool _simulation;
        private NodeContainer DGLocalController;

        public TeachLiquidLevelSensorStep(Dna2 dna2, int signalDuration, bool simulation)
        {
            _dna2 = dna2;
            _signalDuration = signalDuration;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // The blocking sleeps run on the thread pool so the awaiting caller is not held
                // during the pulse.
                await Task.Run(TeachLiquidLevelSensor);
            }
        }
		
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void TeachLiquidLevelSensor()
        {
            Utils.CheckForApiError(DGLocalController.DGLocalController.SetLiquidLevelSensorTeach((byte)1), StepDescription, "turning on the level sensor teach mode");
            // The teach signal stays on for _signalDuration milliseconds, so the step takes about
            // twice that: with 5000 it takes about 10 s plus the two API calls.
            System.Threading.Thread.Sleep(_signalDuration);
            Utils.CheckForApiError(DGLocalController.DGLocalController.SetLiquidLevelSensorTeach((byte)0), StepDescription, "turning off the level sensor teach mode");
            // The step does not complete until a further full duration has elapsed after teach
            // mode is switched off.
            System.Threading.Thread.Sleep(_signalDuration);
        }

    }

    public class TeachLiquidLevelSensorStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => TeachLiquidLevelSensorStep.StepDescription;

        //this constructor is for the APE, where the 
        //  engine will instantiate a factory of this type
        internal TeachLiquidLevelSensorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TeachLiquidLevelSensorStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xSer = new XmlSerializer(typeof(TeachLiquidLevelSensorStepPrototype));
            TeachLiquidLevelSensorStepPrototype prototype = xSer.Deserialize(dataStream) as TeachLiquidLevelSensorStepPrototype;
            // Without this, _dna2 would be null, because XmlSerializer builds the prototype
            // through the parameterless constructor.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class TeachLiquidLevelSensorStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Teach signal duration (ms) (5000ms for full/ 10000ms for empty)")]
            public int SignalDuration { get; set; }

            public override string ToString()
            {
                return TeachLiquidLevelSensorStep.StepDescription;
            }

            public TeachLiquidLevelSensorStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public TeachLiquidLevelSensorStepPrototype()
            {
                // The default is set in the parameterless constructor, so it also applies before
                // deserialization. XML missing this element therefore keeps 5000 instead of 0.
                SignalDuration = 5000;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Nothing is declared on the visitor, so this step exposes no inputs or outputs.
                TeachLiquidLevelSensorStep s = new TeachLiquidLevelSensorStep(_dna2, SignalDuration, Simulation);
                return s;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xSer = new XmlSerializer(typeof(TeachLiquidLevelSensorStepPrototype));
                xSer.Serialize(dataStream, this);
            }
        }
    }
}
