/*
 * Creates, saves and restores prototypes for the oil-reservoir emptying step, and turns a
 * prototype into a runnable step. A prototype keeps only the Simulation flag as saved data. The
 * Dna2 link is held in memory, and the factory attaches it both when creating a new prototype and
 * after reading one back from XML. Instantiate passes that link and the flag to a fresh step.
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
    public class EmptyDGOilReservoirStepFactory : IStepFactory
    {
        Dna2 _dna2;

        public string Description
        {
            get { return EmptyDGOilReservoirStep.StepDescription; }
        }

        /// <summary>
        /// Internal, so only code in this assembly can build the factory and supply its Dna2 link.
        /// </summary>
        internal EmptyDGOilReservoirStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new EmptyDGOilReservoirStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var s = new XmlSerializer(typeof(EmptyDGOilReservoirStepPrototype));
            var returnval = s.Deserialize(dataStream) as EmptyDGOilReservoirStepPrototype;
            // The link is not part of the XML, so it must be set here or the step built from this
            // prototype would hold no Dna2.
            returnval.Dna2 = _dna2;
            return returnval;
        }

        public class EmptyDGOilReservoirStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The link stays out of the saved data. XmlSerializer also skips private fields, so
            /// only Simulation is written.
            /// </summary>
            [NonSerialized]
            Dna2 _dna2;
            /// <summary>
            /// Write-only, so the factory can attach the link after loading without exposing it to
            /// callers.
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
                return EmptyDGOilReservoirStep.StepDescription;
            }

            public EmptyDGOilReservoirStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to rebuild the prototype.
            /// </summary>
            public EmptyDGOilReservoirStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call returns a new step, so no step state carries over between runs.
                var step = new EmptyDGOilReservoirStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var s = new XmlSerializer(typeof(EmptyDGOilReservoirStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }
}
