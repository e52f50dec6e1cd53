/*
 * Creates and restores editable prototypes for the LED-on step. Each prototype holds a Dna2
 * reference and a Simulation flag and becomes a TurnLedsOnStep when instantiated. Prototypes are
 * saved and loaded as XML. The Dna2 reference is not part of that XML, so Deserialize gives each
 * restored prototype the factory's own Dna2.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components.DR
{
    public class TurnLedsOnStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        public string Description => TurnLedsOnStep.StepDescription;

        internal TurnLedsOnStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new TurnLedsOnStepPrototype(_dna2);
        }

        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(TurnLedsOnStepPrototype));
            var step = xs.Deserialize(dataStream) as TurnLedsOnStepPrototype;
            // XmlSerializer writes only public read/write members, so neither the private field
            // nor this setter-only internal property is in the XML; the reference must be set here
            // after reading.
            step.Dna2 = _dna2;
            return step;
        }

        public class TurnLedsOnStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }


            #region Configuration parameters

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            #endregion

            public override string ToString() =>
                TurnLedsOnStep.StepDescription;

            public TurnLedsOnStepPrototype(Dna2 dna2) :
                this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer uses this constructor when reading, and an instance made this way has
            /// no Dna2 until the factory sets one.
            /// </summary>
            public TurnLedsOnStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var executor = new TurnLedsOnStep(_dna2, Simulation);

                return executor;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(TurnLedsOnStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
