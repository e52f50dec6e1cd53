/*
 * Creates, saves and reloads the settings for the close-all-valves step and builds the step from
 * them. The factory holds the Dna2 instance given to its internal constructor and hands it to each
 * prototype. It does so through the prototype constructor in CreateNew, or through the write-only
 * Dna2 property after XML deserialization, because that reference is not part of the saved XML.
 * Instantiate then passes the reference and the Simulation flag into a new CloseAllBfcValvesStep.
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
    /// <summary>Creates Step that closes all BFC valves</summary>
    public class CloseAllBfcValvesStepFactory : IStepFactory
    {
        public string Description
        {
            get { return "BottleFanController - Close all valves"; }
        }

        private Dna2 _dna2;

        /// <summary>Main constructor</summary>
        internal CloseAllBfcValvesStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>Creates new Prototype Instance</summary>
        public IStepPrototype CreateNew()
        {
            return new CloseAllBfcValvesStepPrototype(_dna2);
        }

        /// <summary>DESERIALIZATION</summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CloseAllBfcValvesStepPrototype));
            CloseAllBfcValvesStepPrototype ret = serializer.Deserialize(dataStream) as CloseAllBfcValvesStepPrototype; ;
            // XmlSerializer builds the object with the parameterless constructor, so the Dna2
            // reference must be reattached here or the instantiated step would receive null.
            ret.Dna2 = _dna2;
            return ret;
        }

        /// <summary>Prototype Instance -=- HOLDS VALUES SET FOR EACH STEP USING UserControl_ copies -=- IMPLEMENTS IStepPrototype</summary>
        public class CloseAllBfcValvesStepPrototype : IStepPrototype
        {
            /// <summary>
            /// This field is private, so XmlSerializer writes none of it; the reference comes from
            /// the factory instead.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "BottleFanController - Close all valves";
            }

            public CloseAllBfcValvesStepPrototype(Dna2 dna2)
                :this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor.
            /// </summary>
            public CloseAllBfcValvesStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new CloseAllBfcValvesStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CloseAllBfcValvesStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
