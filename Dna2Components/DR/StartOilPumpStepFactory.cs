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
    /// <summary>
    /// Factory for the "start oil pump" step. It holds the Dna2 connection and hands it to every
    /// prototype it creates or loads, because the connection is not part of the XML.
    /// </summary>
    public class StartOilPumpStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description
        {
            get
            {
                return "DR - Start the oil pump";
            }
        }

        internal StartOilPumpStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new StartOilPumpStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer builds the prototype with its parameterless constructor, so Dna2 is null
        /// until it is set here.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(StartOilPumpStepPrototype));
            var prototype = xs.Deserialize(dataStream) as StartOilPumpStepPrototype;
            prototype.Dna2 = _dna2;

            return prototype;
        }

        public class StartOilPumpStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The Dna2 handle is re-attached by the factory after loading. Only Simulation is
            /// written to XML.
            /// </summary>
            [field: NonSerialized]
            private Dna2 _dna2;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "DR - Start the oil pump";
            }

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            public StartOilPumpStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor. The Dna2-taking constructor
            /// chains to it.
            /// </summary>
            public StartOilPumpStepPrototype()
            {
            }

            /// <summary>
            /// A new step is built on every call and gets the Dna2 handle the prototype holds at
            /// that moment.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new StartOilPumpStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xs = new XmlSerializer(typeof(StartOilPumpStepPrototype));
                xs.Serialize(dataStream, this);
            }

        }
    }

#if OTHER_COPY // built from StartOilPumpStep.cs
    public class StartOilPumpStep : IStep
    {
        public const string StepDescription = "DR - Start the oil pump";

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DRFluidicsController;
        public StartOilPumpStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }


        /// <summary>
        /// Completes synchronously. The pump command is sent on the calling thread, and an API
        /// error is raised before the already-completed task is returned.
        /// </summary>
        public Task Execute()
        {
            InitializeNodes();

            Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.OilPumpStart(), StepDescription, "starting the DR oil pump");

            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// The controller node is rebuilt on every run rather than cached from the constructor.
        /// </summary>
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }
    }
#endif
}
