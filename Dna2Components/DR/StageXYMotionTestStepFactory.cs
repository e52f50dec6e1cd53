using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step factory for the Stage XY Motion Test Step
    /// </summary>
    public class StageXYMotionTestStepFactory : IStepFactory
    {
        /// <summary>
        /// Supplied by the owning component; every prototype this factory makes or reads gets this
        /// same instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// The name displayed in the UI step editor
        /// </summary>
        public string Description { get { return "DR - Stage X and Y Axis Motion Test"; } }

        /// <summary>
        /// The step factory
        /// </summary>
        /// <param name="dna2">The current instance of dna2.</param>
        internal StageXYMotionTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// A function that creats a new Stage XY Motion Test step prototype
        /// </summary>
        public IStepPrototype CreateNew()
        {
            return new StageXYMotionTestStepPrototype(_dna2);
        }

        /// <summary>
        /// A function that deserializes a Stage XY Motion Test step prototype from an xml stream
        /// </summary>
        /// <param name="dataStream">An xml encoded stream providing data to initialize the prototype</param>
        /// <param name="fileServices">A service the allows the deserializer to open associated files for data</param>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // A new serializer is built per call; only public read/write properties round-trip,
            // not the device reference.
            var xmlDictDeserializer = new XmlSerializer(typeof(StageXYMotionTestStepPrototype));
            // The "as" cast gives null if the stream holds another root type, and the next line
            // would then throw.
            var prototype = xmlDictDeserializer.Deserialize(dataStream) as StageXYMotionTestStepPrototype;
            // The device reference is not in the XML, so it has to be re-attached here or the step
            // would get a null Dna2.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// The prototype used to create Stage XY Motion Test step instances
        /// </summary>
        public class StageXYMotionTestStepPrototype : IStepPrototype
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
            /// The number of test iterations to perform
            /// </summary>
            [DisplayName("Number of test iterations")]
            public int Iterations { get; set; }

            /// <summary>
            /// How the step will be displayed in the UI step editor
            /// </summary>
            public override string ToString()
            {
                return "DR - Stage X and Y Axis Motion Test";
            }

            /// <summary>
            /// Chains to the parameterless constructor so the single-iteration default applies
            /// first.
            /// </summary>
            public StageXYMotionTestStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The prototype default constructor.
            /// This is also used by the xml deserializer
            /// </summary>
            public StageXYMotionTestStepPrototype()
            {
                // One pass covers all 96 wells plus a waste-well trip after each; this also fills
                // in a missing XML element.
                Iterations = 1;
            }

            /// <summary>
            /// A function that creates the actual step from its prototype
            /// </summary>
            /// <param name="visitor">A visitor that receives Input/Output IDs from step instances</param>
            /// <returns>The instantiated step</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Iterations are passed as given, with no lower or upper bound.
                var step = new StageXYMotionTestStep(_dna2, Iterations, Simulation);
                return step;
            }

            /// <summary>
            /// A function that serializes a Stage XY Motion Test step prototype to an xml stream
            /// </summary>
            /// <param name="dataStream">An xml encoded stream this class writes data from</param>
            /// <param name="fileServices">A service the allows the serializer to save associated data to additional files</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes every public read/write property; renaming one breaks loading of saved
                // sequences.
                var xmlDictSerializer = new XmlSerializer(typeof(StageXYMotionTestStepPrototype));
                xmlDictSerializer.Serialize(dataStream, this);
            }
        }
    }
}
