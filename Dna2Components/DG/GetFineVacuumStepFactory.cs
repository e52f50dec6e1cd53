/*
 * Registers the fine vacuum reading as an editable, saveable step. The factory passes its Dna2
 * handle into every prototype it creates or loads from XML. The prototype's only setting is the
 * simulation flag, and it turns into a GetFineVacuumStep whose reading is published as a double
 * output labelled in psi.
 */
using DotNet.Utils;
using NLog;
using StepInterfaces;
using Dna2CSharp;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.Xml.Serialization;
using System;
using System.IO;
using Dna2DLib;

namespace Dna2Components.DG
{
    public class GetFineVacuumStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        internal GetFineVacuumStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description { get { return "DG - Get fine vacuum"; } }

        public IStepPrototype CreateNew()
        {
            return new GetFineVacuumStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetFineVacuumStepPrototype));
            var ret = serializer.Deserialize(dataStream) as GetFineVacuumStepPrototype;
            // XmlSerializer skips private fields, so the handle is not part of the XML and has to
            // be restored after loading.
            ret.Dna2 = _dna2;
            return ret;
        }

        public class GetFineVacuumStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString() { return "DG - Get fine vacuum"; }

            public GetFineVacuumStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this constructor to create the object before filling Simulation
            /// from the stream.
            /// </summary>
            public GetFineVacuumStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetFineVacuumStep(_dna2, Simulation);
                // The value is declared through the getter, so it is read after Execute rather
                // than being the 0 it holds now.
                visitor.DeclareDoubleOutput(step.GetOutputFineVacuum, "Fine Vacuum (psi)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var x = new XmlSerializer(typeof(GetFineVacuumStepPrototype));
                x.Serialize(dataStream, this);
            }
        }
    }
}
