/*
 * Creates disconnect-step prototypes bound to the device holder the factory was given, either new
 * or deserialized from XML. Each prototype later builds a Juno_DisconnectSensorStep that shares
 * that holder. The holder is not part of the XML, so Deserialize attaches it after reading.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components
{
    public class Juno_DisconnectSensorStepFactory : IStepFactory
    {
        JunoPowerMeterHolder _deviceHolder;

        public string Description { get { return Juno_DisconnectSensorStep.StepDescription; } }

        internal Juno_DisconnectSensorStepFactory(JunoPowerMeterHolder deviceHolder)
        {
            _deviceHolder = deviceHolder;
        }

        public IStepPrototype CreateNew()
        {
            return new Juno_DisconnectSensorStepPrototype(_deviceHolder);
        }
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof (Juno_DisconnectSensorStepPrototype));
            Juno_DisconnectSensorStepPrototype x = serializer.Deserialize(dataStream) as Juno_DisconnectSensorStepPrototype;
            // XmlSerializer builds the prototype through the parameterless constructor, which
            // leaves the holder null. This assignment links it to the same holder the open context
            // fills; without it, Execute would dereference a null holder.
            x.DeviceHolder = _deviceHolder;
            return x;
        }

        public class Juno_DisconnectSensorStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private JunoPowerMeterHolder _deviceHolder;
            internal JunoPowerMeterHolder DeviceHolder { set { _deviceHolder = value; } }

            [DisplayName("Simulation"), SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return Juno_DisconnectSensorStep.StepDescription;
            }

            public Juno_DisconnectSensorStepPrototype(JunoPowerMeterHolder deviceHolder) : this()
            {
                _deviceHolder = deviceHolder;
            }

            /// <summary>
            /// XmlSerializer needs a public parameterless constructor. Prototypes made this way get
            /// their holder later through DeviceHolder.
            /// </summary>
            public Juno_DisconnectSensorStepPrototype()
            {
            }


            /// <summary>
            /// Each call returns a new step that shares this prototype's holder, so the step sees
            /// whatever meter the context has opened by the time it executes.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                Juno_DisconnectSensorStep x = new Juno_DisconnectSensorStep(_deviceHolder, Simulation);
                return x;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof (Juno_DisconnectSensorStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
