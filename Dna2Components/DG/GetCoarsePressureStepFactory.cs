/*
 * Creates, saves and reloads the prototype for the coarse pressure step. The factory passes its
 * Dna2 handle to new prototypes and reattaches it after XML loading, because the prototype's XML
 * holds only the Simulation flag. Instantiate builds a GetCoarsePressureStep and registers its
 * reading as a double output labelled in PSI.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces; using StepInterfaces.Attributes;
using System.ComponentModel;
using Dna2CSharp;

namespace Dna2Components.DG
{
    public class GetCoarsePressureStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => "DG - Get coarse pressure";

        internal GetCoarsePressureStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetCoarsePressureStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(GetCoarsePressureStepPrototype));
            // The prototype's private handle is not part of the XML, since XmlSerializer handles
            // public members only, so it is set through the internal setter here.
            var prototype = xmlSerializer.Deserialize(dataStream) as GetCoarsePressureStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class GetCoarsePressureStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "DG - Get coarse pressure";
            }

            public GetCoarsePressureStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to create the instance during
            /// Deserialize.
            /// </summary>
            public GetCoarsePressureStepPrototype()
            {
            }
            
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetCoarsePressureStep(_dna2, Simulation);
                // The output delegate reads the step's stored field, so it reflects whatever the
                // step's last Execute stored.
                visitor.DeclareDoubleOutput(step.GetOutputCoarsePressure, "Coarse Pressure (PSI)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(GetCoarsePressureStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
