/*
 * Exposes the oil trimming pressure reading as a configurable step. The factory keeps one Dna2
 * handle and injects it into each prototype it creates or deserializes from XML. Each prototype
 * stores only the simulation flag. When instantiated, it builds a GetOilTrimmingPressureStep and
 * declares its double result as the output Oil Trimming Pressure (psi).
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
    public class GetOilTrimmingPressureStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        internal GetOilTrimmingPressureStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description { get { return "DG - Get oil trimming pressure/vacuum"; } }

        public IStepPrototype CreateNew()
        {
            return new GetOilTrimmingPressureStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetOilTrimmingPressureStepPrototype));
            var ret = serializer.Deserialize(dataStream) as GetOilTrimmingPressureStepPrototype;
            // This is required because the handle is a private field that XmlSerializer neither
            // writes nor reads.
            ret.Dna2 = _dna2;
            return ret;
        }

        public class GetOilTrimmingPressureStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString() { return "DG - Get oil trimming pressure/vacuum"; }

            public GetOilTrimmingPressureStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer creates the object through this constructor, which leaves _dna2 null
            /// until the factory sets it.
            /// </summary>
            public GetOilTrimmingPressureStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetOilTrimmingPressureStep(_dna2, Simulation);
                // The getter is passed rather than called, so the output reflects the value after
                // Execute; before that the value is 0.
                visitor.DeclareDoubleOutput(step.GetOutputOilTrimmingPressure, "Oil Trimming Pressure (psi)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var x = new XmlSerializer(typeof(GetOilTrimmingPressureStepPrototype));
                x.Serialize(dataStream, this);
            }
        }
    }
}
