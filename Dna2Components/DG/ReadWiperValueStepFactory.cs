/*
 * Creates, saves and restores prototypes for the wiper-value read step. It also declares the
 * step's result as an integer output at instantiation. Only the Simulation flag is written to XML.
 * The Dna2 link is supplied to new prototypes and re-attached by Deserialize after loading.
 * Instantiate builds a fresh step and registers its WiperValue method with the visitor, so the
 * output reflects whatever Execute stored.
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
    public class ReadWiperValueStepFactory : IStepFactory
    {
        Dna2 _dna2;

        public string Description
        {
            get { return ReadWiperValueStep.StepDescription; }
        }

        /// <summary>
        /// Internal construction keeps the choice of the Dna2 link inside this assembly.
        /// </summary>
        internal ReadWiperValueStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ReadWiperValueStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var s = new XmlSerializer(typeof(ReadWiperValueStepPrototype));
            var returnval = s.Deserialize(dataStream) as ReadWiperValueStepPrototype;
            // Re-attaching the link here is what lets a prototype loaded from a file build a
            // working step.
            returnval.Dna2 = _dna2;
            return returnval;
        }

        public class ReadWiperValueStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Not saved with the prototype. XmlSerializer skips this private field in any case.
            /// </summary>
            [NonSerialized]
            Dna2 _dna2;
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return ReadWiperValueStep.StepDescription;
            }

            public ReadWiperValueStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }

            /// <summary>
            /// Needed by XmlSerializer to create the prototype during Deserialize.
            /// </summary>
            public ReadWiperValueStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ReadWiperValueStep(_dna2, Simulation);
                // A delegate is registered rather than the current value, so readers see the value
                // only after Execute has run. Read earlier, or in simulation, the output is 0.
                visitor.DeclareIntOutput(step.WiperValue, "Wiper value", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var s = new XmlSerializer(typeof(ReadWiperValueStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }
}
