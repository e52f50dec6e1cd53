/*
 * Reads the TC kill switch threshold from the local controller and exposes it as the step's double
 * output. The step takes the "Volts" parameter of the ReadKillSwitchThreshold response as it is,
 * with no conversion. The factory and its XML-serialized prototype create the step and link the
 * getter as a declared output.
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
    public class GetKillSwitchVoltsStep : IStep
    {
        public const string StepDescription = "TC - Get kill switch voltage";

        private Dna2 _dna2;
        /// <summary>
        /// Set only when Execute runs outside simulation; otherwise the output keeps its default of
        /// 0.
        /// </summary>
        private double _volts;

        private bool _simulation;

        /// <summary>
        /// Created by InitializeNodes, which throws StepFailedException when the local controller
        /// service is missing.
        /// </summary>
        private NodeContainer TCLocalController;

        public GetKillSwitchVoltsStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Runs synchronously and returns a completed task; any failure from the API check throws
        /// from this call.
        /// </summary>
        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                var response = Dna2DLib.Utils.CheckForApiError(TCLocalController.TCLocalController.ReadKillSwitchThreshold(),
                    StepDescription, "reading the TC kill switch threshold");
                // Reads the "Volts" parameter, while GetCurrentKillSwitchVoltsStep reads "Value"
                // from the same call and scales it.
                _volts = response.ParameterByNameAsValue("Volts").float4;
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            if (TCLocalController.TCLocalController == null)
                throw new StepFailedException(StepDescription, "TCLocalController service not available");
        }

        public double KillSwitchVoltage()
        {
            return _volts;
        }
    }


    public class GetKillSwitchVoltsStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => GetKillSwitchVoltsStep.StepDescription;

        internal GetKillSwitchVoltsStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetKillSwitchVoltsStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetKillSwitchVoltsStepPrototype));
            // Reattaches Dna2 because the XML holds only the public Simulation flag.
            var step = serializer.Deserialize(dataStream) as GetKillSwitchVoltsStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class GetKillSwitchVoltsStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Set-only and internal, so XmlSerializer leaves it out of the stream.
            /// </summary>
            internal Dna2 Dna2 { set => _dna2 = value; }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return GetKillSwitchVoltsStep.StepDescription;
            }

            public GetKillSwitchVoltsStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Required by XmlSerializer to create the object during Deserialize.
            /// </summary>
            public GetKillSwitchVoltsStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetKillSwitchVoltsStep(_dna2, Simulation);
                // The getter is linked here, and its value is read once the step has executed.
                visitor.DeclareDoubleOutput(step.KillSwitchVoltage, "Kill Switch Voltage (volts)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(GetKillSwitchVoltsStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
