using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step factory for the Set Killswitch step
    /// </summary>
    public class SetKillSwitchByVoltageStepFactory : IStepFactory
    {
        /// <summary>
        /// Supplied by the owning component when the factory is built; every prototype this factory
        /// makes or reads gets this same instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// The name displayed in the UI step editor
        /// </summary>
        public string Description { get { return "DR - Set killswitch by voltage"; } }

        /// <summary>
        /// The step factory
        /// </summary>
        /// <param name="dna2">The current instance of dna2.</param>
        internal SetKillSwitchByVoltageStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// A function that creats a new Set Killswitch step prototype
        /// </summary>
        public IStepPrototype CreateNew()
        {
            return new SetKillSwitchByVoltageStepPrototype(_dna2);
        }

        /// <summary>
        /// A function that deserializes a Set Killswitch step prototype from an xml stream
        /// </summary>
        /// <param name="dataStream">An xml encoded stream providing data to initialize the prototype</param>
        /// <param name="fileServices">A service the allows the deserializer to open associated files for data</param>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // A new serializer is built per call; it reads only the public read/write properties,
            // so Simulation and KillSwitchThreshold come back but the device reference does not.
            var xmlDictDeserializer = new XmlSerializer(typeof(SetKillSwitchByVoltageStepPrototype));
            // The "as" cast gives null if the stream holds another root type, and the next line
            // would then throw a NullReferenceException rather than a clear error.
            var prototype = xmlDictDeserializer.Deserialize(dataStream) as SetKillSwitchByVoltageStepPrototype;
            // The device reference is not in the XML, so it has to be re-attached here or
            // Instantiate would pass a null Dna2 to the step.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// The prototype used to create Set Killswitch step instances
        /// </summary>
        public class SetKillSwitchByVoltageStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer ignores private fields anyway; this attribute only matters to binary
            /// or other field-based serializers.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Write-only and internal, so XmlSerializer neither writes nor reads it; the factory
            /// sets it after deserialization.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            /// <summary>
            /// Determines if the step should be simulated only
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// How much volts change to left Killswitch
            /// </summary>
            [DisplayName("Loadcell Killswitch Threshold (volts)")]
            public double KillSwitchThreshold { get; set; }

            /// <summary>
            /// How the step will be displayed in the UI step editor
            /// </summary>
            public override string ToString()
            {
                return "DR - Set killswitch by voltage";
            }

            /// <summary>
            /// Chains to the parameterless constructor first so the default threshold is set before
            /// the device is stored.
            /// </summary>
            public SetKillSwitchByVoltageStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The prototype default constructor.
            /// This is also used by the xml deserializer
            /// </summary>
            public SetKillSwitchByVoltageStepPrototype()
            {
                // Default of 3.3 matches the 3.3 volt ceiling that SetKillSwitchStep enforces, so
                // an untouched prototype sits exactly at the top of the allowed range.
                KillSwitchThreshold = 3.3;
            }

            /// <summary>
            /// A function that creates the actual step from its prototype
            /// </summary>
            /// <param name="visitor">A visitor that receives Input/Output IDs from step instances</param>
            /// <returns>The instantiated step</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Builds a SetKillSwitchStep, which treats its threshold as pounds and multiplies
                // it by volts/lb, so this volts value is read as a load.
                var step = new SetKillSwitchByVoltageStep(_dna2, KillSwitchThreshold, Simulation);
                return step;
            }

            /// <summary>
            /// A function that serializes a Set Killswitch step prototype to an xml stream
            /// </summary>
            /// <param name="dataStream">An xml encoded stream this class writes data from</param>
            /// <param name="fileServices">A service the allows the serializer to save associated data to additional files</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes every public read/write property; renaming one breaks loading of saved
                // sequences that used the old name.
                var xmlDictSerializer = new XmlSerializer(typeof(SetKillSwitchByVoltageStepPrototype));
                xmlDictSerializer.Serialize(dataStream, this);
            }
        }
    }
}
