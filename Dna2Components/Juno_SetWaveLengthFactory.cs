/*
 * Supplies set-wavelength step prototypes tied to the factory's device holder. New ones start at a
 * WaveLength of 550, and deserialized ones are reattached to the holder after reading. Simulation
 * and WaveLength round-trip through XML. Each Instantiate builds a Juno_SetWaveLength step
 * carrying the current WaveLength and registers the step's value as a double output with the
 * visitor.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components
{
    public class Juno_SetWaveLengthFactory: IStepFactory
    {
        JunoPowerMeterHolder _deviceHolder;

        public string Description { get { return Juno_SetWaveLength.StepDescription; } }

        internal Juno_SetWaveLengthFactory(JunoPowerMeterHolder deviceHolder)
        {
            _deviceHolder = deviceHolder;
        }

        public IStepPrototype CreateNew()
        {
            return new Juno_SetWaveLengthPrototype(_deviceHolder);
        }
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof (Juno_SetWaveLengthPrototype));
            Juno_SetWaveLengthPrototype x = serializer.Deserialize(dataStream) as Juno_SetWaveLengthPrototype;
            // The holder is not serialized, so it is attached here; otherwise Execute would reach
            // a null holder.
            x.DeviceHolder = _deviceHolder;
            return x;
        }

        public class Juno_SetWaveLengthPrototype : IStepPrototype
        {
            [NonSerialized]
            private JunoPowerMeterHolder _deviceHolder;
            internal JunoPowerMeterHolder DeviceHolder { set { _deviceHolder = value; } }

            [DisplayName("Simulation"), SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("WaveLength")]
            public int WaveLength { get; set; }

            public override string ToString()
            {
                return Juno_SetWaveLength.StepDescription;
            }

            public Juno_SetWaveLengthPrototype(JunoPowerMeterHolder deviceHolder): this()
            {
                _deviceHolder = deviceHolder;
                // Only new prototypes get this default. Deserialized ones skip this constructor
                // and keep the WaveLength read from XML, or 0 if the XML lacks that element.
                WaveLength = 550;
            }

            public Juno_SetWaveLengthPrototype()
            {
            }


            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                Juno_SetWaveLength x = new Juno_SetWaveLength(_deviceHolder, Simulation, WaveLength);
                // The getter is passed as a method rather than as a value, so the output yields
                // the step's stored wavelength widened from int to double; 550 gives 550.0.
                visitor.DeclareDoubleOutput(x.GetWaveLength, "Power from Juno (watts)", true);
                return x;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof (Juno_SetWaveLengthPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
