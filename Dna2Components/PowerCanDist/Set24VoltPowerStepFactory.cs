/*
 * Creates and restores prototypes for the 24 V power step, whose saved settings are the simulation
 * flag and the on/off mode. The factory keeps one Dna2 instance, gives it to new prototypes and
 * attaches it again after reading XML, because the link is not serialized. Instantiate builds the
 * step from that instance and the stored settings.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components.PowerCanDist
{
    public class Set24VoltPowerStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => Set24VoltPowerStep.StepDescription;

        /// <summary>
        /// The constructor is internal, so the factory can only be created inside this assembly.
        /// </summary>
        internal Set24VoltPowerStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new Set24VoltPowerStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Set24VoltPowerStepPrototype));
            var step = xmlSerializer.Deserialize(dataStream) as Set24VoltPowerStepPrototype;
            // Restores the Dna2 link that the XML does not carry.
            step.Dna2 = _dna2;
            return step;
        }

        public class Set24VoltPowerStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The field is private with only an internal setter, so XmlSerializer does not write
            /// it or read it.
            /// </summary>
            [field: NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("24V Power Mode")]
            public OnOff_e Mode { get; set; }

            public override string ToString()
            {
                return Set24VoltPowerStep.StepDescription;
            }

            public Set24VoltPowerStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// New and deserialized prototypes both start with ON; when reading, XmlSerializer then
            /// replaces Mode with the saved value.
            /// </summary>
            public Set24VoltPowerStepPrototype()
            {
                Mode = OnOff_e.ON;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new Set24VoltPowerStep(_dna2, Mode, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Set24VoltPowerStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
