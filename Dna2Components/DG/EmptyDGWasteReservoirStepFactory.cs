/*
 * Builds, saves and restores prototypes for the waste-reservoir emptying step, and creates the
 * step from a prototype. A prototype saves only its Simulation flag as XML. The Dna2 link lives in
 * memory only, so the factory hands it to new prototypes and re-attaches it to each one read back
 * by Deserialize. Instantiate then passes that link and the flag to a fresh step.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using StepInterfaces;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components.DG
{
    public class EmptyDGWasteReservoirStepFactory : IStepFactory
    {
        Dna2 _dna2;

        public string Description
        {
            get { return EmptyDGWasteReservoirStep.StepDescription; }
        }

        /// <summary>
        /// Internal construction keeps creation of the factory, and the choice of its Dna2 link,
        /// inside this assembly.
        /// </summary>
        internal EmptyDGWasteReservoirStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new EmptyDGWasteReservoirStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var s = new XmlSerializer(typeof(EmptyDGWasteReservoirStepPrototype));
            var returnval = s.Deserialize(dataStream) as EmptyDGWasteReservoirStepPrototype;
            // Without this assignment a loaded prototype would build a step with no Dna2 link.
            returnval.Dna2 = _dna2;
            return returnval;
        }

        public class EmptyDGWasteReservoirStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Kept out of the saved data, because a live link cannot be rebuilt from XML.
            /// XmlSerializer would skip this private field anyway.
            /// </summary>
            [NonSerialized]
            Dna2 _dna2;
            /// <summary>
            /// Only a setter is provided, so outside code can replace the link but never read it.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return EmptyDGWasteReservoirStep.StepDescription;
            }

            public EmptyDGWasteReservoirStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }

            /// <summary>
            /// XmlSerializer requires a parameterless constructor to create the prototype before it
            /// fills in Simulation.
            /// </summary>
            public EmptyDGWasteReservoirStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call creates a new step, so separate runs do not share event or node state.
                var step = new EmptyDGWasteReservoirStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var s = new XmlSerializer(typeof(EmptyDGWasteReservoirStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }
}
