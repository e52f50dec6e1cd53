/*
 * Builds and restores the configurable prototype for the overlapping-traffic step, whose only
 * stored setting is the simulation flag. The factory keeps one Dna2 instance, gives it to each new
 * prototype and puts it back on prototypes read from XML, because only public settings are
 * serialized. Instantiate turns a prototype into a step that carries that Dna2 instance and the
 * flag.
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
    public class GenerateOverlappingTrafficStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => GenerateOverlappingTrafficStep.StepDescription;

        public GenerateOverlappingTrafficStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GenerateOverlappingTrafficStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(GenerateOverlappingTrafficStepPrototype));
            // The Dna2 link is not in the XML, so it is attached here right after reading; each
            // deserialized prototype gets the factory's own instance.
            var step = xmlSerializer.Deserialize(dataStream) as GenerateOverlappingTrafficStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class GenerateOverlappingTrafficStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The field is private and reachable only through an internal write-only property, so
            /// XmlSerializer neither writes it nor reads it.
            /// </summary>
            [field: NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return GenerateOverlappingTrafficStep.StepDescription;
            }

            public GenerateOverlappingTrafficStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer uses this parameterless constructor when it reads a saved step.
            /// </summary>
            public GenerateOverlappingTrafficStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GenerateOverlappingTrafficStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(GenerateOverlappingTrafficStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
