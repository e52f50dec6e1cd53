/*
 * Produces the configurable prototype for the coarse vacuum step and handles its XML round trip.
 * Only the Simulation flag is persisted. The Dna2 handle comes from the factory: it is passed to
 * the prototype made by CreateNew, or set after Deserialize. Instantiate turns the prototype into
 * a GetCoarseVacuumStep and declares its reading as a double output named in PSI.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces; using StepInterfaces.Attributes;
using System.ComponentModel;
using Dna2CSharp;

namespace Dna2Components.DG
{
    public class GetCoarseVacuumStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => "DG - Get coarse vacuum";

        internal GetCoarseVacuumStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetCoarseVacuumStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(GetCoarseVacuumStepPrototype));
            // The handle must be set before Instantiate is called, or the step would be built with
            // no Dna2 instance.
            var prototype = xmlSerializer.Deserialize(dataStream) as GetCoarseVacuumStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class GetCoarseVacuumStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            /// <summary>
            /// Public, so XmlSerializer saves and restores it. When true, the instantiated step
            /// reports 0.0 instead of querying the device.
            /// </summary>
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "DG - Get coarse vacuum";
            }

            /// <summary>
            /// CreateNew uses this constructor; Simulation is left false.
            /// </summary>
            public GetCoarseVacuumStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public GetCoarseVacuumStepPrototype()
            {
            }
            
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetCoarseVacuumStep(_dna2, Simulation);
                visitor.DeclareDoubleOutput(step.GetOutputCoarseVacuum, "Coarse Vacuum (PSI)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(GetCoarseVacuumStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
