/*
 * Reads the TC load cell value from the local controller once and exposes it as the step's double
 * output. Execute runs synchronously and stores the raw "Value" parameter without scaling. The
 * factory and its XML-serialized prototype create the step and link the getter as a declared
 * output.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.ComponentModel;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2DLib;


namespace Dna2Components.TC
{
    public class GetCurrentLoadCellVoltsStep : IStep
    {
        public const string StepDescription = "TC - Get load cell current voltage";

        private Dna2 _dna2;
        /// <summary>
        /// Holds the raw load-cell reading, with no offset or volts-per-pound conversion applied.
        /// It stays 0 in simulation.
        /// </summary>
        private double _volts;

        private bool _simulation;

        /// <summary>
        /// Assigned in InitializeNodes, which must run before the load-cell read in Execute.
        /// </summary>
        private NodeContainer TCLocalController;


        public GetCurrentLoadCellVoltsStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Synchronous. In simulation it only returns a completed task, and it never touches the
        /// controller.
        /// </summary>
        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                var readForceResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(),
                StepDescription, "reading the TC load cell value");
                // The value is taken from the float4 member of the parameter and widened to
                // double.
                _volts = readForceResponse.ParameterByNameAsValue("Value").float4;
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            if (TCLocalController.TCLocalController == null)
                throw new StepFailedException(StepDescription, "TCLocalController service not available");
        }

        public double LoadCellCurrentVoltage()
        {
            return _volts;
        }
    }

    public class GetCurrentLoadCellVoltsStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => GetCurrentLoadCellVoltsStep.StepDescription;

        internal GetCurrentLoadCellVoltsStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetCurrentLoadCellVoltsStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetCurrentLoadCellVoltsStepPrototype));
            // The stream must contain this prototype type. The Dna2 link is attached here because
            // the XML does not carry it.
            var step = serializer.Deserialize(dataStream) as GetCurrentLoadCellVoltsStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class GetCurrentLoadCellVoltsStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Internal and set-only, so XmlSerializer skips it and only the factory assigns it.
            /// </summary>
            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return GetCurrentLoadCellVoltsStep.StepDescription;
            }

            public GetCurrentLoadCellVoltsStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Parameterless constructor that XmlSerializer calls before it sets Simulation.
            /// </summary>
            public GetCurrentLoadCellVoltsStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetCurrentLoadCellVoltsStep(_dna2, Simulation);
                // Passes the getter as a method group, so the voltage is read after Execute runs.
                visitor.DeclareDoubleOutput(step.LoadCellCurrentVoltage, "TC loacell Current Value (volts)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(GetCurrentLoadCellVoltsStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
