using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step factory for the Set Volts/lb step
    /// </summary>
    public class SetVoltsPerLbStepFactory : IStepFactory
    {
        /// <summary>
        /// Supplied by the owning component; every prototype this factory makes or reads gets this
        /// same instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// The name displayed in the UI step editor
        /// </summary>
        public string Description { get { return "DR - Set loadcell volts/pound"; } }

        /// <summary>
        /// The step factory
        /// </summary>
        /// <param name="dna2">The current instance of dna2.</param>
        internal SetVoltsPerLbStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// A function that creats a new Set Volts/lb step prototype
        /// </summary>
        public IStepPrototype CreateNew()
        {
            return new SetVoltsPerLbStepPrototype(_dna2);
        }

        /// <summary>
        /// A function that deserializes a Set Volts/lb step prototype from an xml stream
        /// </summary>
        /// <param name="dataStream">An xml encoded stream providing data to initialize the prototype</param>
        /// <param name="fileServices">A service the allows the deserializer to open associated files for data</param>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // A new serializer is built per call; only Simulation is stored, since volts/lb comes
            // from a linked input.
            var xmlDictDeserializer = new XmlSerializer(typeof(SetVoltsPerLbStepPrototype));
            // The "as" cast gives null if the stream holds another root type, and the next line
            // would then throw.
            var prototype = xmlDictDeserializer.Deserialize(dataStream) as SetVoltsPerLbStepPrototype;
            // The device reference is not in the XML, so it has to be re-attached here or the step
            // would get a null Dna2.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// The prototype used to create Set Volts/lb step instances
        /// </summary>
        public class SetVoltsPerLbStepPrototype : IStepPrototype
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
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// How the step will be displayed in the UI step editor
            /// </summary>
            public override string ToString()
            {
                return "DR - Set loadcell volts/pound";
            }

            /// <summary>
            /// Chains to the parameterless constructor before storing the device.
            /// </summary>
            public SetVoltsPerLbStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The prototype default constructor.
            /// This is also used by the xml deserializer
            /// </summary>
            public SetVoltsPerLbStepPrototype()
            {
                
            }

            /// <summary>
            /// A function that creates the actual step from its prototype
            /// </summary>
            /// <param name="visitor">A visitor that receives Input/Output IDs from step instances</param>
            /// <returns>The instantiated step</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Declares a double input that the editor links to an earlier step's output; the
                // step reads it only when it executes.
                var step = new SetVoltsPerLbStep(_dna2, visitor.DeclareDoubleInput("Volts per lb slope (v/lb)"), Simulation);
                return step;
            }

            /// <summary>
            /// A function that serializes a Set Volts/lb step prototype to an xml stream
            /// </summary>
            /// <param name="dataStream">An xml encoded stream this class writes data from</param>
            /// <param name="fileServices">A service the allows the serializer to save associated data to additional files</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes every public read/write property; renaming one breaks loading of saved
                // sequences.
                var xmlDictSerializer = new XmlSerializer(typeof(SetVoltsPerLbStepPrototype));
                xmlDictSerializer.Serialize(dataStream, this);
            }
        }
    }
}
