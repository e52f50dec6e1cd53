/*
 * Creates, saves and restores prototypes for the kill-switch threshold read step. It also declares
 * that step's threshold as a named double output while instantiating it. Only the Simulation flag
 * is saved as XML. The Dna2 link is given to new prototypes and re-attached by Deserialize after
 * loading. Instantiate builds a fresh step and registers its Threshold method with the visitor, so
 * later consumers get the value read during Execute.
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
    public class ReadHeaterKillSwitchThresholdStepFactory : IStepFactory
    {
        Dna2 _dna2;

        public string Description
        {
            get { return ReadHeaterKillSwitchThresholdStep.StepDescription; }
        }

        /// <summary>
        /// Only code in this assembly can create the factory and choose which Dna2 link it hands
        /// out.
        /// </summary>
        internal ReadHeaterKillSwitchThresholdStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ReadHeaterKillSwitchThresholdStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var s = new XmlSerializer(typeof(ReadHeaterKillSwitchThresholdStepPrototype));
            var returnval = s.Deserialize(dataStream) as ReadHeaterKillSwitchThresholdStepPrototype;
            // The link is not stored in the XML, so it is restored here from the factory's own
            // copy.
            returnval.Dna2 = _dna2;
            return returnval;
        }

        public class ReadHeaterKillSwitchThresholdStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The link is excluded from saved data. XmlSerializer would skip this private field
            /// regardless.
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
                return ReadHeaterKillSwitchThresholdStep.StepDescription;
            }

            public ReadHeaterKillSwitchThresholdStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }

            /// <summary>
            /// XmlSerializer constructs the prototype through this parameterless constructor.
            /// </summary>
            public ReadHeaterKillSwitchThresholdStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ReadHeaterKillSwitchThresholdStep(_dna2, Simulation);
                // The method group is passed, not a value, so the output reads the threshold
                // whenever it is queried. Queried before Execute or in simulation, it yields 0.
                visitor.DeclareDoubleOutput(step.Threshold, "Kill switch threshold (volts)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var s = new XmlSerializer(typeof(ReadHeaterKillSwitchThresholdStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }
}
