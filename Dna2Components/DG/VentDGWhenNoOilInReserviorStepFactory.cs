/*
 * Creates and persists the configuration objects for the dry-reservoir vent step. The factory
 * hands out a prototype, either fresh from CreateNew or read back from XML, and gives it the
 * factory's Dna2 handle either way. The prototype stores only the Simulation flag and turns it
 * into a running step on each Instantiate call.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class VentDGWhenNoOilInReserviorStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Reuses the step's constant so the listed name and the runtime error tag cannot drift
        /// apart.
        /// </summary>
        public string Description => VentDGWhenNoOilInReserviorStep.StepDescription;

        internal VentDGWhenNoOilInReserviorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new VentDGWhenNoOilInReserviorStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(VentDGWhenNoOilInReserviorStepPrototype));
            var obj = serializer.Deserialize(dataStream) as VentDGWhenNoOilInReserviorStepPrototype;
            // XmlSerializer writes only public read/write members, so the private Dna2 handle
            // never reaches the stream and has to be supplied here after reading.
            obj.Dna2 = _dna2;
            return obj;
        }
        
        public class VentDGWhenNoOilInReserviorStepPrototype : IStepPrototype
        {
            
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            public bool Simulation { get; set; }

            public override string ToString()
        {
            return VentDGWhenNoOilInReserviorStep.StepDescription;
        }

        public VentDGWhenNoOilInReserviorStepPrototype(Dna2 dna2) : this()
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild the prototype; the
        /// Dna2-taking constructor chains into it.
        /// </summary>
        public VentDGWhenNoOilInReserviorStepPrototype()
        {
        }

        public IStep Instantiate(IInstantiationVisitor visitor)
        {
            // Each call builds a new step with the current Simulation value, so later edits to the
            // prototype do not affect steps already created. The visitor is not used because this
            // step declares no outputs.
            return new VentDGWhenNoOilInReserviorStep(_dna2, Simulation);
        }

        public void Serialize(Stream dataStream, ISerializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(VentDGWhenNoOilInReserviorStepPrototype));
            serializer.Serialize(dataStream, this);
        }
    }
}
}
