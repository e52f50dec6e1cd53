/*
 * Holds, saves and instantiates the settings for the single-valve step: which valve, which on/off
 * state and whether to simulate. The factory keeps the Dna2 instance from its internal constructor
 * and injects it into each prototype, either at creation or after deserialization, because only
 * the public properties reach the XML. Instantiate copies the current Valve, ValveState and
 * Simulation values into a new ControlBfcValveStep.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using System.IO;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2CSharp;
using Dna2DLib;

namespace Dna2Components.BottleFanController
{
    /// <summary>Creates Step that opens or closes a BFC valve</summary>
    public class ControlBfcValveStepFactory : IStepFactory
    {
        public string Description
        {
            get { return "BottleFanController - Turn valve on/off"; }
        }

        private Dna2 _dna2;

        /// <summary>Main constructor</summary>
        internal ControlBfcValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>Creates new Prototype Instance</summary>
        public IStepPrototype CreateNew()
        {
            return new ControlBfcValveStepPrototype(_dna2);
        }

        /// <summary>DESERIALIZATION</summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ControlBfcValveStepPrototype));
            ControlBfcValveStepPrototype ret = serializer.Deserialize(dataStream) as ControlBfcValveStepPrototype; ;
            // This reattaches the live Dna2 reference, which the XML does not carry.
            ret.Dna2 = _dna2;
            return ret;
        }

        /// <summary>Prototype Instance -=- HOLDS VALUES SET FOR EACH STEP USING UserControl_ copies -=- IMPLEMENTS IStepPrototype</summary>
        public class ControlBfcValveStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// A property editor shows this under the display name, and the value is saved as XML
            /// with the prototype.
            /// </summary>
            [DisplayName("BFC Valve")]
            public BfcValves Valve { get; set; }

            [DisplayName("Valve State")]
            public OnOff_e ValveState { get; set; }

            public override string ToString()
            {
                return "BottleFanController - Turn valve on/off";
            }

            public ControlBfcValveStepPrototype(Dna2 dna2)
                :this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor. Its defaults also give a new
            /// prototype a valid choice, DrOil1 switched ON, and any elements present in a saved
            /// file overwrite them on load.
            /// </summary>
            public ControlBfcValveStepPrototype()
            {
                ValveState = OnOff_e.ON;
                Valve = BfcValves.DrOil1;
            }

            /// <summary>
            /// Each call builds a separate step from copied values, so later edits to the prototype
            /// do not affect steps already created.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ControlBfcValveStep(_dna2, Valve, ValveState, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ControlBfcValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
