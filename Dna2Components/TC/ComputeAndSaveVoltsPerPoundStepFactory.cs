namespace Dna2Components.TC
{
    using System.IO;
    using System.Xml.Serialization;
    using StepInterfaces;
    using StepInterfaces.Attributes;

    /// <summary>
    /// Builds volts-per-pound step prototypes, either new or loaded from XML.
    /// </summary>
    public class ComputeAndSaveVoltsPerPoundStepFactory : IStepFactory
    {
        Dna2 _dna2;

        public string Description
        {
            get { return ComputeAndSaveVoltsPerPoundStep.StepDescription; }
        }

        internal ComputeAndSaveVoltsPerPoundStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ComputeAndSaveVoltsPerPoundStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ComputeAndSaveVoltsPerPoundStepPrototype));
            // The instrument is not stored in the XML, so it is attached after deserializing.
            ComputeAndSaveVoltsPerPoundStepPrototype result = serializer.Deserialize(dataStream) as ComputeAndSaveVoltsPerPoundStepPrototype;

            result.Dna2 = _dna2;
            return result;
        }

        /// <summary>
        /// Editable, XML-serializable settings for the volts-per-pound step; the readings
        /// themselves are runtime inputs.
        /// </summary>
        public class ComputeAndSaveVoltsPerPoundStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Left out of the saved protocol; the factory restores it on load.
            /// </summary>
            [System.NonSerialized]
            // needed when restarting a serialized protocol
            Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// Gets or sets the simulation parameter
            /// </summary>
            /// <remarks>
            /// This parameter, if set to 'true', will cause the execute step to perform no action.
            /// This is useful on instruments without the real hardware for testing the
            /// rest of the protocol.
            /// </remarks>
            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// Force at which the kill switch trips; it sets the threshold voltage that must stay
            /// at or below 3.3 V.
            /// </summary>
            [System.ComponentModel.DisplayName("Kill Switch Max Force (lbf)")]
            public double KillSwitchMaxForce { get; set; }

            public override string ToString()
            {
                return ComputeAndSaveVoltsPerPoundStep.StepDescription;
            }

            public ComputeAndSaveVoltsPerPoundStepPrototype(Dna2 dna2)
             : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Parameterless constructor needed by XmlSerializer.
            /// </summary>
            public ComputeAndSaveVoltsPerPoundStepPrototype()
            {
                KillSwitchMaxForce = 0;
            }

            /// <summary>
            /// Instantiates the step.
            /// </summary>
            /// <param name="visitor">The visitor.</param>
            /// <returns>A ready-to-execute step</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ComputeAndSaveVoltsPerPoundStep step;
                // The three readings and the zero-load voltage are declared as inputs supplied
                // when the protocol runs, not saved settings.
                step = new ComputeAndSaveVoltsPerPoundStep(
                    _dna2,
                    visitor.DeclareDoubleInput("Volts per pound at the first weight (volts)"),
                    visitor.DeclareDoubleInput("Volts per pound at the second weight (volts)"),
                    visitor.DeclareDoubleInput("Volts per pound at the third weight (volts)"),
                    visitor.DeclareDoubleInput("Voltage at 0 lbs (volts)"),
                    KillSwitchMaxForce,
                    Simulation);

                // Both outputs are read from the step after Execute; before Execute, or in
                // simulation, the volts per pound is zero.
                visitor.DeclareDoubleOutput(step.GetOutputVoltsPerPound, "Volts per pound saved to the TC", true);
                visitor.DeclareDoubleOutput(step.GetKillSwitchVolts, "Voltage of killswitch threshold", true);

                return step;
            }

            /// <summary>Serializes this step prototype into an existing file.</summary>
            /// <param name="dataStream">A writable stream that points to an existing file.</param>
            /// <param name="fileServices">The file services.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ComputeAndSaveVoltsPerPoundStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
