using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step factory for the Set LED DAC step
    /// </summary>
    public class SetLedDacStepFactory : IStepFactory
    {
        /// <summary>
        /// Supplied by the owning component; every prototype this factory makes or reads gets this
        /// same instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// The name displayed in the UI step editor
        /// </summary>
        public string Description { get { return "DR - Set the detector LED DAC value"; } }

        /// <summary>
        /// The step factory
        /// </summary>
        /// <param name="dna2">The current instance of dna2.</param>
        internal SetLedDacStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// A function that creats a new Set LED DAC prototype
        /// </summary>
        public IStepPrototype CreateNew()
        {
            return new SetLedDacStepPrototype(_dna2);
        }

        /// <summary>
        /// A function that deserializes a Set LED DAC prototype from an xml stream
        /// </summary>
        /// <param name="dataStream">An xml encoded stream providing data to initialize the prototype</param>
        /// <param name="fileServices">A service the allows the deserializer to open associated files for data</param>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // A new serializer is built per call; only public read/write properties round-trip,
            // not the device reference.
            var xmlDictDeserializer = new XmlSerializer(typeof(SetLedDacStepPrototype));
            // The "as" cast gives null if the stream holds another root type, and the next line
            // would then throw.
            var prototype = xmlDictDeserializer.Deserialize(dataStream) as SetLedDacStepPrototype;
            // The device reference is not in the XML, so it has to be re-attached here or the step
            // would get a null Dna2.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// The prototype used to create Set LED DAC step instances
        /// </summary>
        public class SetLedDacStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer ignores private fields anyway; this attribute only matters to
            /// field-based serializers.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Write-only and internal, so XmlSerializer skips it; the factory sets it after
            /// loading.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            /// <summary>
            /// Determines if the step should be simulated only
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// Stored as the enum member name, so renaming a member breaks loading of saved
            /// sequences.
            /// </summary>
            [DisplayName("LED type (RED or CYAN)")]
            public LedType LedToSet { get; set; }

            /// <summary>
            /// A ushort, so the editor and serializer accept only 0 to 65535.
            /// </summary>
            [DisplayName("The LED DAC counts")]
            public ushort Counts { get; set; }

            /// <summary>
            /// How the step will be displayed in the UI step editor
            /// </summary>
            public override string ToString()
            {
                return "DR - Set the detector LED DAC value";
            }

            /// <summary>
            /// Chains to the parameterless constructor so the RED and 1-count defaults apply first.
            /// </summary>
            public SetLedDacStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The prototype default constructor.
            /// This is also used by the xml deserializer
            /// </summary>
            public SetLedDacStepPrototype()
            {
                // These defaults also apply when XML omits an element, since the deserializer
                // calls this constructor first.
                LedToSet = LedType.RED;
                Counts = 1;
            }

            /// <summary>
            /// A function that creates the actual step from its prototype
            /// </summary>
            /// <param name="visitor">A visitor that receives Input/Output IDs from step instances</param>
            /// <returns>The instantiated step</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetLedDacStep(_dna2, LedToSet, Counts, Simulation);
                // Publishes the counts as an integer output that later steps can read, for example
                // to restore the DAC.
                visitor.DeclareIntOutput(step.GetOutputDacValue, "The LED DAC value (counts)", true);
                return step;
            }

            /// <summary>
            /// A function that serializes a Set LED DAC prototype to an xml stream
            /// </summary>
            /// <param name="dataStream">An xml encoded stream this class writes data from</param>
            /// <param name="fileServices">A service the allows the serializer to save associated data to additional files</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes every public read/write property; renaming one breaks loading of saved
                // sequences.
                var xmlDictSerializer = new XmlSerializer(typeof(SetLedDacStepPrototype));
                xmlDictSerializer.Serialize(dataStream, this);
            }
        }
    }
}
