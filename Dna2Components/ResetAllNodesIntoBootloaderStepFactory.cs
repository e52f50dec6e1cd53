/*
 * Creates and restores prototypes for the step that resets all nodes into the bootloader; the
 * simulation flag is its only saved setting. The factory keeps one Dna2 instance, gives it to new
 * prototypes and sets it again on prototypes read from XML, because the link is not serialized.
 * Instantiate builds the step from that instance and the flag.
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
    public class ResetAllNodesIntoBootloaderStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ResetAllNodesIntoBootloaderStep.StepDescription;

        /// <summary>
        /// The constructor is internal, so only this assembly can create the factory.
        /// </summary>
        internal ResetAllNodesIntoBootloaderStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ResetAllNodesIntoBootloaderStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ResetAllNodesIntoBootloaderStepPrototype));
            var step = xmlSerializer.Deserialize(dataStream) as ResetAllNodesIntoBootloaderStepPrototype;
            // The Dna2 link is not in the XML, so it is attached here after reading.
            step.Dna2 = _dna2;
            return step;
        }

        public class ResetAllNodesIntoBootloaderStepPrototype : IStepPrototype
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

            public override string ToString()
            {
                return ResetAllNodesIntoBootloaderStep.StepDescription;
            }

            public ResetAllNodesIntoBootloaderStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to read a saved prototype.
            /// </summary>
            public ResetAllNodesIntoBootloaderStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ResetAllNodesIntoBootloaderStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ResetAllNodesIntoBootloaderStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
