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
    public class SetKillSwitchStepFactory : IStepFactory
    {
        /// <summary>
        /// Supplied by the owning component; every prototype this factory makes or reads gets this
        /// same instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// The name displayed in the UI step editor
        /// </summary>
        public string Description { get { return "DR - Set killswitch"; } }

        /// <summary>
        /// The step factory
        /// </summary>
        /// <param name="dna2">The current instance of dna2.</param>
        internal SetKillSwitchStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// A function that creats a new Set Killswitch step prototype
        /// </summary>
        public IStepPrototype CreateNew()
        {
            return new SetKillSwitchStepPrototype(_dna2);
        }

        /// <summary>
        /// A function that deserializes a Set Killswitch step prototype from an xml stream
        /// </summary>
        /// <param name="dataStream">An xml encoded stream providing data to initialize the prototype</param>
        /// <param name="fileServices">A service the allows the deserializer to open associated files for data</param>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // A new serializer is built per call; only public read/write properties round-trip,
            // not the device reference.
            var xmlDictDeserializer = new XmlSerializer(typeof(SetKillSwitchStepPrototype));
            // The "as" cast gives null if the stream holds another root type, and the next line
            // would then throw.
            var prototype = xmlDictDeserializer.Deserialize(dataStream) as SetKillSwitchStepPrototype;
            // The device reference is not in the XML, so it has to be re-attached here or the step
            // would get a null Dna2.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// The prototype used to create Set Killswitch step instances
        /// </summary>
        public class SetKillSwitchStepPrototype : IStepPrototype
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
            /// How much load (lb) to left Killswitch
            /// </summary>
            [DisplayName("Loadcell Killswitch Threshold (lb)")]
            public double KillSwitchThreshold { get; set; }

            /// <summary>
            /// How the step will be displayed in the UI step editor
            /// </summary>
            public override string ToString()
            {
                return "DR - Set killswitch";
            }

            /// <summary>
            /// Chains to the parameterless constructor so any defaults there apply before the
            /// device is stored.
            /// </summary>
            public SetKillSwitchStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The prototype default constructor.
            /// This is also used by the xml deserializer
            /// </summary>
            public SetKillSwitchStepPrototype()
            {
                
            }

            /// <summary>
            /// A function that creates the actual step from its prototype
            /// </summary>
            /// <param name="visitor">A visitor that receives Input/Output IDs from step instances</param>
            /// <returns>The instantiated step</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The threshold is in pounds; the step converts it to volts with the device's
                // volts/lb and rejects results above 3.3 V.
                var step = new SetKillSwitchStep(_dna2, KillSwitchThreshold, Simulation);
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
                // sequences.
                var xmlDictSerializer = new XmlSerializer(typeof(SetKillSwitchStepPrototype));
                xmlDictSerializer.Serialize(dataStream, this);
            }
        }
    }
}
