/*
 * Lets the catch sensor read step be created, saved and reloaded as a configurable prototype.
 * CreateNew binds a new prototype to the factory's Dna2 handle. Deserialize reads one from XML and
 * binds the handle again, since the private field is not written. Instantiate builds the step from
 * the Simulation setting and declares the step's ActualState method as a bool output through the
 * visitor, so the reading is available outside the step.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class ReadCatchSensorStateStepFactory : IStepFactory
    {
        public string Description => ReadCatchSensorStateStep.StepDescription;
        private Dna2 _dna2;

        internal ReadCatchSensorStateStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ReadCatchSensorStateStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReadCatchSensorStateStepPrototype));
            ReadCatchSensorStateStepPrototype from_file = xmlSerializer.Deserialize(dataStream) as ReadCatchSensorStateStepPrototype;
            // XmlSerializer does not restore the private _dna2 field, so without this a reloaded
            // prototype would pass a null Dna2 to the step.
            from_file.Dna2 = _dna2;
            return from_file;
        }

        public class ReadCatchSensorStateStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Private, so it stays out of the XML; the constructor or the Dna2 setter supplies it.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            [StepInterfaces.Attributes.SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString() { return "DG - Read catch sensor state"; }

            public ReadCatchSensorStateStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer when Deserialize creates the prototype.
            /// </summary>
            public ReadCatchSensorStateStepPrototype()
            {

            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ReadCatchSensorStateStep e = new ReadCatchSensorStateStep(
                    _dna2, Simulation);
                // The method group is passed rather than its current value, so whoever reads the
                // output gets _actualState as it stands at that moment, after Execute has set it.
                visitor.DeclareBoolOutput(e.ActualState, "Catch sensor actual state value", true);
                return e;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReadCatchSensorStateStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
};
