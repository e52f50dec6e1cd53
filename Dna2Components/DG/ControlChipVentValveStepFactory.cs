/*
 * Creates, stores and reloads editable settings for the chip vent valve step, and turns them into
 * runnable steps. CreateNew gives a prototype with the valve at ON and simulation off. Serialize
 * and Deserialize carry the prototype through XML, and Instantiate copies its current settings
 * into a new ControlChipVentValveStep. The Dna2 handle is a private field and is not written to
 * XML, so Deserialize gives the loaded prototype the factory's own handle.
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
    public class ControlChipVentValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ControlChipVentValveStep.StepDescription;

        internal ControlChipVentValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlChipVentValveStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer runs the parameterless constructor first, so a property missing from the
        /// stream keeps its default of ON or false, and stored values then overwrite those
        /// defaults.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ControlChipVentValveStepPrototype));

            var prototype = serializer.Deserialize(dataStream) as ControlChipVentValveStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class ControlChipVentValveStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Internal and write-only, so it is left out of the XML; Deserialize uses it to
            /// reattach the handle after loading.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            [DisplayName("Desired chip vent valve state")]
            public OnOff_e ValveState { get; set; }

            public override string ToString()
            {
                return ControlChipVentValveStep.StepDescription;
            }

            public ControlChipVentValveStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor, and it also sets the
            /// default state for new prototypes.
            /// </summary>
            public ControlChipVentValveStepPrototype()
            {
                ValveState = OnOff_e.ON;
            }

            /// <summary>
            /// The visitor is not used. ValveState and Simulation are value types copied into the
            /// step, so later edits to the prototype leave an already built step unchanged.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ControlChipVentValveStep(_dna2, ValveState, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ControlChipVentValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
