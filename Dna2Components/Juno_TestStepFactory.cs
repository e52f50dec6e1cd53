/*
 * Produces test-step prototypes bound to the factory's device holder. New ones get a Threshold of
 * 7000.0, and deserialized ones are reattached to the holder after the XML is read. Simulation and
 * Threshold round-trip through XML, and Instantiate turns them into a Juno_TestStep that shares
 * the holder the context opens.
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
    public class Juno_TestStepFactory: IStepFactory
    {
        JunoPowerMeterHolder _deviceHolder;

        public string Description { get { return Juno_TestStep.StepDescription; } }

        internal Juno_TestStepFactory(JunoPowerMeterHolder deviceHolder)
        {
            _deviceHolder = deviceHolder;
        }

        public IStepPrototype CreateNew()
        {
            return new Juno_TestStepPrototype(_deviceHolder);
        }
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof (Juno_TestStepPrototype));
            Juno_TestStepPrototype x = serializer.Deserialize(dataStream) as Juno_TestStepPrototype;
            // The holder is kept out of the XML and supplied here, so deserialized and new
            // prototypes reach the same meter.
            x.DeviceHolder = _deviceHolder;
            return x;
        }

        public class Juno_TestStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private JunoPowerMeterHolder _deviceHolder;
            internal JunoPowerMeterHolder DeviceHolder { set { _deviceHolder = value; } }

            [DisplayName("Simulation"), SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("LED power threshold")]
            public double Threshold { get; set; }

            public override string ToString()
            {
                return Juno_TestStep.StepDescription;
            }

            public Juno_TestStepPrototype(JunoPowerMeterHolder deviceHolder): this()
            {
                _deviceHolder = deviceHolder;
                // Only new prototypes get this default. Deserialized ones take Threshold from the
                // XML, or 0.0 if it is absent.
                Threshold = 7000.0;
            }

            public Juno_TestStepPrototype()
            {
            }


            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Unlike the set-wavelength prototype, this declares nothing to the visitor, and
                // each call yields a fresh step instance.
                Juno_TestStep x = new Juno_TestStep(_deviceHolder, Simulation, Threshold);
                return x;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof (Juno_TestStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
