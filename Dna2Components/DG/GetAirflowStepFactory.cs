/*
 * Builds, saves and reloads the airflow-reading step for a DG device. The factory holds a Dna2
 * handle and hands it to each prototype it creates or deserializes. The prototype keeps only the
 * Simulation flag as XML state. When instantiated, it creates a GetAirflowStep with that handle
 * and flag and registers the step's airflow reading as a double output in sccm.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces; using StepInterfaces.Attributes;
using System.ComponentModel;
using Dna2CSharp;

namespace Dna2Components.DG
{
    public class GetAirflowStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => "DG - Get airflow";

        internal GetAirflowStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetAirflowStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // Deserialize restores only public state such as Simulation, so the Dna2 handle is
            // reattached below before the prototype is returned.
            var xmlSerializer = new XmlSerializer(typeof(GetAirflowStepPrototype));
            var prototype = xmlSerializer.Deserialize(dataStream) as GetAirflowStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class GetAirflowStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "DG - Get airflow";
            }

            /// <summary>
            /// CreateNew uses this constructor. The parameterless constructor below is the one
            /// XmlSerializer needs to rebuild the type.
            /// </summary>
            public GetAirflowStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public GetAirflowStepPrototype()
            {
            }
            
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetAirflowStep(_dna2, Simulation);
                visitor.DeclareDoubleOutput(step.GetOutputAirflow, "Airflow (sccm)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(GetAirflowStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
