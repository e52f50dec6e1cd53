/*
 * Defines the step that stops the DR oil pump, with its factory and an XML-saved prototype that
 * carries just the Simulation flag. The factory gives its Dna2 connection to each prototype it
 * creates or loads, and Instantiate builds a new StopOilPumpStep from that connection and the
 * flag. Execute sends one OilPumpStop command to the DR fluidics controller unless simulation is
 * on.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;


namespace Dna2Components.DR
{
    public class StopOilPumpStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description
        {
            get
            {
                return "DR - Stop the oil pump";
            }
        }

        internal StopOilPumpStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new StopOilPumpStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(StopOilPumpStepPrototype));
            var prototype = xs.Deserialize(dataStream) as StopOilPumpStepPrototype;
            // XmlSerializer leaves the connection unset, so it is copied in here before the
            // prototype is handed back.
            prototype.Dna2 = _dna2;

            return prototype;
        }

        public class StopOilPumpStepPrototype : IStepPrototype
        {
            [field: NonSerialized]
            private Dna2 _dna2;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "DR - Stop the oil pump";
            }

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            public StopOilPumpStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public StopOilPumpStepPrototype()
            {
            }

            /// <summary>
            /// Each call builds a separate step, so changing Simulation later affects only steps
            /// instantiated afterwards.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new StopOilPumpStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xs = new XmlSerializer(typeof(StopOilPumpStepPrototype));
                xs.Serialize(dataStream, this);
            }

        }
    }

    public class StopOilPumpStep : IStep
    {
        /// <summary>
        /// Passed to CheckForApiError as the step name alongside the action text.
        /// </summary>
        public const string StepDescription = "DR - Stop the oil pump";

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DRFluidicsController;

        public StopOilPumpStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }


        /// <summary>
        /// Completes synchronously: in simulation the task is returned at once without building any
        /// node. Otherwise the stop command is sent on the calling thread first.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();

            Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.OilPumpStop(), StepDescription, "stopping the DR oil pump");

            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// A new NodeContainer is made on each Execute, so nothing is held between runs.
        /// </summary>
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }
    }
}
