/*
 * Reads the lid load cell's volts-per-pound factor from the TC service and exposes it as the
 * step's double output. This is the same VoltsPerLb value that FindPlatePositionStep uses to turn
 * voltage changes into force. Execute runs synchronously. The factory and its XML-serialized
 * prototype create the step and link the getter as a declared output.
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
    public class GetVoltsPerPoundStep : IStep
    {
        public const string StepDescription = "TC - Get lid loadcell volts per pound";

        private Dna2 _dna2;
        /// <summary>
        /// Set only by a non-simulated Execute, so it stays 0 in simulation.
        /// </summary>
        private double _voltsPerPound;

        private bool _simulation;

        /// <summary>
        /// Assigned by InitializeNodes, which here checks only TcService, the one service this step
        /// calls.
        /// </summary>
        private NodeContainer TCLocalController;

        public GetVoltsPerPoundStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Synchronous. It returns a completed task, and API failures throw from the call itself.
        /// </summary>
        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                var response = Dna2DLib.Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb(), StepDescription, "setting the TC volts per pound");
                // Read through ParameterByNameAsDecimal and stored as a double, in the same way
                // FindPlatePositionStep reads it.
                _voltsPerPound = response.ParameterByNameAsDecimal("VoltsPerLb");
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            if (TCLocalController.TcService == null)
                throw new StepFailedException(StepDescription, "TcService service not available");
        }

        public double VoltsPerPound()
        {
            return _voltsPerPound;
        }
    }

    public class GetVoltsPerPoundStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => GetVoltsPerPoundStep.StepDescription;

        internal GetVoltsPerPoundStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetVoltsPerPoundStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetVoltsPerPoundStepPrototype));
            // The Dna2 link is not serialized, so it is restored after the cast.
            var step = serializer.Deserialize(dataStream) as GetVoltsPerPoundStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class GetVoltsPerPoundStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Internal and set-only, so XmlSerializer does not write it.
            /// </summary>
            internal Dna2 Dna2 { set => _dna2 = value; }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return GetVoltsPerPoundStep.StepDescription;
            }

            public GetVoltsPerPoundStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer calls this constructor before it fills Simulation from the stream.
            /// </summary>
            public GetVoltsPerPoundStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetVoltsPerPoundStep(_dna2, Simulation);
                // Links the getter as the output, so the factor is read after Execute has run.
                visitor.DeclareDoubleOutput(step.VoltsPerPound, "Lid Loadcell Volts per Pound (volts/lbf)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(GetVoltsPerPoundStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
