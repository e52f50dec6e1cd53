/*
 * Creates and restores prototypes for the event-injection step, whose saved settings are the
 * simulation flag, the target node and the QP event ID. The factory keeps one Dna2 instance, hands
 * it to new prototypes and attaches it again after reading XML, because the link itself is not
 * serialized. Instantiate passes the stored settings to the step, and the step validates them when
 * it runs.
 */
using Dna2DLib;
using Newtonsoft.Json;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dna2Components
{
    public class InjectEventStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => InjectEventStep.StepDescription;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the factory.
        /// </summary>
        internal InjectEventStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new InjectEventStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(InjectEventStepPrototype));
            var step = xmlSerializer.Deserialize(dataStream) as InjectEventStepPrototype;
            // Restores the Dna2 link that the XML does not hold.
            step.Dna2 = _dna2;
            return step;
        }

        public class InjectEventStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The field is private with only an internal setter, so XmlSerializer skips it.
            /// </summary>
            [field: NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Target CAN Node")]
            public NodeIds NodeAddress { get; set; }

            
            /// <summary>
            /// Stored as a byte, so only 0 to 255 can be saved; Execute rejects 0 to 3.
            /// </summary>
            [DisplayName("QP Event ID")]
            public byte EventID { get; set; }

            public override string ToString()
            {
                return InjectEventStep.StepDescription;
            }

            public InjectEventStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Defaults to NodeIds.Undefined and event 0, and Execute rejects both, so a step that is
            /// left unconfigured fails when it runs.
            /// </summary>
            public InjectEventStepPrototype()
            {
                NodeAddress = NodeIds.Undefined;
                EventID = 0;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Only the event ID is handed over, and the step derives its complement itself.
                var step = new InjectEventStep(_dna2, NodeAddress, EventID, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(InjectEventStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
