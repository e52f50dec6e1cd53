/*
 * Creates and restores prototypes for the node-presence step, whose saved settings are the
 * simulation flag and the node ID. The factory keeps one Dna2 instance, hands it to new prototypes
 * and attaches it again after reading XML. Instantiate builds the step and also declares its
 * presence result to the visitor as a bool output named "Node Presence".
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components
{
    public class TestForNodePresenceStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => TestForNodePresenceStep.StepDescription;

        /// <summary>
        /// The constructor is internal, so the factory can only be created within this assembly.
        /// </summary>
        internal TestForNodePresenceStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TestForNodePresenceStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TestForNodePresenceStepPrototype));
            var step = xmlSerializer.Deserialize(dataStream) as TestForNodePresenceStepPrototype;
            // Restores the Dna2 link, which the XML does not store.
            step.Dna2 = _dna2;
            return step;
        }

        public class TestForNodePresenceStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The field is private with only an internal setter, so XmlSerializer leaves it out.
            /// </summary>
            [field: NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Node Id")]
            public NodeIds NodeId { get; set; }

            public override string ToString()
            {
                return TestForNodePresenceStep.StepDescription;
            }

            public TestForNodePresenceStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Defaults to NodeIds.Undefined until the user picks a node.
            /// </summary>
            public TestForNodePresenceStepPrototype()
            {
                NodeId = NodeIds.Undefined;
                
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new TestForNodePresenceStep(_dna2, NodeId, Simulation);

                // The NodePresence method itself is passed, not its current value, so reading this
                // output gives whatever Execute last stored, which is false before any real run.
                visitor.DeclareBoolOutput(step.NodePresence, "Node Presence", true);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(TestForNodePresenceStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
