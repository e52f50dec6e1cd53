using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components
{
    /// <summary>
    /// Make sure to include [Export(typeof(StepInterfaces.IStepFactory))] to auto-create a factory.
    /// Skip this if you do not want to automatically generate the antprvf will be used containing it,
    /// or if you are creating the factory(ies) manually
    /// </summary>
    public class CheckNodePresenceStepFactory : IStepFactory
    {
        // Change  _dna2 to what you prefer in your class, here you can pass in
        // services you need during execution, create them with the recipe editor
        private Dna2 _dna2;

        /// <summary>
        /// This is the description of the step, the user sees
        /// </summary>
        public string Description
        {
            get
            {
                return "Check Node Presence";
            }
        }

        internal CheckNodePresenceStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new CheckNodePresenceStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CheckNodePresenceStepPrototype));

            // A stream holding another type gives null here and the next line throws.
            CheckNodePresenceStepPrototype prototype = serializer.Deserialize(dataStream) as CheckNodePresenceStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// Recipe prototype choosing which node must be present; NodeId is saved as its enum name.
        /// </summary>
        public class CheckNodePresenceStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Kept out of the XML; the factory restores it after loading.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation"), SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Node Id")]
            public NodeIds NodeId { get; set; }

            public override string ToString()
            {
                return "Check Node Presence";
            }

            public CheckNodePresenceStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public CheckNodePresenceStepPrototype()
            {
                // New prototypes and recipes without a NodeId use Undefined until the user
                // picks a node.
                NodeId = NodeIds.Undefined;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                CheckNodePresenceStep step = new CheckNodePresenceStep(_dna2, NodeId, Simulation);

                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CheckNodePresenceStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
