/*
 * Supplies the editable, XML-saved settings for the DG selector valve step and creates the step
 * from them. The factory keeps the Dna2 instance given to its internal constructor and passes it
 * to each prototype. It does so through the constructor in CreateNew, or through the write-only
 * Dna2 property after Deserialize, because the reference is not written to XML. Only Simulation
 * and SelectorValveState are saved, and Instantiate passes both, along with the reference, to a
 * new ControlDgSelectorValveStep.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using System.IO;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2CSharp;
using Dna2DLib;

namespace Dna2Components.BottleFanController
{
    /// <summary>Creates Step that selects a DG selector valve port</summary>
    public class ControlDgSelectorValveStepFactory : IStepFactory
    {
        public string Description
        {
            get { return "BottleFanController - Set the DG selector valve to selected port"; }
        }

        private Dna2 _dna2;

        /// <summary>Main constructor</summary>
        internal ControlDgSelectorValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>Creates new Prototype Instance</summary>
        public IStepPrototype CreateNew()
        {
            return new ControlDgSelectorValveStepPrototype(_dna2);
        }

        /// <summary>DESERIALIZATION</summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ControlDgSelectorValveStepPrototype));
            ControlDgSelectorValveStepPrototype ret = serializer.Deserialize(dataStream) as ControlDgSelectorValveStepPrototype; ;
            // Without this, the deserialized prototype would create steps with a null Dna2.
            ret.Dna2 = _dna2;
            return ret;
        }

        /// <summary>Prototype Instance -=- HOLDS VALUES SET FOR EACH STEP USING UserControl_ copies -=- IMPLEMENTS IStepPrototype</summary>
        public class ControlDgSelectorValveStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// This is kept as a plain int, and the range 1 to 6 is not checked when editing or
            /// loading, only when the step executes.
            /// </summary>
            [DisplayName("Desired selector valve state")]
            public int SelectorValveState { get; set; }

            public override string ToString()
            {
                return "BottleFanController - Set the DG selector valve to selected port";
            }

            public ControlDgSelectorValveStepPrototype(Dna2 dna2)
                :this()
            {
                _dna2 = dna2;
            }

            public ControlDgSelectorValveStepPrototype()
            {
                // Port 1 is the default, so a new prototype starts inside the range the step
                // accepts; a saved value replaces it on load.
                SelectorValveState = 1;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ControlDgSelectorValveStep(_dna2, SelectorValveState, Simulation);
                return step;
            }


            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ControlDgSelectorValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
