/*
 * Creates, stores and reloads editable settings for the head oil valve step, and turns them into
 * runnable steps. CreateNew returns a prototype with the valve at ON and simulation off. Serialize
 * and Deserialize move the prototype through XML, and Instantiate builds a ControlHeadOilValveStep
 * from its current values. The Dna2 handle is private and is not written to XML, so Deserialize
 * reattaches the factory's handle.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class ControlHeadOilValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ControlHeadOilValveStep.StepDescription;

        internal ControlHeadOilValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlHeadOilValveStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer calls the parameterless constructor before reading, so a property absent
        /// from the stream keeps ON or false, and stored values overwrite the rest.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ControlHeadOilValveStepPrototype));

            var prototype = serializer.Deserialize(dataStream) as ControlHeadOilValveStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class ControlHeadOilValveStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Internal and write-only, so it stays out of the XML and only receives the handle
            /// after loading.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            [DisplayName("Desired head oil valve state")]
            public OnOff_e ValveState { get; set; }

            public override string ToString()
            {
                return ControlHeadOilValveStep.StepDescription;
            }

            public ControlHeadOilValveStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor; it also gives new
            /// prototypes the ON default.
            /// </summary>
            public ControlHeadOilValveStepPrototype()
            {
                ValveState = OnOff_e.ON;
            }

            /// <summary>
            /// The visitor is ignored. ValveState and Simulation are copied by value, so later
            /// prototype edits do not reach a step already built.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ControlHeadOilValveStep(_dna2, ValveState, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ControlHeadOilValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
