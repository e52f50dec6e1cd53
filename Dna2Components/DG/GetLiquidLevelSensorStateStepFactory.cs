/*
 * Makes the liquid level reading available as a step. The factory gives its shared Dna2 handle to
 * each new or XML-loaded prototype. The prototype carries only the simulation flag; on Instantiate
 * it creates a GetLiquidLevelSensorStateStep and publishes its boolean result as the output named
 * DG Oil Bottle Full.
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
    public class GetLiquidLevelSensorStateStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        internal GetLiquidLevelSensorStateStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description { get { return "DG - Get liquid level sensor state"; } }

        public IStepPrototype CreateNew()
        {
            return new GetLiquidLevelSensorStateStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetLiquidLevelSensorStateStepPrototype));
            var ret = serializer.Deserialize(dataStream) as GetLiquidLevelSensorStateStepPrototype;
            // XmlSerializer ignores the private _dna2 field, so the handle is reattached after
            // loading; without this the step would be built with null.
            ret.Dna2 = _dna2;
            return ret;
        }

        public class GetLiquidLevelSensorStateStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString() { return "DG - Get liquid level sensor state"; }

            public GetLiquidLevelSensorStateStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// This parameterless form is needed by XmlSerializer for loading.
            /// </summary>
            public GetLiquidLevelSensorStateStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetLiquidLevelSensorStateStep(_dna2, Simulation);
                // Publishing the getter delays the read until after the step has executed; in
                // simulation the read yields true.
                visitor.DeclareBoolOutput(step.GetOutputLiquidLevelSensorState, "DG Oil Bottle Full", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var x = new XmlSerializer(typeof(GetLiquidLevelSensorStateStepPrototype));
                x.Serialize(dataStream, this);
            }
        }
    }
}
