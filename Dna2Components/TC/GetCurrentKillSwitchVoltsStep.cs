/*
 * Reads the TC kill switch value from the local controller and converts it into a voltage, as the
 * step's double output. Execute runs synchronously. The value is doubled, then the kill switch
 * reference voltage from TC_Utils is subtracted. The factory and its XML-serialized prototype
 * create the step and link the getter as a declared output.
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
    public class GetCurrentKillSwitchVoltsStep : IStep
    {
        public const string StepDescription = "TC - Get kill switch current value";

        private Dna2 _dna2;
        /// <summary>
        /// Set only by a non-simulated Execute. It stays 0 in simulation, so the declared output
        /// reads 0 there.
        /// </summary>
        private double _volts;

        private bool _simulation;

        /// <summary>
        /// Assigned in InitializeNodes; Execute uses it only after that call has checked the
        /// controller service.
        /// </summary>
        private NodeContainer TCLocalController;

        public GetCurrentKillSwitchVoltsStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Does all of its work before returning, and hands back an already completed task; a
        /// failing API check throws from this call.
        /// </summary>
        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // Reads the same ReadKillSwitchThreshold response as GetKillSwitchVoltsStep, but
                // this step uses its "Value" parameter, not "Volts".
                var result = Dna2DLib.Utils.CheckForApiError(TCLocalController.TCLocalController.ReadKillSwitchThreshold(),
                    StepDescription, "reading the TC kill switch value");

                var vRef = TC_Utils.GetKillSwitchVRef();

                double value = result.ParameterByNameAsValue("Value").float4;
                // Worked example: a value of 1.5 and a vRef of 1.2 give 2 × 1.5 − 1.2 = 1.8 volts.
                _volts = (2 * value) - vRef;
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            if (TCLocalController.TCLocalController == null)
                throw new StepFailedException(StepDescription, "TCLocalController service not available");
        }

        public double KillSwitchCurrentVoltage()
        {
            return _volts;
        }
    }

    public class GetCurrentKillSwitchVoltsStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => GetCurrentKillSwitchVoltsStep.StepDescription;

        internal GetCurrentKillSwitchVoltsStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetCurrentKillSwitchVoltsStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetCurrentKillSwitchVoltsStepPrototype));
            // The Dna2 link is not part of the XML, so it is restored from the factory after the
            // cast.
            var step = serializer.Deserialize(dataStream) as GetCurrentKillSwitchVoltsStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class GetCurrentKillSwitchVoltsStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Set-only and internal, so XmlSerializer skips it; only the factory sets it after
            /// deserialization.
            /// </summary>
            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return GetCurrentKillSwitchVoltsStep.StepDescription;
            }

            public GetCurrentKillSwitchVoltsStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer to construct the object before it fills Simulation from the
            /// stream.
            /// </summary>
            public GetCurrentKillSwitchVoltsStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetCurrentKillSwitchVoltsStep(_dna2, Simulation);
                // Links the getter as the step's output, so it is read after Execute has run.
                visitor.DeclareDoubleOutput(step.KillSwitchCurrentVoltage, "Kill Switch Current Value (volts)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(GetCurrentKillSwitchVoltsStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
